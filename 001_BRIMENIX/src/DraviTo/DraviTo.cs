/*
 * Yields the integer grid cells on the straight segment between two points using Bresenham's line
 * algorithm, with integer error tracking and no floating point; both endpoints are included.
 */
using System;
using System.Collections.Generic;

namespace BRIMENIX.DraviTo
{
	public static class DraviTo
	{
		public static System.Collections.Generic.IEnumerable<IVector2> GetPointsOnLine(int x0, int y0, int x1, int y1)
		{
	        // Steep lines swap x and y so the loop always walks the longer axis, giving exactly
	        // one cell per step.
	        bool steep = Math.Abs(y1 - y0) > Math.Abs(x1 - x0);
	        if (steep)
	        {
	            int t;
	            t = x0; // swap x0 and y0
	            x0 = y0;
	            y0 = t;
	            t = x1; // swap x1 and y1
	            x1 = y1;
	            y1 = t;
	        }
	        if (x0 > x1)
	        {
	            int t;
	            t = x0; // swap x0 and x1
	            x0 = x1;
	            x1 = t;
	            t = y0; // swap y0 and y1
	            y0 = y1;
	            y1 = t;
	        }
	        int dx = x1 - x0;
	        int dy = Math.Abs(y1 - y0);
	        // Example (0,0)-(4,2): dx 4, dy 2, error 2; yields (0,0),(1,0),(2,1),(3,1),(4,2).
	        int error = dx / 2;
	        int ystep = (y0 < y1) ? 1 : -1;
	        int y = y0;
	        for (int x = x0; x <= x1; x++)
	        {
	            if (steep)
	                yield return new IVector2(y, x);
	            else
	                yield return new IVector2(x, y);
	 
	            error -= dy;
	            if (error < 0)
	            {
	                y += ystep;
	                error += dx;
	            }
	        }
		}
	}
}

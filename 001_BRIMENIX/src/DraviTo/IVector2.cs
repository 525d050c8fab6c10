/*
 * Mutable integer 2D point used for grid cells and path steps.
 */
namespace BRIMENIX.DraviTo
{
	public struct IVector2
	{
		public int X;
		public int Y;
		
		public IVector2(int x, int y)
		{
			X = x;
			Y = y;
		}
	}
}

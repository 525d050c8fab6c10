using System;
using System.Collections.Generic;

using BRIMENIX.DraviTo;

namespace BRIMENIX.Pathfinding
{
	/// <summary>
	/// A grid search driven one step at a time. Each StepCalculation expands the lowest-scored open
	/// node into its up to eight neighbours.
	/// </summary>
	public class DijkstraPathfinder : Pathfinder
	{
		/// <summary>
		/// Cell values: int.MinValue marks a wall, int.MaxValue an unreached cell, and any other
		/// value the best cost found so far. The start cell is 0.
		/// </summary>
		protected int[,] valueMap;
		
		/// <summary>
		/// Terminate when the end is found? Or terminate when all nodes expanded?
		/// </summary>
		protected bool terminateEarly;
		
		/// <summary>
		/// Do corners cost more?
		/// </summary>
		protected bool weightCorners;
		
		/// <summary>
		/// Is the calculation done? Should be flase until isDone()...
		/// </summary>
		protected bool isDone;
		
		/// <summary>
		/// End target position.
		/// </summary>
		protected int endX;
		protected int endY;
		
		/// <summary>
		/// List that holds nodes in calculation. Sorted by the IComparable implementation,
		/// where the smallest distance is first.
		/// </summary>
		protected List<NodeRec> openList = new List<NodeRec>();
		
		/// <summary>
		/// A listener for any updates to pathfinding information.
		/// </summary>
		protected PathfindingCalcListener listener;
		
		/// <summary>
		/// Constructs a pathfinder that can step through the calculation of where
		/// the end target is from a start target using Dijkstra's algorithm. An optional
		/// listener parameter will send cell changes to the listener as they are made.
		/// </summary>
		public DijkstraPathfinder(int startX, int startY, int endX, int endY, bool[,] walls, PathfindingCalcListener listener = null, bool weightCorners=false, bool terminateEarly=false)
		{
			// Grids are indexed [x,y]: dimension 0 is columns and dimension 1 is rows.
			valueMap = new int[walls.GetLength(0), walls.GetLength(1)];
			
			this.terminateEarly = terminateEarly;
			this.listener = listener;
			this.endX = endX;
			this.endY = endY;
			this.weightCorners = weightCorners;
			
			isDone = false;
			
			for(int row = 0; row < walls.GetLength(1); row++)
			{
				for(int col = 0; col < walls.GetLength(0); col++)
				{
					if(walls[col,row])
					{					
						valueMap[col,row] = int.MinValue;
						FireCellChange(col, row, int.MinValue);
					}else{
						valueMap[col,row] = int.MaxValue;
						FireCellChange(col, row, int.MaxValue);
					}
				}
			}
			
			// This is set after the wall loop, so the start cell gets 0 even when it is marked as
			// a wall.
			valueMap[startX,startY] = 0;
			openList.Add(new NodeRec(startX, startY, 0));
		}
		
		protected void FireCellChange(int xPos, int yPos, int value)
		{
			if(listener != null)
				listener.CellValueChange(xPos, yPos, value);
		}
		
        public bool IsDone() {return isDone;}
		
		/// <summary>
		/// Steps through one state of the Dijkstra pathfinder.
		/// </summary>
		/// <returns>true if can continue, false otherwise.</returns>
		public virtual bool StepCalculation()
		{
			if(isDone)
				throw new PathfindingException("Error: tried to step after all done.");
			
			// Sorting each step puts the lowest score first. An improved cell is added again, not
			// updated, so one cell can sit in the list several times. Each time it is expanded,
			// its current valueMap value is used.
			openList.Sort();
			NodeRec X = openList[0];
			openList.RemoveAt(0);
			
			// With terminateEarly, the end is detected when it is taken off the list, not when it
			// is first reached.
			if(terminateEarly)
			{
				if(X.x == endX && X.y == endY)
				{
					isDone = true;
					return false;
				}
			}
			
			int oldVal = valueMap[X.x,X.y];
			for(int row = X.y-1; row < (X.y+2); row++)
			{
				for(int col = X.x-1; col < (X.x+2); col++)
				{
					if((col >= 0 && col < valueMap.GetLength(0)) && (row >= 0 && row < valueMap.GetLength(1)))
					{
						if(col != X.x || row != X.y)
						{
							int value;
							// A move costs 1. With weightCorners, a straight move costs 2 and a
							// diagonal move 3. Example: from 4, a diagonal neighbour gets 7.
							if(!weightCorners)
							{
								value = oldVal + 1;
							}else{
								if(Math.Abs(X.x - col) == Math.Abs(X.y - row))
								{
									value = oldVal + 3;
								}else{
									value = oldVal + 2;
								}
							}
							
							// Walls hold int.MinValue, so no value beats them and they are never
							// entered. Only an improvement puts a cell back on the list.
							if(valueMap[col,row] > value)
							{
								valueMap[col,row] = value;
								FireCellChange(col, row, value);
								openList.Add(new NodeRec(col,row,value));
							}
						}
					}
				}
			}
			
			isDone = !(openList.Count > 0);
			return !IsCalculationDone();
		}
		
		public bool IsCalculationDone() {return isDone;}
		
		public IVector2[] pathToEnd()
		{
			return pathTo(endX, endY);
		}
		/// <summary>
		/// Walks back from the target, always moving to the lowest neighbour that is at least one
		/// below the current cell. The returned cells run from the step after the start up to the
		/// target. Requires a finished calculation and throws when the target was never reached.
		/// </summary>
		public IVector2[] pathTo(int endX, int endY)
		{
			if(!IsCalculationDone())
				throw new PathfindingException("Error: tried to find path on uncalculated pathfinder.");
			
			if(valueMap[endX,endY] == int.MaxValue)
				throw new PathfindingException("Error: No path to " + endX + "," + endY + ".");
			
			IVector2 current = new IVector2(endX, endY);
			Stack<IVector2> pathStack = new Stack<IVector2>();
			List<IVector2> posMove = new List<IVector2>();
			
			// The start cell (value 0) ends the loop and is not included. When the target is the
			// start, the result is an empty array.
			while(valueMap[current.X, current.Y] > 0)
			{
				pathStack.Push(current);
				posMove.Clear();
				
				// Only neighbours at or below value minus one qualify. If none does, posMove stays
				// empty and the index below throws.
				int minVal = valueMap[current.X, current.Y]-1;
				
				for(int row = current.Y-1; row <= current.Y+1; row++)
				{
					for(int col = current.X-1; col <= current.X+1; col++)
					{
						if((col >= 0 && col < valueMap.GetLength(0)) && (row >= 0 && row < valueMap.GetLength(1)))
						{
							int curVal = valueMap[col,row];
							
							// Wall cells are skipped.
							if(curVal > int.MinValue)
							{
								if(minVal > curVal)
								{
									posMove.Clear();
									minVal = curVal;
									posMove.Add(new IVector2(col,row));
								}else if(minVal == curVal){
									posMove.Add(new IVector2(col,row));
								}
							}
						}
					}
				}
	
				// Ties are broken at random, so repeated calls can return different paths of equal
				// cost.
				current = posMove[random.Next(posMove.Count)];
			}
			
			IVector2[] path = new IVector2[pathStack.Count];
			
			for(int i = 0; i < path.Length; i++)
				path[i] = pathStack.Pop();
			
			return path;
		}
		
		/// <summary>
		/// One Random is shared by all instances.
		/// </summary>
		private static Random random = new Random();
		
		/// <summary>
		/// isComparable class for the open list.
		/// </summary>
		protected class NodeRec : IComparable
		{
			public int x;
			public int y;
			public int score;
			
			public NodeRec(int x, int y, int score)
			{
				this.x = x;
				this.y = y;
				this.score = score;
			}
			
			/// <summary>
			/// Ascending by score, so Sort puts the lowest score first.
			/// </summary>
			public int CompareTo(object other)
			{
				return score - ((NodeRec)other).score;
			}
		}
	}
}

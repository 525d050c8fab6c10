using System;

namespace BRIMENIX.Pathfinding
{
	/// <summary>
	/// Uses the same grid, open list and step costs as the Dijkstra search. The only difference is
	/// an added distance estimate per neighbour.
	/// </summary>
	public class AStarPathfinder : DijkstraPathfinder
	{
		public AStarPathfinder(int startX, int startY, int endX, int endY, bool[,] walls, PathfindingCalcListener listener, bool weightCorners=false, bool terminateEarly=false)
			: base(startX, startY, endX, endY, walls, listener, weightCorners, terminateEarly)
		{}
		
		public override bool StepCalculation ()
        {
			if(isDone)
				throw new PathfindingException("Error: tried to step after all done.");
			
			openList.Sort();
			NodeRec X = openList[0];
			openList.RemoveAt(0);
			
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
							
							// The least cost to the end on an open grid is added: the larger of the
							// two distances, or twice it plus the smaller when corners are weighted.
							// Example without weighting: oldVal 4, neighbour 3 across and 2 down
							// from the end gives 4+1+3=8. valueMap keeps the step cost alone; the
							// sum orders the open list.
							int dx = Math.Abs(endX - col), dy = Math.Abs(endY - row);
							int weightValue = Math.Max(dx, dy);
							if(weightCorners)
								weightValue += weightValue + Math.Min(dx, dy);
							
							if(valueMap[col,row] > value)
							{
								valueMap[col,row] = value;
								FireCellChange(col, row, value);
								openList.Add(new NodeRec(col,row,value + weightValue));
							}
						}
					}
				}
			}
			
			// The search is done when the open list is empty. Otherwise it returns true to keep
			// stepping.
			isDone = !(openList.Count > 0);
			return !IsCalculationDone();
        }
	}
}

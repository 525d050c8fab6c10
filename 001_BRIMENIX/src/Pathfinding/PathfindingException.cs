/*
 * Exception the pathfinders throw for stepping after completion or for unreachable or premature
 * path requests.
 */
using System;

namespace BRIMENIX.Pathfinding
{
	public class PathfindingException : Exception
	{
		public PathfindingException() : base()
		{}
		
		public PathfindingException(string msg) : base(msg) 
		{}
	}
}

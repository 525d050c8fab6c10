using System;
using BRIMENIX.DraviTo;
using BRIMENIX.Pathfinding;
using BRIMENIX.RuleBased;

namespace BRIMENIX.Example
{
    /// <summary>
    /// A guard checks its facts with a rule, then finds a path around a wall to a health pack.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            DatabaseNode facts = DatabaseFactory.MakeDatabase("guard(hp 2, ammo 0, pos(x 0, y 0))");
            Rule needsHealth = DatabaseFactory.MakeRule("'guard(hp < 3)' AND 'guard(ammo == 0)'");
            RuleAction seekHealth = new RuleAction(needsHealth,
                result => Console.WriteLine("Rule fired on " + result));
            Console.WriteLine("Facts: " + facts);
            if (!seekHealth.Try(facts))
                Console.WriteLine("Rule did not fire");

            // A 5 by 5 grid with a wall at x 2, open only at y 4; the health pack is at (4, 0).
            bool[,] walls = new bool[5, 5];
            for (int y = 0; y < 4; y++)
                walls[2, y] = true;
            Pathfinder finder = new AStarPathfinder(0, 0, 4, 0, walls, null);
            while (finder.StepCalculation())
            {
            }
            Console.Write("Path to the health pack:");
            foreach (IVector2 cell in finder.pathToEnd())
                Console.Write(" (" + cell.X + "," + cell.Y + ")");
            Console.WriteLine();
        }
    }
}

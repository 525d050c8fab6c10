/*
 * Runs DijkstraPathfinder and AStarPathfinder over the same cases. Each search starts at (0,0) on
 * a bool grid where true marks a wall. Recorder keeps the latest value reported for each cell and
 * counts the reports; the tests read a cell's final value as its path cost. Make returns either
 * kind as DijkstraPathfinder, so AStarPathfinder is a DijkstraPathfinder.
 */
using System;
using System.Collections.Generic;
using BRIMENIX.DraviTo;
using BRIMENIX.Pathfinding;
using Xunit;

public class PathfindingTests
{
    private class Recorder : PathfindingCalcListener
    {
        public Dictionary<(int, int), int> values = new Dictionary<(int, int), int>();
        public int changes;

        public void CellValueChange(int xPos, int yPos, int value)
        {
            values[(xPos, yPos)] = value;
            changes++;
        }
    }

    private static DijkstraPathfinder Make(bool aStar, int endX, int endY, bool[,] walls, Recorder listener,
                                           bool weightCorners = false, bool terminateEarly = false)
    {
        return aStar ? new AStarPathfinder(0, 0, endX, endY, walls, listener, weightCorners, terminateEarly)
                     : new DijkstraPathfinder(0, 0, endX, endY, walls, listener, weightCorners, terminateEarly);
    }

    /// <summary>
    /// Counts every StepCalculation call, including the final one that returns false, so steps
    /// starts at 1.
    /// </summary>
    private static int StepUntilDone(Pathfinder finder)
    {
        int steps = 1;
        while (finder.StepCalculation())
            steps++;
        return steps;
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void PathGoesAroundTheWallFromTheStepAfterTheStartToTheEnd(bool aStar)
    {
        // A wall at x 2 with a gap at y 4.
        bool[,] walls = new bool[5, 5];
        for (int y = 0; y < 4; y++)
            walls[2, y] = true;
        Recorder listener = new Recorder();
        DijkstraPathfinder finder = Make(aStar, 4, 0, walls, listener);
        // Building the finder already reports one value for each of the 5 by 5 cells.
        Assert.Equal(25, listener.changes);

        StepUntilDone(finder);
        Assert.True(listener.changes > 25);
        IVector2[] path = finder.pathToEnd();

        IVector2 last = new IVector2(0, 0);
        foreach (IVector2 cell in path)
        {
            // Each step, starting from (0,0), moves to one of the eight neighbours. The start cell
            // itself is not in the path.
            Assert.Equal(1, Math.Max(Math.Abs(cell.X - last.X), Math.Abs(cell.Y - last.Y)));
            Assert.False(walls[cell.X, cell.Y]);
            last = cell;
        }
        Assert.Equal(new IVector2(4, 0), last);
        Assert.Contains(new IVector2(2, 4), path);
        // A finished search throws if it is stepped again.
        Assert.Throws<PathfindingException>(() => finder.StepCalculation());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TerminateEarlyStopsOnceTheEndIsTaken(bool aStar)
    {
        // The end (1,0) sits next to the start, so stopping once it is taken needs fewer steps
        // than a full search. The path is that one cell.
        int full = StepUntilDone(Make(aStar, 1, 0, new bool[6, 6], null));
        DijkstraPathfinder early = Make(aStar, 1, 0, new bool[6, 6], null, terminateEarly: true);
        Assert.True(StepUntilDone(early) < full);
        Assert.Equal(new[] { new IVector2(1, 0) }, early.pathToEnd());

        // Past the wall at (1, 1), one straight step and three diagonals reach (3, 4).
        bool[,] walls = new bool[5, 5];
        walls[1, 1] = true;
        Recorder listener = new Recorder();
        DijkstraPathfinder around = Make(aStar, 3, 4, walls, listener, terminateEarly: true);
        StepUntilDone(around);
        // The cost is 4: one straight step and three diagonals from (0,0) to (3,4).
        Assert.Equal(4, listener.values[(3, 4)]);
        Assert.Equal(4, around.pathToEnd().Length);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void WeightCornersMakesStraightStepsCostTwoAndDiagonalsThree(bool aStar)
    {
        Recorder plain = new Recorder();
        StepUntilDone(Make(aStar, 2, 1, new bool[3, 3], plain));
        // Unweighted, a diagonal and a straight step each cost 1: (0,0) to (1,1) to (2,1) costs 2.
        Assert.Equal(2, plain.values[(2, 1)]);

        Recorder weighted = new Recorder();
        StepUntilDone(Make(aStar, 2, 1, new bool[3, 3], weighted, weightCorners: true));
        // Weighted, a diagonal plus a straight step costs 3+2=5, and two straight steps to (2,0)
        // cost 2+2=4.
        Assert.Equal(5, weighted.values[(2, 1)]);
        Assert.Equal(4, weighted.values[(2, 0)]);

        // Two straight steps and a diagonal pass the wall at (2, 1) for the least cost, 7.
        bool[,] walls = new bool[4, 4];
        walls[2, 1] = true;
        DijkstraPathfinder finder = Make(aStar, 3, 1, walls, null, weightCorners: true);
        StepUntilDone(finder);
        // This route costs 2+2+3=7. The diagonals via (1,1) and (2,2) cost 9, and four straight
        // steps cost 8.
        Assert.Equal(new[] { new IVector2(1, 0), new IVector2(2, 0), new IVector2(3, 1) }, finder.pathToEnd());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void AskingBeforeDoneOrForAWalledOffCellThrows(bool aStar)
    {
        bool[,] walls = new bool[5, 5];
        // These three walls cover every neighbour of (4,4), so the end cannot be reached.
        walls[3, 3] = walls[3, 4] = walls[4, 3] = true;
        DijkstraPathfinder finder = Make(aStar, 4, 4, walls, null);
        Assert.Throws<PathfindingException>(() => finder.pathToEnd());

        StepUntilDone(finder);
        Assert.Throws<PathfindingException>(() => finder.pathToEnd());
        // (1,1) is the diagonal neighbour of the start, so its path holds only that cell.
        Assert.Single(finder.pathTo(1, 1));
    }
}

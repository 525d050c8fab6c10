/*
 * Checks the grid-line helper and the two shuffle extensions of DraviTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIMENIX.DraviTo;
using Xunit;

public class DraviToTests
{
    /// <summary>
    /// The line steps once per cell along the longer axis. For (0,0)-(3,1), x advances every step
    /// and y rises once, midway. Swapping the endpoints gives the same list in the same order.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 3, 1, "0,0 1,0 2,1 3,1")]
    [InlineData(3, 1, 0, 0, "0,0 1,0 2,1 3,1")]
    [InlineData(2, 0, 2, 3, "2,0 2,1 2,2 2,3")]
    [InlineData(0, 0, 1, 3, "0,0 0,1 1,2 1,3")]
    public void LinePointsRunCellByCellAlongTheLongerAxis(int x0, int y0, int x1, int y1, string expected)
    {
        IEnumerable<IVector2> points = DraviTo.GetPointsOnLine(x0, y0, x1, y1);
        Assert.Equal(expected, string.Join(" ", points.Select(p => p.X + "," + p.Y)));
    }

    /// <summary>
    /// Only the contents are checked, by sorting back; no order after the shuffle is asserted.
    /// </summary>
    [Fact]
    public void ShufflesKeepTheSameItems()
    {
        List<int> list = Enumerable.Range(0, 20).ToList();
        list.Shuffle();
        Assert.Equal(Enumerable.Range(0, 20), list.OrderBy(i => i));

        string[] array = { "a", "b", "c", "d", "e" };
        new Random(7).Shuffle(array);
        Assert.Equal(new[] { "a", "b", "c", "d", "e" }, array.OrderBy(s => s));
    }
}

//Interface for Pathfinding
//a simple algorithm to find the shortest distance between 2 points, avoiding obstacles

using BRIMENIX.DraviTo;

namespace BRIMENIX.Pathfinding
{
    /// <summary>
    /// The search runs in steps. Call StepCalculation until it returns false, then read a path.
    /// </summary>
    public interface Pathfinder
    {
        /// <summary>
        /// Returns true while there is more to calculate, false once the calculation is complete
        /// </summary>
        bool StepCalculation();
        /// <summary>
        /// Returns an array path of points to the end from the current location
        /// </summary>
        IVector2[] pathTo(int endX, int endY);
        /// <summary>
        /// Returns an array path of points to the end from the current location
        /// </summary>
        IVector2[] pathToEnd();
    }

    public interface PathfindingCalcListener {
        /// <summary>
        /// Called as a cell's value changes during calculation, for example to show search
        /// progress.
        /// </summary>
        void CellValueChange (int xPos, int yPos, int value);
    }
}

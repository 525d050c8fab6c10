using System.Collections.Generic;

namespace BRIMENIX.DecisionTrees
{
    /// <summary>
    /// Takes the true path when the stored int lies within [min, max].
    /// </summary>
    public class IntDecision : Decision
    {
        private string testValueName;
        private int min;
        private int max;

        public IntDecision (string testValueName, int min, int max)
        {
            this.testValueName = testValueName;
            this.max = max;
            this.min = min;
        }

        /// <summary>
        /// Both bounds are inclusive, so with min 3 and max 5 the values 3, 4 and 5 pass. A boxed
        /// long throws InvalidCastException, and min greater than max never passes.
        /// </summary>
        protected override bool Test (Dictionary<string,object> valueStore)
        {
            int value = (int)valueStore[testValueName];
            return value >= min && value <= max;
        }
    }
}

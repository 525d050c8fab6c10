using System.Collections.Generic;

namespace BRIMENIX.DecisionTrees
{
    /// <summary>
    /// Takes the true path when the stored float lies within [min, max].
    /// </summary>
    public class FloatDecision : Decision
    {
        private float min;
        private float max;
        private string testValueName;

        public FloatDecision (string testValueName, float min, float max)
        {
            this.min = min;
            this.max = max;
            this.testValueName = testValueName;
        }

        /// <summary>
        /// Both bounds are inclusive, so with min 0 and max 1 the values 0, 0.5 and 1 all pass. The
        /// stored value must be a boxed float. A boxed double throws InvalidCastException.
        /// </summary>
        protected override bool Test (Dictionary<string,object> valueStore)
        {
            float value = (float)valueStore[testValueName];
            return value >= min && value <= max;
        }
    }
}

/*
 * Turns a predicate supplied by the caller into a two-way branch: its result picks the true or
 * false child, and both children must be set before the branch is walked.
 */
using System.Collections.Generic;

namespace BRIMENIX.DecisionTrees
{
    /// <summary>
    /// A decision whose test is the given delegate.
    /// </summary>
    public class GenericDecision : Decision
    {
        public delegate bool DecisionDelegate (Dictionary<string,object> valueStore);

        private DecisionDelegate del;

        public GenericDecision (DecisionDelegate decisionDelegate)
        {
            del = decisionDelegate;
        }

        protected override bool Test (Dictionary<string,object> valueStore)
        {
            return del (valueStore);
        }
    }
}

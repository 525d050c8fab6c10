/*
 * Wraps a delegate supplied by the caller as a leaf of a decision tree, so reaching this node runs
 * that delegate on the shared value store.
 */
using System;
using System.Collections.Generic;

namespace BRIMENIX.DecisionTrees
{
    /// <summary>
    /// An action that runs the given delegate.
    /// </summary>
    public class GenericAction : Action
    {
        public delegate void ActionDelegate (Dictionary<string,object> valueStore);

        private ActionDelegate act;

        public GenericAction (ActionDelegate actionDelegate)
        {
            act = actionDelegate;
        }

        protected override void DoAction (Dictionary<string,object> valueStore)
        {
            act (valueStore);
        }
    }
}

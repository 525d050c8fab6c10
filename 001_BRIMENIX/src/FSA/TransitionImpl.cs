/*
 * A single event-triggered transition: every condition must hold, then actions run in order, the
 * state changes when a target is set, and an optional follow-up event is sent to the same machine.
 */
namespace BRIMENIX.FSA
{
    public class TransitionImpl : Transition
    {
        private ConditionDelegate[] conditions;
        private ActionDelegate[] actions;
        /// <summary>
        /// Protected so subclasses can set the target just before firing.
        /// </summary>
        protected State newState;
        private string evt;
        private string postEvent = null;

        public TransitionImpl(string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, State newState, string postEvent = null)
        {
            this.newState = newState;
            this.evt = evt;
            this.actions = actions;
            this.conditions = conditions;
            this.postEvent = postEvent;
        }

        public string getEvent()
        {
            return evt;
        }

        /// <summary>
        /// A null or empty condition array passes; testing stops at the first false.
        /// </summary>
        public bool conditionTest(FSA fsa)
        {
            if (conditions != null)
            {
                foreach (ConditionDelegate condition in conditions)
                {
                    if (!condition(fsa))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Actions see the old state; the follow-up event is sent only after the state change, so
        /// it is dispatched from the new state.
        /// </summary>
        public virtual void doit(FSA fsa)
        {
            if (actions != null)
            {
                foreach (ActionDelegate action in actions)
                {
                    action(fsa);
                }
            }

            // A null target leaves the current state unchanged.
            if (newState != null)
            {
                fsa.SetCurrentState(newState);
            }

            if (postEvent != null)
            {
                fsa.DoEvent(postEvent);
            }
        }
    }
}

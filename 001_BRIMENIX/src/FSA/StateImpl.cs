using System.Collections.Generic;

namespace BRIMENIX.FSA
{
    /// <summary>
    /// A plain state: its transitions are tried in the order they were added.
    /// </summary>
    public class StateImpl : State
    {
        private string name;
        private List<Transition> transitions = new List<Transition>();

        /// <summary>
        /// Builds a state of a FSA with a name.
        /// </summary>
        /// <param name="fsa">The FSA the state belongs to.</param>
        /// <param name="name">The state name.</param>
        public StateImpl(FSA fsa, string name)
        {
            this.name = name;
        }

        public Transition addTransition(string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, State nextState, string postEvent = null)
        {
            Transition tran = new TransitionImpl(evt, conditions, actions, nextState, postEvent);
            transitions.Add(tran);
            return tran;
        }

        public Transition addPushTransition(string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, State nextState, string postEvent = null)
        {
            Transition tran = new PushTransitionImpl(evt, conditions, actions, nextState, postEvent);
            transitions.Add(tran);
            return tran;
        }

        public Transition addPopTransition(string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, string postEvent = null)
        {
            Transition tran = new PopTransitionImpl(evt, conditions, actions, postEvent);
            transitions.Add(tran);
            return tran;
        }

        /// <summary>
        /// The first transition with a matching event and passing conditions on fsa fires and is
        /// returned. Returns null when nothing fires.
        /// </summary>
        public Transition doEvent(FSA fsa, string evt)
        {
            foreach (Transition trans in transitions)
            {
                if (trans.getEvent() == evt && trans.conditionTest(fsa))
                {
                    trans.doit(fsa);
                    return trans;
                }
            }
            return null;
        }

        public string GetName()
        {
            return name;
        }
    }
}

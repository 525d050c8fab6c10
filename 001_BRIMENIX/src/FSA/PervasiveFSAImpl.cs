using System;
using System.Collections.Generic;

namespace BRIMENIX.FSA
{
    /// <summary>
    /// A state machine whose pervasive transitions are tried, in the order they were added, only
    /// when the current state handles no transition for the event.
    /// </summary>
    public class PervasiveFSAImpl : PervasiveFSA
    {
        private string name;
        private State currentState;
        private Stack<State> stateStack = new Stack<State>();
        private StateImpl pervasiveTransitions;

        /// <summary>
        /// Builds a FSA with a name.
        /// </summary>
        /// <param name="name">The FSA Name.</param>
        public PervasiveFSAImpl(string name)
        {
            this.name = name;
            pervasiveTransitions = new StateImpl(this, name);
        }

        public Transition addPervasiveTransition(string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, State nextState)
        {
            return pervasiveTransitions.addTransition(evt, conditions, actions, nextState);
        }

        public Transition addPervasivePushTransition(string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, State nextState, string postEvent = null)
        {
            return pervasiveTransitions.addPushTransition(evt, conditions, actions, nextState, postEvent);
        }

        public Transition addPervasivePopTransition(string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, string postEvent = null)
        {
            return pervasiveTransitions.addPopTransition(evt, conditions, actions, postEvent);
        }

        /// <summary>
        /// The current state gets the event first; only when it returns null, or there is no
        /// current state, the pervasive transitions are tried on this machine. Returns the
        /// transition that fired, or null.
        /// </summary>
        public virtual Transition DoEvent(string evt)
        {
            Transition tran = null;
            if (currentState != null)
            {
                tran = currentState.doEvent(this, evt);
            }
            if (tran == null)
            {
                tran = pervasiveTransitions.doEvent(this, evt);
            }
            return tran;
        }

        public void SetCurrentState(State state)
        {
            currentState = state;
        }

        public State GetCurrentState()
        {
            return currentState;
        }

        public State MakeNewState(string name = null)
        {
            return MakeNewState<StateImpl>(name);
        }

        /// <summary>
        /// T is created through its (FSA, string) constructor, with this machine and the name.
        /// </summary>
        public T MakeNewState<T>(string name = null) where T : State
        {
            return (T)Activator.CreateInstance(typeof(T), this, name);
        }

        public void PushState(State state)
        {
            stateStack.Push(state);
        }

        public State PopState()
        {
            return stateStack.Pop();
        }

        public string GetName()
        {
            return name;
        }
    }
}

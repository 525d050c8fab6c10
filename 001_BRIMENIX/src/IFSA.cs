//Interface for Finite State Automata

using System;


namespace BRIMENIX
{
	namespace FSA
	{
		public interface FSA
		{
		    Transition DoEvent(string evt);
                     
		    void SetCurrentState(State state);

		    /// <summary>
		    /// Name is optional and defaults to null.
		    /// </summary>
		    State MakeNewState(string name = null);
		    /// <summary>
		    /// The generic overload returns the state already typed as T.
		    /// </summary>
		    T MakeNewState<T>(string name = null) where T : State;

		    State GetCurrentState();

		    /// <summary>
		    /// PushState and PopState make a stack of states, beside the single current state set
		    /// by SetCurrentState.
		    /// </summary>
		    void PushState(State state);

		    State PopState();

			string GetName();
		}

		public interface PervasiveFSA : FSA
		{
		   Transition addPervasiveTransition( string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, State nextState );
		    Transition addPervasivePushTransition( string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, State nextState, string postEvent = null);
		    /// <summary>
		    /// Pop transitions take no next state, unlike push transitions.
		    /// </summary>
		    Transition addPervasivePopTransition( string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, string postEvent = null);
		}

		/// <summary>
		/// A machine that is also a state of a parent machine.
		/// </summary>
		public interface HierarchicalFSA : PervasiveFSA, State
		{
		}

		public interface State
		{
		    Transition addTransition( string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, State nextState, string postEvent = null);
		    Transition addPushTransition( string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, State nextState, string postEvent = null);
		    Transition addPopTransition( string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, string postEvent = null);
		    Transition doEvent(FSA fsa, string evt);

			string GetName();
		}

		public interface Transition
		{
		    string getEvent();
		    bool conditionTest(FSA fsa);	//Test whether conditions are right to follow path
		    void doit(FSA fsa);		//Do all actions for path
		}

		/// <summary>
		/// The add methods take arrays of these delegates, not the Condition and Action interfaces
		/// below.
		/// </summary>
		public delegate bool ConditionDelegate(FSA fsa);

		public interface Condition
		{
		    bool test(FSA fsa);
		}

		public delegate void ActionDelegate(FSA fsa);

		/// <summary>
		/// This shares its name with BRIMENIX.DecisionTrees.Action, so code that imports both
		/// namespaces must qualify it.
		/// </summary>
		public interface Action
		{
		    void doit(FSA fsa);
		}
	}
}

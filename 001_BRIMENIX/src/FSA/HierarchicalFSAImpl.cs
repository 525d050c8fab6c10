/*
 * Finite-state machine that may sit under a parent machine and keeps its own extra list of
 * transitions. Transitions are registered through the add methods and tried only by doEvent, after
 * the base machine's own handling returns null. The parent, when set, receives every DoEvent call,
 * and doEvent hands it to the transitions' conditions and actions in place of this machine.
 */
using System;
using System.Collections.Generic;

namespace BRIMENIX.FSA
{
    public class HierarchicalFSAImpl : PervasiveFSAImpl, HierarchicalFSA
    {
        /// <summary>
        /// When set, DoEvent forwards to this machine instead of handling events here.
        /// </summary>
        private FSA parent;
        /// <summary>
        /// Checked in insertion order; the first transition whose event matches and whose
        /// conditions pass is the only one run.
        /// </summary>
        private List<Transition> fsaTransitions = new List<Transition>();

        /// <summary>
        /// Builds a FSA pased on its parent and name.
        /// </summary>
        /// <param name="parent">The FSA Parent.</param>
        /// <param name="name">The FSA Name.</param>
        public HierarchicalFSAImpl(FSA parent = null, string name = null) : base(name)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The returned transition is the same object stored in the list.
        /// </summary>
        public Transition addTransition(string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, State nextState, string postEvent = null)
        {Console.WriteLine("making tarnsition");
            Transition tran = new TransitionImpl(evt, conditions, actions, nextState, postEvent);
            Console.WriteLine("adding tarnsition to list");
            fsaTransitions.Add(tran);
            return tran;
        }

        public Transition addPushTransition(string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, State nextState, string postEvent = null)
        {
            Transition tran = new PushTransitionImpl(evt, conditions, actions, nextState, postEvent);
            fsaTransitions.Add(tran);
            return tran;
        }

        /// <summary>
        /// No target state is given; the state popped when it fires becomes the next state.
        /// </summary>
        public Transition addPopTransition(string evt, ConditionDelegate[] conditions, ActionDelegate[] actions, string postEvent = null)
        {
            Transition tran = new PopTransitionImpl(evt, conditions, actions, postEvent);
            fsaTransitions.Add(tran);
            return tran;
        }

        public Transition doEvent(FSA fsa, string evt)
        {
            // Calls the base handling directly, not the override below, so this machine's own
            // transitions are tried even when a parent exists.
            Transition tran = base.DoEvent(evt);
            if (tran == null)
            {
                foreach (Transition trans in fsaTransitions)
                {
                    // String equality compares contents, so events match by text.
                    if (trans.getEvent() == evt)
                    {
                        if (trans.conditionTest(fsa))
                        {
                            trans.doit(fsa);
                            return trans;
                        }
                    }
                }
            }
            return tran;
        }

        /// <summary>
        /// Lower-case doEvent and upper-case DoEvent are different methods; only this one reaches
        /// the local list.
        /// </summary>
        public Transition doEvent(string evt)
        {
            // With no parent, the conditions and actions of local transitions receive this machine
            // as their fsa.
            return doEvent(parent ?? this, evt);
        }

        public override Transition DoEvent(string evt)
        {
            if (parent == null)
            {
                return base.DoEvent(evt);
            }
            return parent.DoEvent(evt);
        }
    }
}

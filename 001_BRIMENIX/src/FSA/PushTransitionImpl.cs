/*
 * Transition that saves the current state on the machine's stack before moving to a fixed state,
 * so a later pop can return.
 */
namespace BRIMENIX.FSA
{
    public class PushTransitionImpl : TransitionImpl
    {
        public PushTransitionImpl
            (string evt,
             ConditionDelegate[] conditions,
             ActionDelegate[] actions,
             State newState,
             string postEvent = null)
            : base (evt, conditions, actions, newState, postEvent)
        {
        }

        public override void doit(FSA fsa)
        {
            // Must run before base.doit, which replaces the current state.
            fsa.PushState(fsa.GetCurrentState());
            base.doit(fsa);
        }
    }
}

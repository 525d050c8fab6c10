/*
 * Transition that moves the machine to whatever state it pops from its state stack.
 */
namespace BRIMENIX.FSA
{
    public class PopTransitionImpl : TransitionImpl
    {
        public PopTransitionImpl
            (string evt,
             ConditionDelegate[] conditions,
             ActionDelegate[] actions,
             string postEvent = null)
            : base (evt, conditions, actions, null, postEvent)
        {
        }

        public override void doit(FSA fsa)
        {
            // Assigned before base.doit so the popped state becomes current.
            newState = fsa.PopState();
            base.doit(fsa);
        }
    }
}

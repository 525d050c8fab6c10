/*
 * Tests the state machines. The first test drives a PervasiveFSAImpl through conditions, actions,
 * a post-event, a push and pop, and the fallback to pervasive transitions. The second nests a
 * HierarchicalFSAImpl as a state of a parent machine. The third sends events to several machines
 * through an EventBus.
 */
using System.Collections.Generic;
using BRIMENIX.FSA;
using Xunit;

public class FSATests
{
    [Fact]
    public void StateMachineFollowsConditionsActionsPostEventsPushPopAndPervasiveTransitions()
    {
        PervasiveFSAImpl fsa = new PervasiveFSAImpl("guard");
        State idle = fsa.MakeNewState("idle");
        State chase = fsa.MakeNewState("chase");
        State hurt = fsa.MakeNewState("hurt");
        fsa.SetCurrentState(idle);
        List<string> log = new List<string>();
        bool seen = false;
        // The condition reads the captured seen flag, so the first "see" fires nothing and DoEvent
        // returns null. The "arrived" post-event then makes chase's own "arrived" transition run
        // inside the same DoEvent call, which is why one call logs both entries.
        idle.addTransition("see", new ConditionDelegate[] { f => seen },
                           new ActionDelegate[] { f => log.Add("alert") }, chase, "arrived");
        chase.addTransition("arrived", null, new ActionDelegate[] { f => log.Add("arrived") }, null);
        chase.addTransition("reset", null, new ActionDelegate[] { f => log.Add("keep chasing") }, null);
        // "hit" moves to hurt and "healed" pops back to chase, as the asserts below show.
        chase.addPushTransition("hit", null, null, hurt);
        hurt.addPopTransition("healed", null, null);
        fsa.addPervasiveTransition("reset", null, null, idle);

        Assert.Null(fsa.DoEvent("see"));
        Assert.Same(idle, fsa.GetCurrentState());
        seen = true;
        Assert.NotNull(fsa.DoEvent("see"));
        Assert.Same(chase, fsa.GetCurrentState());
        Assert.Equal(new[] { "alert", "arrived" }, log);

        fsa.DoEvent("hit");
        Assert.Same(hurt, fsa.GetCurrentState());
        fsa.DoEvent("healed");
        Assert.Same(chase, fsa.GetCurrentState());

        // chase handles "reset" itself, so the pervasive "reset" is not tried. Its null next state
        // leaves chase current.
        fsa.DoEvent("reset");
        Assert.Same(chase, fsa.GetCurrentState());
        Assert.Equal("keep chasing", log[2]);
        // hurt has no "reset", so this time the pervasive transition fires and moves the machine
        // to idle.
        fsa.DoEvent("hit");
        fsa.DoEvent("reset");
        Assert.Same(idle, fsa.GetCurrentState());
        Assert.Equal("chase", chase.GetName());
    }

    [Fact]
    public void HierarchicalMachineChangesItsInnerStateAndItsOwnTransitionLeavesIt()
    {
        PervasiveFSAImpl parent = new PervasiveFSAImpl("root");
        // MakeNewState<T> creates T through an (FSA, string) constructor, so HierarchicalFSAImpl
        // needs one taking the parent and the name.
        HierarchicalFSAImpl combat = parent.MakeNewState<HierarchicalFSAImpl>("combat");
        State rest = parent.MakeNewState("rest");
        parent.SetCurrentState(combat);
        State attack = combat.MakeNewState("attack");
        State flee = combat.MakeNewState("flee");
        combat.SetCurrentState(attack);
        attack.addTransition("lowhp", null, null, flee);
        combat.addTransition("won", null, null, rest);

        // The parent hands "lowhp" to combat, its current state, and combat passes it to its inner
        // state attack. Only the inner state changes.
        parent.DoEvent("lowhp");
        Assert.Same(combat, parent.GetCurrentState());
        Assert.Same(flee, combat.GetCurrentState());

        // flee has no "won", so combat's own transition fires and changes the parent's current
        // state.
        parent.DoEvent("won");
        Assert.Same(rest, parent.GetCurrentState());

        // With a null parent, top's own transition changes top's own current state.
        HierarchicalFSAImpl top = new HierarchicalFSAImpl(null, "top");
        State calm = top.MakeNewState("calm");
        top.addTransition("won", null, null, calm);
        Assert.NotNull(top.doEvent("won"));
        Assert.Same(calm, top.GetCurrentState());
    }

    [Fact]
    public void EventBusChangesEveryListeningMachineAndNotARemovedOne()
    {
        EventBus bus = new EventBus();
        List<PervasiveFSAImpl> guards = new List<PervasiveFSAImpl>();
        for (int i = 0; i < 2; i++)
        {
            PervasiveFSAImpl guard = new PervasiveFSAImpl("guard" + i);
            State idle = guard.MakeNewState("idle");
            State alert = guard.MakeNewState("alert");
            guard.SetCurrentState(idle);
            idle.addTransition("alarm", null, null, alert);
            alert.addTransition("calm", null, null, idle);
            bus.AddEventListener(guard);
            guards.Add(guard);
        }

        bus.DoEvent("alarm");
        Assert.All(guards, guard => Assert.Equal("alert", guard.GetCurrentState().GetName()));

        // After removal, guards[1] misses "calm" and stays in alert while guards[0] returns to
        // idle.
        bus.RemoveFSAListener(guards[1]);
        bus.DoEvent("calm");
        Assert.Equal("idle", guards[0].GetCurrentState().GetName());
        Assert.Equal("alert", guards[1].GetCurrentState().GetName());
    }
}

/*
 * Tests decision trees that read a string-keyed store. Act builds leaf actions that write their
 * name under "did". Walk fills a store from key/value pairs, runs MakeDecision on the root and
 * reads back which leaf ran. This checks nested trees of each decision kind, inclusive range
 * bounds and the three branches of a trinary decision.
 */
using System.Collections.Generic;
using BRIMENIX.DecisionTrees;
using Xunit;

public class DecisionTreesTests
{
    private static GenericAction Act(string name)
    {
        return new GenericAction(store => store["did"] = name);
    }

    private static string Walk(DecisionNode tree, params (string, object)[] values)
    {
        Dictionary<string, object> store = new Dictionary<string, object>();
        foreach ((string key, object value) in values)
            store[key] = value;
        tree.MakeDecision(store);
        // If no leaf ran, "did" is absent and the indexer throws KeyNotFoundException.
        return (string)store["did"];
    }

    [Fact]
    public void TreeOfEveryDecisionKindPicksTheBranchTheStoreLeadsTo()
    {
        // Only the keys on the taken path must be in the store. For example, hp 10 lies in 1..30,
        // and cornered false then gives "flee"; dist and weapon are never read. hp 80 goes to the
        // FloatDecision, and dist 6 lies outside 0..2.5, which leads to the StringDecision.
        DecisionNode tree = new IntDecision("hp", 1, 30) {
            TrueNode = new GenericDecision(store => (bool)store["cornered"]) { TrueNode = Act("fight"), FalseNode = Act("flee") },
            FalseNode = new FloatDecision("dist", 0f, 2.5f) {
                TrueNode = Act("melee"),
                FalseNode = new StringDecision("weapon", "bow") { TrueNode = Act("shoot"), FalseNode = Act("approach") }
            }
        };

        Assert.Equal("flee", Walk(tree, ("hp", 10), ("cornered", false)));
        // The test expects "longbow" to take the true branch of the "bow" test, so that
        // StringDecision is not a plain equality check.
        Assert.Equal("shoot", Walk(tree, ("hp", 80), ("dist", 6f), ("weapon", "longbow")));
        Assert.Equal("approach", Walk(tree, ("hp", 80), ("dist", 6f), ("weapon", "sword")));
    }

    [Fact]
    public void IntAndFloatBoundsAreInclusive()
    {
        // Both ends of the range count as inside: 3 and 5 give "in", 2 and 6 give "out".
        Decision ints = new IntDecision("v", 3, 5) { TrueNode = Act("in"), FalseNode = Act("out") };
        Assert.Equal("in", Walk(ints, ("v", 3)));
        Assert.Equal("in", Walk(ints, ("v", 5)));
        Assert.Equal("out", Walk(ints, ("v", 2)));
        Assert.Equal("out", Walk(ints, ("v", 6)));

        Decision floats = new FloatDecision("v", 0f, 1f) { TrueNode = Act("in"), FalseNode = Act("out") };
        Assert.Equal("in", Walk(floats, ("v", 0f)));
        Assert.Equal("in", Walk(floats, ("v", 1f)));
        Assert.Equal("out", Walk(floats, ("v", 1.01f)));
    }

    /// <summary>
    /// Test maps the sign of the int under "v" to TRUE, FALSE or INDETERMINATE. The cast means that
    /// "v" must hold a boxed int.
    /// </summary>
    private class SignDecision : TrinaryDecision
    {
        protected override TRINARY Test(Dictionary<string, object> valueStore)
        {
            int value = (int)valueStore["v"];
            return value > 0 ? TRINARY.TRUE : value < 0 ? TRINARY.FALSE : TRINARY.INDETERMINATE;
        }
    }

    [Fact]
    public void TrinaryDecisionTakesEachOfItsThreeBranches()
    {
        TrinaryDecision sign = new SignDecision { TrueNode = Act("plus"), FalseNode = Act("minus"), IndeterminateNode = Act("zero") };
        Assert.Equal("plus", Walk(sign, ("v", 4)));
        Assert.Equal("minus", Walk(sign, ("v", -4)));
        Assert.Equal("zero", Walk(sign, ("v", 0)));
    }
}

/*
 * Tests the rule-based layer. DatabaseFactory turns text into database trees, patterns and rules,
 * and tests print the results back to text and compare. The cases cover typed entries, round-trip
 * printing under a comma culture, recovery from malformed text, rule combinators, set operations,
 * deep cloning, pattern matching and RuleAction.
 */
using System;
using System.Collections.Generic;
using BRIMENIX.RuleBased;
using ValvoMex.LowRentParser;
using Xunit;

public class RuleBasedTests
{
    [Fact]
    public void DatabaseParsesEveryEntryKindAndItsTextParsesBack()
    {
        // One entry of each kind: int, float, double-quoted string, bare name with no value, and a
        // nested collection.
        string text = "agent(hp 3, speed 2.5, name \"bob\", alive, pos(x 1, y 2))";
        CollectionDatabaseNode db = (CollectionDatabaseNode)DatabaseFactory.MakeDatabase(text);

        Assert.Equal(3, ((IntDatabaseNode)db.children["hp"]).intVal);
        Assert.Equal(2.5f, ((FloatDatabaseNode)db.children["speed"]).floatVal);
        Assert.Equal("bob", ((StringDatabaseNode)db.children["name"]).stringVal);
        Assert.IsType<NoValueDatabaseNode>(db.children["alive"]);
        Assert.IsType<CollectionDatabaseNode>(db.children["pos"]);
        // Printing gives back the exact input, with entry order kept and the float written with a
        // dot. Under de-DE, the CommaCulture run shows that neither parsing nor printing uses the
        // culture's comma.
        Assert.Equal(text, db.ToString());
        Assert.Equal(text, DatabaseFactory.MakeDatabase(db.ToString()).ToString());
        CommaCulture.Run(() => Assert.Equal(text, DatabaseFactory.MakeDatabase(text).ToString()));
    }

    [Fact]
    public void MalformedDatabaseTextGoesThroughAntlrErrorRecovery()
    {
        // A missing closing parenthesis yields null, not an exception.
        Assert.Null(DatabaseFactory.MakeDatabase("agent(hp 3"));
        // The lexer reports and drops a character it cannot take.
        Assert.Equal("agent(hp 3)", DatabaseFactory.MakeDatabase("agent(hp # 3)").ToString());
    }

    /// <summary>
    /// Decision returns the part of the database that the rule matched, or null. AND joins both
    /// matches. OR and ELSE give the second term's match when the first fails. NOT 'agent(armed)'
    /// gives the database without armed. NOT binds to the next term only, so the last case reads
    /// (NOT armed) AND hp &lt; 3. Double quotes work like single quotes.
    /// </summary>
    [Theory]
    [InlineData("'agent(hp < 3)'", "agent(hp 2)")]
    [InlineData("\"agent(hp < 3)\" AND 'agent(armed)'", "agent(hp 2, armed)")]
    [InlineData("'agent(hp > 3)' AND 'agent(armed)'", null)]
    [InlineData("'agent(hp > 3)' OR 'agent(ammo == 0)'", "agent(ammo 0)")]
    [InlineData("NOT 'agent(armed)'", "agent(hp 2, ammo 0)")]
    [InlineData("'agent(hp > 3)' ELSE 'agent(armed)'", "agent(armed)")]
    [InlineData("NOT 'agent(armed)' AND 'agent(hp < 3)'", "agent(hp 2, ammo 0)")]
    public void RuleTextRunsOnDatabase(string rule, string expected)
    {
        DatabaseNode db = DatabaseFactory.MakeDatabase("agent(hp 2, ammo 0, armed)");
        Assert.Equal(expected, DatabaseFactory.MakeRule(rule).Decision(db)?.ToString());
    }

    /// <summary>
    /// The first pattern is unquoted. After the first term, XOR is left over, and ParseString
    /// rejects leftover text. The last quote is never closed.
    /// </summary>
    [Theory]
    [InlineData("agent(hp < 3)")]
    [InlineData("'agent(hp < 3)' XOR 'agent(armed)'")]
    [InlineData("'agent(hp < 3)")]
    public void TextThatIsNotARuleThrows(string rule)
    {
        Assert.Throws<ParsingException>(() => DatabaseFactory.MakeRule(rule));
    }

    [Fact]
    public void SetOperationsByNodeAndByTextLeaveTheirInputsAlone()
    {
        string text = "agent(hp 2, ammo 0, pos(x 1, y 2))";
        string otherText = "agent(hp 5, armed, pos(x 1, z 3))";
        DatabaseNode db = DatabaseFactory.MakeDatabase(text);
        DatabaseNode other = DatabaseFactory.MakeDatabase(otherText);

        // A union keeps db's entries in order, then appends new ones. It merges pos into x, y, z,
        // and hp keeps db's value 2 over 5.
        string union = "agent(hp 2, ammo 0, pos(x 1, y 2, z 3), armed)";
        Assert.Equal(union, db.Union(other).ToString());
        Assert.Equal(union, db.Union(otherText).ToString());
        // An intersection keeps the keys that both sides have, with db's values, so hp stays 2
        // although other has hp 5.
        Assert.Equal("agent(hp 2, pos(x 1))", db.Intersection(other).ToString());
        Assert.Equal("agent(hp 2, pos(x 1))", db.Intersection(otherText).ToString());
        // Subtract removes only entries equal in key and value: hp 2 stays because other has hp 5,
        // and x 1 goes.
        Assert.Equal("agent(hp 2, ammo 0, pos(y 2))", db.Subtract(other).ToString());
        Assert.Equal("agent(ammo 0, pos(y 2))", db.Subtract("agent(hp 2, pos(x 1))").ToString());
        Assert.Equal(text, db.ToString());
        Assert.Equal(otherText, other.ToString());

        // Databases with different root names throw ArgumentException for each operation.
        Assert.Throws<ArgumentException>(() => db.Union("npc(hp 2)"));
        Assert.Throws<ArgumentException>(() => db.Intersection("npc(hp 2)"));
        Assert.Throws<ArgumentException>(() => db.Subtract("npc(hp 2)"));
    }

    [Fact]
    public void DeepCloneSharesNoNodes()
    {
        // Every node, down to the nested pos entries, is a new object with the same text.
        CollectionDatabaseNode db = (CollectionDatabaseNode)DatabaseFactory.MakeDatabase("agent(hp 2, pos(x 1))");
        CollectionDatabaseNode clone = (CollectionDatabaseNode)db.DeepClone();

        Assert.Equal(db.ToString(), clone.ToString());
        Assert.NotSame(db.children["hp"], clone.children["hp"]);
        CollectionDatabaseNode pos = (CollectionDatabaseNode)db.children["pos"];
        CollectionDatabaseNode clonePos = (CollectionDatabaseNode)clone.children["pos"];
        Assert.NotSame(pos, clonePos);
        Assert.NotSame(pos.children["x"], clonePos.children["x"]);
    }

    /// <summary>
    /// The result holds only the entries that the pattern names, in the pattern's order, as
    /// "agent(armed, hp 2)" shows. An unquoted bob in a pattern matches the string "bob". A named
    /// entry the database lacks, such as ghost, fails the whole match, and so does a different root
    /// name.
    /// </summary>
    [Theory]
    [InlineData("agent(hp < 3)", "agent(hp 2)")]
    [InlineData("agent(hp > 3)", null)]
    [InlineData("agent(speed > 2.0)", "agent(speed 2.5)")]
    [InlineData("agent(speed == 1.5)", null)]
    [InlineData("agent(name == bob)", "agent(name \"bob\")")]
    [InlineData("agent(name != bob)", null)]
    [InlineData("agent(armed, hp != 7)", "agent(armed, hp 2)")]
    [InlineData("agent(hp < 3, ghost)", null)]
    [InlineData("agent(pos(x == 1) )", "agent(pos(x 1))")]
    [InlineData("agent(pos(x == 2) )", null)]
    [InlineData("npc(hp < 3)", null)]
    public void PatternMatchesItsEntriesOrGivesNull(string pattern, string expected)
    {
        DatabaseNode db = DatabaseFactory.MakeDatabase("agent(hp 2, speed 2.5, name \"bob\", armed, pos(x 1, y 2))");
        Assert.Equal(expected, DatabaseFactory.MakePattern(pattern).Match(db)?.ToString());
    }

    [Fact]
    public void PatternPrintsItsEntries()
    {
        // The operator is printed next to its value with no space, an empty collection prints as
        // "agent()", and the float keeps its dot under de-DE.
        Assert.Equal("agent(hp <3, armed)", DatabaseFactory.MakePattern("agent(hp < 3, armed)").ToString());
        Assert.Equal("agent()", new CollectionMatchPatternNode("agent", new List<MatchPatternNode>()).ToString());
        CommaCulture.Run(() => Assert.Equal("agent(speed >2.5)", DatabaseFactory.MakePattern("agent(speed > 2.5)").ToString()));
    }

    [Fact]
    public void RuleActionFiresOnceWithTheRuleResultOnlyOnAMatch()
    {
        // Try returns true and calls the callback with the rule's result only when the rule
        // matches. An IFrule can also be built directly from unquoted pattern text.
        DatabaseNode db = DatabaseFactory.MakeDatabase("agent(hp 2, armed)");
        List<string> fired = new List<string>();
        RuleAction flee = new RuleAction(DatabaseFactory.MakeRule("'agent(hp < 3)'"), result => fired.Add(result.ToString()));
        RuleAction charge = new RuleAction(new IFrule("agent(hp > 3)"), result => fired.Add(result.ToString()));

        Assert.True(flee.Try(db));
        Assert.False(charge.Try(db));
        Assert.Equal(new[] { "agent(hp 2)" }, fired);
    }
}

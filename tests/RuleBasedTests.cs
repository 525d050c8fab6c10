using BRIMENIX.RuleBased;
using ValvoMex.LowRentParser;
using Xunit;

public class RuleBasedTests
{
    [Fact]
    public void DatabaseParsesEveryEntryKindAndItsTextParsesBack()
    {
        string text = "agent(hp 3, speed 2.5, name \"bob\", alive, pos(x 1, y 2))";
        CollectionDatabaseNode db = (CollectionDatabaseNode)DatabaseFactory.MakeDatabase(text);

        Assert.Equal(3, ((IntDatabaseNode)db.children["hp"]).intVal);
        Assert.Equal(2.5f, ((FloatDatabaseNode)db.children["speed"]).floatVal);
        Assert.Equal("bob", ((StringDatabaseNode)db.children["name"]).stringVal);
        Assert.IsType<NoValueDatabaseNode>(db.children["alive"]);
        Assert.IsType<CollectionDatabaseNode>(db.children["pos"]);
        Assert.Equal(text, db.ToString());
        Assert.Equal(text, DatabaseFactory.MakeDatabase(db.ToString()).ToString());
    }

    [Fact]
    public void MalformedDatabaseTextGoesThroughAntlrErrorRecovery()
    {
        Assert.Null(DatabaseFactory.MakeDatabase("agent(hp 3"));
        // The lexer reports and drops a character it cannot take.
        Assert.Equal("agent(hp 3)", DatabaseFactory.MakeDatabase("agent(hp # 3)").ToString());
    }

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

    [Theory]
    [InlineData("agent(hp < 3)")]
    [InlineData("'agent(hp < 3)' XOR 'agent(armed)'")]
    [InlineData("'agent(hp < 3)")]
    public void TextThatIsNotARuleThrows(string rule)
    {
        Assert.Throws<ParsingException>(() => DatabaseFactory.MakeRule(rule));
    }
}

/*
 * Tests the LowRentParser classes. CharacterClassDrivenTokenizer cuts input by the character
 * classes that the caller supplies. SimpleParser and SimpleQuotedStringParser offer typed Expect
 * methods on top of it. Parser works with Tokenizer.TOKENTYPE values. The cases cover normal
 * reads, push-back, end of input and the ParsingException raised on a mismatch.
 */
using System.IO;
using ValvoMex.LowRentParser;
using Xunit;

public class ValvoMexTests
{
    [Fact]
    public void TokenizerSplitsByCallerClassesSkipsIgnoredOnesAndTakesOnePushBack()
    {
        BasicCharacterClass digits = new BasicCharacterClass("digits", char.IsDigit);
        // The first test applies to a token's first character and the second to the rest, so a
        // name starts with an underscore and continues with letters or digits.
        FirstCharSensitiveClass name = new FirstCharSensitiveClass("name", c => c == '_', char.IsLetterOrDigit);
        BasicCharacterClass space = new BasicCharacterClass("space", c => c == ' ');
        CharacterClassDrivenTokenizer tok = new CharacterClassDrivenTokenizer(
            new StringReader("_a1  42_b"), space, digits, name);
        tok.IgnoredClasses(space);

        // The ignored spaces never come back as tokens. "42_b" splits in two because '_' is not a
        // digit but starts a name.
        Assert.Equal("_a1", tok.NextToken());
        Assert.Same(name, tok.LastTokenClass());
        Assert.Equal("42", tok.NextToken());
        Assert.Same(digits, tok.LastTokenClass());
        // One pushed-back token can be held. A second push-back throws, and the next NextToken
        // returns the held token.
        tok.PushBack("42");
        Assert.Throws<ParsingException>(() => tok.PushBack("42"));
        Assert.Equal("42", tok.NextToken());
        Assert.Equal("_b", tok.NextToken());
        // At end of input, NextToken returns an empty string and LastTokenClass becomes null.
        Assert.Equal("", tok.NextToken());
        Assert.Null(tok.LastTokenClass());

        CharacterClassDrivenTokenizer strict = new CharacterClassDrivenTokenizer(new StringReader("1#"), digits);
        Assert.Equal("1", strict.NextToken());
        // '#' fits no class, so reading it throws.
        Assert.Throws<ParsingException>(() => strict.NextToken());
    }

    [Fact]
    public void SimpleParserReadsEachTokenClassAndExpectPushesBackOnNoMatch()
    {
        SimpleParser parser = new SimpleParser(new StringReader("move 12 3.5 + ;"));
        Assert.Equal("move", parser.ExpectString());
        // When no option matches, Expect returns null and pushes the token back, so the next
        // Expect reads "12" again.
        Assert.Null(parser.Expect("jump", "run"));
        Assert.Equal("12", parser.Expect("12"));
        Assert.Equal(3.5f, parser.ExpectFloat());
        Assert.Equal("+", parser.NextToken());
        // '+' is classed as a symbol and ';' as punctuation, so ExpectPunctuation would not accept
        // '+'.
        Assert.IsType<SymbolCharacterClass>(parser.LastTokenClass());
        Assert.Equal(";", parser.ExpectPunctuation());
        CommaCulture.Run(() => Assert.Equal(3.5f, new SimpleParser(new StringReader("3.5")).ExpectFloat()));
    }

    [Fact]
    public void SimpleParserThrowsParsingExceptionOnWrongClassAndEndOfInput()
    {
        Assert.Throws<ParsingException>(() => new SimpleParser(new StringReader("12")).ExpectString());
        // "1.5" is a float token, so it is not an integer.
        Assert.Throws<ParsingException>(() => new SimpleParser(new StringReader("1.5")).ExpectInteger());
        Assert.Throws<ParsingException>(() => new SimpleParser(new StringReader("a")).ExpectFloat());
        Assert.Throws<ParsingException>(() => new SimpleParser(new StringReader("a")).ExpectPunctuation());
        Assert.Equal(7, new SimpleParser(new StringReader("7")).ExpectInteger());

        // Input of only white space counts as end of input for each Expect method.
        SimpleParser AtEnd() => new SimpleParser(new StringReader("  "));
        Assert.Contains("end of input", Assert.Throws<ParsingException>(() => AtEnd().ExpectString()).Message);
        Assert.Throws<ParsingException>(() => AtEnd().ExpectFloat());
        Assert.Throws<ParsingException>(() => AtEnd().ExpectPunctuation());
        Assert.Throws<ParsingException>(() => AtEnd().ExpectInteger());
        Assert.Throws<ParsingException>(() => new SimpleQuotedStringParser(new StringReader("")).ExpectQuotedString());
    }

    [Fact]
    public void QuotedStringParserReadsQuotedTextBesidePlainWords()
    {
        SimpleQuotedStringParser parser = new SimpleQuotedStringParser(new StringReader("say \"hi there\" 'a\"b' now"));
        Assert.Equal("say", parser.ExpectString());
        // A quoted string is returned with its quotes. Either quote character opens one, and the
        // other kind may appear inside, as 'a"b' shows.
        Assert.Equal("\"hi there\"", parser.ExpectQuotedString());
        Assert.Equal("'a\"b'", parser.ExpectQuotedString());
        // "now" is not quoted, so ExpectQuotedString throws.
        Assert.Throws<ParsingException>(() => parser.ExpectQuotedString());
    }

    [Fact]
    public void ParserReadsPackedAndSpacedInputUpToEndOfInput()
    {
        // Without spaces, "x=3.5+count" still splits into five tokens, followed by an EOF token.
        Parser packed = new Parser(new StringReader("x=3.5+count"));
        Assert.Equal("x", packed.ExpectString());
        // ExpectSymbol returns the option that matched, and with no options it accepts any symbol.
        Assert.Equal("=", packed.ExpectSymbol("<", "="));
        Assert.Equal(3.5f, packed.ExpectFloat());
        Assert.Equal("+", packed.ExpectSymbol());
        Assert.Equal("count", packed.ExpectString());
        Assert.Equal(Tokenizer.TOKENTYPE.EOF, packed.Expect(Tokenizer.TOKENTYPE.EOF).tokenType);

        Parser spaced = new Parser(new StringReader("move 3, 4 ok"));
        // Expect with words returns the index of the match (1 for "move"), or -1 when none
        // matches, as for "ok".
        Assert.Equal(1, spaced.Expect("go", "move"));
        Assert.Equal(3, spaced.ExpectInt());
        // The next typed Expect gets "4", so the comma after 3 is not returned as a token here.
        Assert.Equal("4", spaced.Expect(Tokenizer.TOKENTYPE.STRING, Tokenizer.TOKENTYPE.INTEGER).tokenString);
        Assert.Equal(-1, spaced.Expect("go"));
        CommaCulture.Run(() => Assert.Equal(3.5f, new Parser(new StringReader("3.5")).ExpectFloat()));
    }

    [Fact]
    public void ParserThrowsOnWrongTokenTypeOrSymbol()
    {
        // A different symbol, a non-symbol, or the wrong token type each throws ParsingException.
        Assert.Throws<ParsingException>(() => new Parser(new StringReader("+")).ExpectSymbol("-"));
        Assert.Throws<ParsingException>(() => new Parser(new StringReader("a")).ExpectSymbol());
        Assert.Throws<ParsingException>(() => new Parser(new StringReader("5")).Expect(Tokenizer.TOKENTYPE.STRING));
        Assert.Throws<ParsingException>(() => new Parser(new StringReader("a")).ExpectInt());
    }
}

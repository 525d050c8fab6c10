/*
 * Turns database text into tokens. mTokens looks at the next character and does one of three
 * things: it matches '(', ')' or ',' itself, hands off to mSTRING, mID or mINT_or_FLOAT, or drops
 * white space through Skip. Each path sets state.type, which becomes the type of the emitted
 * token. A character that no branch accepts raises NoViableAltException.
 */
namespace BRIMENIX.RuleBased
{

using Antlr.Runtime;

/// <summary>
/// Lexer for RulesDatabaseParser, written by hand in the layout of an ANTLR 3 generated lexer. It
/// emits only the token types the parser reads; white space is skipped.
/// </summary>
public class RulesDatabaseLexer : Lexer
{
    public const int EOF=-1;
    /// <summary>
    /// T__13, T__14 and T__15 are the types that mTokens gives to '(', ')' and ','.
    /// </summary>
    public const int T__13=13;
    public const int T__14=14;
    public const int T__15=15;
    public const int FLOAT=6;
    public const int ID=8;
    public const int INT=9;
    public const int STRING=11;

    public RulesDatabaseLexer(ICharStream input)
    	: this(input, new RecognizerSharedState())
    {
    }
    public RulesDatabaseLexer(ICharStream input, RecognizerSharedState state)
    	: base(input, state)
    {
    }

    public override string GrammarFileName {
		get { return "RulesDatabase.g"; }
    }

    // ID : ('a'..'z'|'A'..'Z'|'_') ('a'..'z'|'A'..'Z'|'0'..'9'|'_')* ;
    private void mID()
    {
    	// mTokens has already checked that the first character is a letter or underscore, so it is
    	// taken unchecked. Digits are allowed after it, so 'hp2' is one ID.
    	MatchAny();
    	while (IsLetter(input.LA(1)) || IsDigit(input.LA(1)))
    	{
    	    MatchAny();
    	}
    	state.type = ID;
    }

    // INT : '0'..'9'+ ; FLOAT : '0'..'9'+ '.' '0'..'9'+ ;
    private void mINT_or_FLOAT()
    {
    	int type = INT;
    	mDIGITS();
    	// A dot after the digits makes a FLOAT, so '2.5' is FLOAT and '25' stays INT. The dot must
    	// be followed by a digit, because mDIGITS begins with MatchRange.
    	if (input.LA(1) == '.')
    	{
    	    Match('.');
    	    mDIGITS();
    	    type = FLOAT;
    	}
    	state.type = type;
    }

    private void mDIGITS()
    {
    	MatchRange('0', '9');
    	while (IsDigit(input.LA(1)))
    	{
    	    MatchAny();
    	}
    }

    // STRING : '"' ~'"'* '"' ; the token's text is what lies between the quotes.
    private void mSTRING()
    {
    	Match('"');
    	// Stopping at end of input keeps an unterminated string from looping forever; the closing
    	// Match then finds no quote.
    	while (input.LA(1) != '"' && input.LA(1) != CharStreamConstants.EndOfFile)
    	{
    	    MatchAny();
    	}
    	Match('"');
    	// Text still holds both quotes here, so the five characters '"bob"' become 'bob'.
    	Text = Text.Substring(1, Text.Length - 2);
    	state.type = STRING;
    }

    private static bool IsLetter(int c)
    {
    	return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || c == '_';
    }

    private static bool IsDigit(int c)
    {
    	return c >= '0' && c <= '9';
    }

    public override void mTokens()
    {
    	int c = input.LA(1);
    	switch (c)
    	{
    	case '(': Match(c); state.type = T__13; break;
    	case ')': Match(c); state.type = T__14; break;
    	case ',': Match(c); state.type = T__15; break;
    	case '"': mSTRING(); break;
    	case ' ': case '\t': case '\r': case '\n': MatchAny(); Skip(); break;
    	default:
    	    if (IsLetter(c)) mID();
    	    else if (IsDigit(c)) mINT_or_FLOAT();
    	    else throw new NoViableAltException("", 0, 0, input);
    	    break;
    	}
    }
}
}

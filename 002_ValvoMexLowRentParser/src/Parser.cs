using System;
using System.Globalization;
using System.IO;

namespace ValvoMex.LowRentParser
{
/**
 * This is a RECURSIVE DESCENT (RD) PARSER built on top of the TOKENIZER. It
 * contains methods which read particular constructs (such as
 * keyword-delimited controls or numbers) off the wire, and returns
 * strings data. 
 * 
 * Many derived classes have been developed on top of the RD Tokenizer
 * originally implemented here. You most often want to use the
 * CharacterClassDrivenTokenizer, and some SimpleParsers built upon that.
 * 
 * These  classes are still here because RD tokenizers, including this one,
 * are very fast for structured data.
 */
public class Parser
{
    private Tokenizer tok;

    public Parser(TextReader rdr)
    {
	tok = new Tokenizer(rdr);
    }	

    /// <summary>
    /// Each Expect method consumes one token even when it throws, so a failed check cannot be
    /// retried on the same token.
    /// </summary>
    public string ExpectString()
    {
	Token nextToken = tok.NextToken();
	if (nextToken.tokenType != Tokenizer.TOKENTYPE.STRING) {
	    throw new ParsingException("Expected string, found " +
				       nextToken.tokenType);
	}

	return nextToken.tokenString;
    }

    public int ExpectInt()
    {
	Token nextToken = tok.NextToken();
	if (nextToken.tokenType != Tokenizer.TOKENTYPE.INTEGER) {
	    throw 
		new ParsingException("Expected integer, found " +
				     nextToken.tokenType);
	}

	// Int32.Parse throws OverflowException for digit runs beyond the int range, such as
	// "99999999999".
	return Int32.Parse(nextToken.tokenString);
    }

    public float ExpectFloat()
    {
	Token nextToken = tok.NextToken();
	if (nextToken.tokenType != Tokenizer.TOKENTYPE.FLOAT) {
	    throw 
		new ParsingException("Expected float, found " +
				     nextToken.tokenType);
	}
	
	// The dot is read as the decimal point in every culture.
	return float.Parse(nextToken.tokenString, CultureInfo.InvariantCulture);
    }

    /**
     * If no arguments are passed, we just make sure that we got a
     * SYMBOL type token and return its string. If we got a list of
     * matches, we check them. The caller had better pass a list
     * containing purely symbols! This behavior allows us to override
     * ExpectString etc. >to treat symbols as strings if we need to
     * :-).
     */     
    public string ExpectSymbol(params string[] symbols)
    {
	Token nextToken = tok.NextToken();
	if (nextToken.tokenType != Tokenizer.TOKENTYPE.SYMBOL) {
	    throw new ParsingException("Expected symbol, found "+
				       nextToken.tokenType);
	}

	if (symbols != null && symbols.Length > 0) { // match set passed
	    foreach(string s in symbols) {
		if (nextToken.tokenString == s) {
		    return s;
		}
	    }

	    throw new ParsingException("Expected symbols:" + string.Join(" ", symbols) +
				       ", found " + nextToken.tokenString);
	} else { // No match set passed
	    return nextToken.tokenString;
	}

    }

    /**
     * Checks all the matches, and returns an index into matches if one
     * matched, or -1 otherweise
     */
    public int Expect(params string[] matches)
    {
	Token nextToken = tok.NextToken();
	for(int i = 0; i < matches.Length; ++i) {
	    if (nextToken.tokenString == matches[i]) {
		return i;
	    }
	}
	return -1;
    }

    /**
     * Checks that the next token is of one of the given token types
     */
    public Token Expect(params Tokenizer.TOKENTYPE[] tokenTypes)
    {
	Token nextToken = tok.NextToken();
	
	for(int i = 0; i < tokenTypes.Length; ++i) {
	    if (nextToken.tokenType == tokenTypes[i]) {
		return nextToken;
	    }
	}

	throw new ParsingException("Expected token types: " +
				   string.Join(" ", tokenTypes) + " found token type " +
				   nextToken.tokenType);
    }

}
}

using System;
using System.IO;
using System.Text;

/**
 * Very elementary, very simple tokenizer. Takes apart an input stream into
 * `tokens', which can then be handed to a parser.
 */
namespace ValvoMex.LowRentParser
{
/// <summary>
/// A token's text and the state the tokenizer was in when it ended.
/// </summary>
public struct Token
{
    public
	string tokenString;
    public
	Tokenizer.TOKENTYPE tokenType;

    public
	Token(string tokenString, Tokenizer.TOKENTYPE tokenType)
    {
	this.tokenString = tokenString;
	this.tokenType = tokenType;
    }
}

/**
 * Our basic tokenizer class.
 */
public class Tokenizer
{


    private TextReader rdr;
	/**
	 * For reasons of performance, we keep the `token' string here
	 * rather than having one on the stack.  I'm not sure if this is
	 * necessary since I believe that C# allocates big things on
	 * the heap anyway, but just in case, here it is.  It must be
	 * cleared upon every call to NextToken().
	 */
	private StringBuilder token = new StringBuilder();

	public Tokenizer(TextReader reader)
	{
	    rdr = reader;
	}

    public enum TOKENTYPE { WHITESPACE, STRING, INTEGER, FLOAT, SYMBOL, EOF };

    public Token NextToken()
    {
	token.Clear();		// Prepare for a new token

	/** 
	 * We leave the state machine set to the "current" tokentype
	 */
	TOKENTYPE state = TOKENTYPE.EOF;

	// Peek is used so that the character ending a token stays unread and starts the next call.
	while (rdr.Peek() != -1){ // reading chars from the text reader
	    char nextChar = (char)rdr.Peek();
	    switch(state) {
	    case TOKENTYPE.WHITESPACE:
	    case TOKENTYPE.EOF:
		// we're new here, this is the first char of our token

		if (Char.IsLetter(nextChar)) {
		    state = TOKENTYPE.STRING;
		    token.Append((char)rdr.Read());

		} else if (Char.IsDigit(nextChar)) {
		    state = TOKENTYPE.INTEGER;
		    token.Append((char)rdr.Read());

		} else if (Char.IsSymbol(nextChar)) {
		    // A symbol character is always only one character long.
		    return new Token(((char)rdr.Read()).ToString(),
				     TOKENTYPE.SYMBOL);
		} else {
		    // Whitespace and any other character is read and separates tokens.
		    rdr.Read();
		    state = TOKENTYPE.WHITESPACE;
		}
		break;

	    case TOKENTYPE.INTEGER:
		// We have already seen a digit in our token. 

		if (nextChar == '.') {
		    // A trailing dot still yields FLOAT, so "3." comes back as a FLOAT token of "3.".
		    state = TOKENTYPE.FLOAT;
		    token.Append((char)rdr.Read());

		} else if (Char.IsDigit(nextChar)) {
		    token.Append((char)rdr.Read());

		} else {
		    // return the integer token
		    return new Token(token.ToString(), TOKENTYPE.INTEGER);
		}
		break;

	    case TOKENTYPE.FLOAT:
		// We have already seen a decimal point

		if (Char.IsDigit(nextChar)) {
		    token.Append((char)rdr.Read());

		} else {
		    // return float token
		    return new Token(token.ToString(), TOKENTYPE.FLOAT);
		}		
		break;

	    case TOKENTYPE.STRING:
		// We have already seen one or more characters.
		
		if (Char.IsLetterOrDigit(nextChar)) {
		    token.Append((char)rdr.Read());
		    
		} else {
		    // return string token
		    return new Token(token.ToString(), TOKENTYPE.STRING);
		}
		break;
	    }		
	}

	/** 
	 * If we reach this point, we are at EOF; a token collected before it keeps its own type
	 */
	return new Token(token.ToString(), token.Length > 0 ? state : TOKENTYPE.EOF);
    }
}
}

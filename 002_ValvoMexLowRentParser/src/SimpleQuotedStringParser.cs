/*
 * Adds quoted-string tokens to SimpleParser. A class accepts a token that opens with a double or
 * single quote and runs through the matching closing quote, and a parser's tokenizer tries that
 * class before the plain classes.
 */
using System.IO;

namespace ValvoMex.LowRentParser
{
	public class QuotedStringCharacterClass : FirstCharSensitiveClass
	{
		private bool seenLastQuote = false;
		private bool singleQuote = false;

		public QuotedStringCharacterClass () : base("QuotedString", null, null)
		{
			SetRecognizers (FirstCharRecognizer, AfterCharRecognizer);
		}

		public override void ResetRecognizer()
		{
			base.ResetRecognizer();
			seenLastQuote = false;
			singleQuote = false;
		}

		private bool FirstCharRecognizer(char c)
		{
			if (c == '"')
			{
				seenLastQuote = false;
				singleQuote = false;
				return true;
			}
			else if (c == '\'')
			{
				seenLastQuote = false;
				singleQuote = true;
				return true;
			}
			else
				return false;
		}

		private bool AfterCharRecognizer(char c)
		{
			// Once the closing quote is taken, the next character ends the token, so 'ab' yields
			// four characters with both quotes included.
			if (seenLastQuote)
			{
				return false;
			}

			if (singleQuote)
			{
				if (c == '\'')
				{
					seenLastQuote = true;
				}
			}
			else
			{
				if (c == '"')
				{
					seenLastQuote = true;
				}
			}
			return true;
		}
	}

	public class SimpleQuotedStringParser : SimpleParser
	{
		
		private QuotedStringCharacterClass quotedStringClass = new QuotedStringCharacterClass();

		public SimpleQuotedStringParser (TextReader rdr) : base(rdr)
		{
		}

		protected override CharacterClassDrivenTokenizer MakeTokenizer(System.IO.TextReader rdr)
		{
			// The quoted class goes ahead of punctuationClass, which would also accept a quote
			// character, because the tokenizer takes the first class that recognizes a token's
			// opening character.
			CharacterClassDrivenTokenizer tok = new CharacterClassDrivenTokenizer(rdr, 
				ws, quotedStringClass, stringClass, numberClass, symbolClass, punctuationClass);
			tok.IgnoredClasses(ws);
			
			return tok;
		}

		public string ExpectQuotedString()
		{
			string tok = tokenizer.NextToken();
			if (tokenizer.LastTokenClass() != quotedStringClass)
			{
				throw new ParsingException("Expected quoted string token found " + LastTokenClassName());
			}

			return tok;
		}

	}
}

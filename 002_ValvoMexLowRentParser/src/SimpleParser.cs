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
	public class SimpleParser
	{
		protected CharacterClassDrivenTokenizer tokenizer;

		protected StringCharacterClass stringClass = new StringCharacterClass();
		protected NumberClass numberClass = new NumberClass();
		protected SymbolCharacterClass symbolClass = new SymbolCharacterClass();
		protected WhitespaceCharacterClass ws = new WhitespaceCharacterClass();
		protected PunctuationCharacterClass punctuationClass= new PunctuationCharacterClass();

		public SimpleParser (System.IO.TextReader rdr)
		{
			tokenizer = MakeTokenizer(rdr);
		}
	
		protected virtual CharacterClassDrivenTokenizer MakeTokenizer(System.IO.TextReader rdr)
		{
			// Whitespace comes first only to be recognized and then dropped by the ignore list;
			// the remaining order decides ties between classes.
			CharacterClassDrivenTokenizer tok = new CharacterClassDrivenTokenizer(rdr, 
				ws, stringClass, numberClass, symbolClass, punctuationClass);
			tok.IgnoredClasses(ws);
			
			return tok;
		}


		/**
		 * Checks all the matches, and returns the match if one matched, 
		 * null if none.
		 */
		public string Expect(params string[] matches)
		{
			// Expect returns null and pushes the token back on no match; the class of a
			// pushed-back token is not restored, so a following LastTokenClass check may refer to
			// an earlier token.
			string str = tokenizer.NextToken();

			foreach (string match in matches)
			{
				if (str == match)
				{
					return str;
				}
			}
			
			// Push the token back.
			tokenizer.PushBack(str);
			
			return null;
		}

		public string ExpectString()
		{
			string tok = tokenizer.NextToken();
			if (tokenizer.LastTokenClass() != stringClass)
			{
				throw new ParsingException("Expected string token found " + LastTokenClassName());
			}

			return tok;
		}

		public float ExpectFloat()
		{
			string tok = tokenizer.NextToken();
			if (tokenizer.LastTokenClass() != numberClass)
			{
				throw new ParsingException("Expected number token found " + LastTokenClassName());
			}

			// Accepts both integer and fractional number tokens.
			return Single.Parse(tok, CultureInfo.InvariantCulture);
		}
		
		public string ExpectPunctuation()
		{
			string tok = tokenizer.NextToken();
			if (tokenizer.LastTokenClass() != punctuationClass)
			{
				throw new ParsingException("Expected punctuation token found " + LastTokenClassName());
			}
			
			return tok;
		}

		public int ExpectInteger()
		{
			string tok = tokenizer.NextToken();
			if (tokenizer.LastTokenClass() != numberClass)
			{
				throw new ParsingException("Expected number token found " + LastTokenClassName());
			}
			// The IsFloat check relies on numberClass keeping isFractional after its reset;
			// ResetRecognizer only clears firstChar.
			if (((NumberClass)tokenizer.LastTokenClass()).IsFloat())
			{
				throw new ParsingException("Expected int token found float");
			}

			return Int32.Parse(tok);
		}

		/**
		 * This method lets you manually get a token and look at what the tokenizer does with it.
		 */
		public string NextToken()
		{
			return tokenizer.NextToken();
		}
		
		/**
		 * This method lets you manually get at the last token class for use with manual
		 * tokenizer stepping.
		 */
		public CharacterClass LastTokenClass()
		{
			return tokenizer.LastTokenClass();
		}

		/**
		 * The name of the last token's class for error messages, or "end of input" when the input ended.
		 */
		protected string LastTokenClassName()
		{
			return tokenizer.LastTokenClass()?.GetClassName() ?? "end of input";
		}
	}
}

/*
 * Accepts exactly one punctuation character per token, so ",," yields two separate tokens;
 * ResetRecognizer re-arms it for the next token.
 */
using System;

namespace ValvoMex.LowRentParser
{
	public class PunctuationCharacterClass : CharacterClass
	{
		private bool foundOne = false;

		public PunctuationCharacterClass ()
		{
		}

		public string GetClassName()
		{
			return "Punctuation";
		}
		
		public void ResetRecognizer()
		{
			foundOne = false;
		}

		
		public bool Recognize(char chr)
		{
			if (!foundOne)
			{
				if (Char.IsPunctuation(chr))
				{
					foundOne = true;
					return true;
				}
			}
			return false;
		}

	}
}

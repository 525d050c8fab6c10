/*
 * Recognizes a token with two rules: firstCharRecognizer judges the opening character, and
 * afterCharRecognizer judges each later one until ResetRecognizer restores the opening rule.
 */
using System;

namespace ValvoMex.LowRentParser
{
	public class FirstCharSensitiveClass : CharacterClass
	{
		private string name;

		private Predicate<char> firstCharRecognizer;
		private Predicate<char> afterCharRecognizer;
		
		private bool firstChar = true;
		
		public FirstCharSensitiveClass (string name,
										Predicate<char> firstCharRecognizer = null,
								   		Predicate<char> afterCharRecognizer = null)
		{
			this.name = name;
			this.firstCharRecognizer = firstCharRecognizer;
			this.afterCharRecognizer = afterCharRecognizer;
		}

		public void SetRecognizers(Predicate<char> firstCharRecognizer,
								   Predicate<char> afterCharRecognizer)
		{
			this.firstCharRecognizer = firstCharRecognizer;
			this.afterCharRecognizer = afterCharRecognizer;
		}

		public string GetClassName()
		{
			return name;
		}

		public virtual void ResetRecognizer()
		{
			firstChar = true;
		}

		public bool Recognize(char chr)
		{
			if (firstChar)
			{
				// Both predicates must be set before Recognize runs. A rejected opening character
				// leaves firstChar true, so the next call still applies the opening rule.
				if (firstCharRecognizer(chr))
				{
					firstChar = false;
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return afterCharRecognizer(chr);
			}
		}

	}
}

/*
 * Wraps a name and a single-character predicate as a stateless class; ResetRecognizer does nothing
 * because each character is judged on its own.
 */
using System;

namespace ValvoMex.LowRentParser
{
	public class BasicCharacterClass : CharacterClass
	{

		private string name;
		private Predicate<char> recognizer;

		public BasicCharacterClass (string name, Predicate<char> characterRecognizer)
		{
			this.name = name;
			this.recognizer = characterRecognizer;
		}

		public string GetClassName()
		{
			return name;
		}

		public void ResetRecognizer()
		{
		}

		public bool Recognize(char chr)
		{
			return recognizer(chr);
		}
	}
}

/*
 * Words: a letter followed by letters or digits. For example, "ab12" is one token, while "1ab"
 * cannot start here.
 */
using System;

namespace ValvoMex.LowRentParser
{
	public class StringCharacterClass : FirstCharSensitiveClass
	{
		public StringCharacterClass () : base ("strings",
										FirstCharRecognizer,
										AfterCharacterRecognizer)
		{
		}

		private static bool FirstCharRecognizer(char c)
		{
			return Char.IsLetter(c);
		}

		private static bool AfterCharacterRecognizer(char c)
		{
			return Char.IsLetterOrDigit(c);
		}

	}
}

/*
 * Recognizes a digit run that may contain dots and names the token Float once any dot is seen:
 * "12.5" gives Float, "7" gives Integer.
 */
using System;

namespace ValvoMex.LowRentParser
{
	public class NumberClass : CharacterClass
	{
		private bool isFractional = false;
		private bool firstChar = true;

		public NumberClass ()
		{
		}

		public string GetClassName()
		{
			return isFractional ? "Float" : "Integer";
		}
		
		public void ResetRecognizer()
		{
			firstChar = true;
		}

		public bool IsFloat()
		{
			return isFractional;
		}

		public bool Recognize(char chr)
		{
			if (firstChar)
			{
				if (Char.IsDigit(chr))
				{
					firstChar = false;
					// This flag is cleared only at a new number's first digit, so it outlives
					// ResetRecognizer.
					isFractional = false;
					return true;
				}
			}
			else
			{
				if (Char.IsDigit(chr))
				{
					return true;
				}
				else if (chr == '.')
				{
					isFractional = true;
					return true;
				}
			}
			
			return false;
		}
	}
}

/*
 * Stateless class grouping any run of whitespace into one token.
 */
using System;

namespace ValvoMex.LowRentParser
{
	public class WhitespaceCharacterClass : BasicCharacterClass
	{
		public WhitespaceCharacterClass () : base ("whitespace", c => Char.IsWhiteSpace(c))
		{
		}
	}
}

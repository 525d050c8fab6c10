/*
 * Stateless class accepting Unicode symbols plus the listed brackets and marks; being stateless, a
 * run such as "()" forms one token.
 */
using System;

namespace ValvoMex.LowRentParser
{
	public class SymbolCharacterClass : BasicCharacterClass
	{
		
		public SymbolCharacterClass () :
			base ("Symbols", c => Char.IsSymbol(c) ||
								  c == '/' || c == '\\' ||
						   	      c == '<' || c == '>' || 
						   	      c == '[' || c == ']' ||
						   	      c == '(' || c == ')' ||
						   	      c == '{' || c == '}' ||
						   	      c == '?' || c == '&' ||
						   	      c == '%' || c == '$' ||
							  	  c == '!')

		{
		}
	}
}

using System.Collections.Generic;
using System.Text;
using System.IO;

namespace ValvoMex.LowRentParser
{
	/// <summary>
	/// Classes are tried in the order given, and the first one that accepts a character owns the
	/// whole token.
	/// </summary>
	public class CharacterClassDrivenTokenizer
	{
		TextReader rdr;
		
		List<CharacterClass> returnedClasses = new List<CharacterClass>();
		List<CharacterClass> ignoredClasses = new List<CharacterClass> ();
		
		CharacterClass currentClass = null;

		/// <summary>
		/// Holds one returned token; a second PushBack before it is read throws.
		/// </summary>
		string pushBack = null;

		public CharacterClassDrivenTokenizer (TextReader rdr, params CharacterClass[] characterClasses)
		{
			returnedClasses.AddRange(characterClasses);
			this.rdr = rdr;
		}
	
		public void IgnoredClasses(params CharacterClass[] ignoredClasses)
		{
			this.ignoredClasses.AddRange(ignoredClasses);
		}
		
		public CharacterClass LastTokenClass()
		{
			return currentClass;
		}

		public bool InIgnoredClasses(CharacterClass cl)
		{
			foreach (CharacterClass cl2 in ignoredClasses)
			{
				if (cl2 == cl)
				{
					return true;
				}
			}
			return false;
		}

		public void PushBack(string s)
		{
			if (pushBack == null)
			{
				pushBack = s;
			}
			else
			{
				throw new ParsingException("Only one level of PushBack allowed.");
			}
		}
		
		/// <summary>
		/// Skips tokens of ignored classes. After a pushed-back token, currentClass still holds the
		/// class of the last token actually read.
		/// </summary>
		public string NextToken()
		{
			string str;
			do
			{
				str = NextTokenOfAnyClass();
			}
			while (InIgnoredClasses(currentClass));
			return str;
		}
		
		public string NextTokenOfAnyClass()
		{
			// A pushed-back token is returned without touching currentClass.
			if (pushBack != null)
			{
				string str = pushBack;
				pushBack = null;
				return str;
			}

			StringBuilder sb = new StringBuilder();

			bool over = false;
			int nextIntChar = rdr.Peek();
			
			// forget the last current class
			currentClass = null;
			
			while (!over && nextIntChar != -1)
			{
				char nextChar = (char)nextIntChar;
				if (currentClass == null)
				{
					// If this is a new token we are working on, we need to figure
					// out what CharacterClass it belongs to.  First, we ask all
					// the classes if they recognize the first character.
					
					bool recognized = false;
					foreach (CharacterClass cl in returnedClasses)
					{
						if (cl.Recognize(nextChar))
						{
							currentClass = cl;
							sb.Append((char)rdr.Read());
							
							recognized = true;
							break;
						}
					}
					if (!recognized)
					{
						// The offending character is read first, so it is gone from the stream and
						// its code, not the character, appears in the message.
						throw new ParsingException("Unrecognized character in input stream: " + rdr.Read());
					}
				}
				else
				{
					// If we are working with a token that we know the class of,
					// then merely ask it if the current character belongs to it.
					
					if (currentClass.Recognize(nextChar))
					{
						sb.Append((char)rdr.Read());
					}
					else
					{
						over = true;
					}
				}
				nextIntChar = rdr.Peek();
			}
			
			// Always reset the current class recognizer back to its beginning
			// state after it successfully recognizes a token, so that the next
			// rime around it will match at the beginning of a token.
			
			if (currentClass != null)
			{
				// Only the winning class is reset; classes that rejected the first character keep
				// whatever state their Recognize left.
				currentClass.ResetRecognizer();
			}
			
	
			return sb.ToString();
		}
	}
}

using System;
using System.IO;
using ValvoMex.LowRentParser;

namespace ValvoMex.LowRentParser.Example
{
	/// <summary>
	/// Reads a game command line such as "move 3 4.5 ;" with SimpleParser and prints its parts.
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			string line = "move 3 4.5 ;";
			SimpleParser parser = new SimpleParser(new StringReader(line));

			string command = parser.ExpectString();
			int x = parser.ExpectInteger();
			float y = parser.ExpectFloat();
			string end = parser.ExpectPunctuation();

			Console.WriteLine("Read \"" + line + "\":");
			Console.WriteLine("command " + command + ", x " + x + ", y " + y + ", ended by " + end);
		}
	}
}

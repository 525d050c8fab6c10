/*
 * An empty tokenizer class with only a parameterless constructor.
 */
namespace ValvoMex.LowRentParser
{
	public class GenericTokenizer
	{
		public GenericTokenizer ()
		{
		}
	}
}

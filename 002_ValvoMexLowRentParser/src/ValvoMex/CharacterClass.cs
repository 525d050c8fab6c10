/*
 * Contract for classifying characters into tokens, with resettable per-token state.
 */
namespace ValvoMex
{
	public interface CharacterClass
	{
		string GetClassName();

		void ResetRecognizer();

		bool Recognize(char chr);

	}
}

using Licensing.Utilities.Interfaces;

namespace Licensing.Utilities
{
	/// <summary>
	/// Report labels have no translation table in the program, so a key is shown as written.
	/// </summary>
	public class Translator : ITranslator
	{
		public string this[string key] => key;
	}
}

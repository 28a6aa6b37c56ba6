namespace Licensing.Utilities.Interfaces
{
	/// <summary>
	/// Gives the text to show for a report label key.
	/// </summary>
	public interface ITranslator
	{
		string this[string key] { get; }
	}
}

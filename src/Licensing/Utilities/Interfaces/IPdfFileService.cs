using PdfSharpCore;

namespace Licensing.Utilities.Interfaces
{
	/// <summary>
	/// Asks the user where to save a PDF, writes HTML content into it and opens it.
	/// </summary>
	public interface IPdfFileService
	{
		/// <summary>
		/// An empty string means the user cancelled.
		/// </summary>
		Task<string> PickFilePath();

		void SaveFile(string htmlContent, string path, PageSize pageSize);

		void OpenFile(string path);
	}
}

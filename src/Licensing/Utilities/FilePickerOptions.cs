/*
 * Holds settings for a file picker in properties that can be set only in an object initializer and
 * are read-only afterwards.
 */
namespace Licensing.Utilities
{
	public class FilePickerOptions
	{
		public bool Save
		{
			get;
			init;
		}
		public string FileName
		{
			get;
			init;
		}
		public string Filter
		{
			get;
			init;
		}
		public int FilterIndex
		{
			get;
			init;
		}
		public string DefaultExtension
		{
			get;
			init;
		}
		public string InitialDirectory
		{
			get;
			init;
		}
	}
}

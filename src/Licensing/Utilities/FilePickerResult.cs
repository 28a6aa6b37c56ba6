/*
 * Describes what a file picker returned: the chosen name and its filter index, where a null or
 * empty name means the picker was cancelled.
 */
namespace Licensing.Utilities
{
	public class FilePickerResult
	{
        /// <summary>
        /// Yields a cancelled result whose FilterIndex stays zero.
        /// </summary>
        public FilePickerResult()
        {
            FileName = string.Empty;
        }

        public FilePickerResult(string fileName, int filterIndex)
        {
            FileName = fileName;
            FilterIndex = filterIndex;
        }

        public string FileName { get; }

        public int FilterIndex { get; }

        public bool IsCancelled => string.IsNullOrEmpty(FileName);
	}
}

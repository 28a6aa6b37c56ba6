namespace Licensing.Utilities.Interfaces
{
	public interface IFilePickerService
	{
		Task<FilePickerResult> PickFileAsync(FilePickerOptions options);
	}
}

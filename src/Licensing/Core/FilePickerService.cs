/*
 * Shows a modal save dialog set up from the options and returns the chosen path and filter index
 * as an already completed task, with an empty path when the user does not confirm.
 */
using System.Windows.Forms;
using Licensing.Utilities;
using Licensing.Utilities.Interfaces;
namespace Licensing.Core;
public class FilePickerService: IFilePickerService
{
    public Task<FilePickerResult> PickFileAsync(FilePickerOptions options)
    {
        SaveFileDialog dlg = new()
        {
            FileName = options.FileName,
            DefaultExt = options.DefaultExtension,
            Filter = options.Filter,
            InitialDirectory = options.InitialDirectory
        };
        // ShowDialog blocks the calling thread until the dialog closes, so the work runs
        // synchronously despite the Task return type.
        DialogResult res = dlg.ShowDialog();
        // HasFlag(OK) also matches Yes, whose value has the OK bit set.
        if (res.HasFlag(DialogResult.OK))
        {
            // FilterIndex is one-based, counting entries in the Filter string.
            return Task.FromResult(new FilePickerResult(dlg.FileName, dlg.FilterIndex));
        }
        else return Task.FromResult(new FilePickerResult(string.Empty, dlg.FilterIndex));
    }
}

namespace Quasaren.AVIExport.AviExport_Engine
{
    /// <summary>
    /// The scan of export data that FormDataScanner shows; the dialog only carries it, its rows
    /// are filled by the caller through FormDataScanner.DataGridView.
    /// </summary>
    public class ExportDataScanner
    {
    }
}

using Quasaren.Common.Static;
using System.Text;

namespace Quasaren.BackUpWriter.BackUpWriterCommon.Engine;

public class ReportBuilder {
    /// <summary>
    /// Report string builder
    /// </summary>
    private StringBuilder builder = new StringBuilder();

    // Konstruktor
    public ReportBuilder() {
    }

    /// <summary>
    /// Initializes the string builder
    /// </summary>
    /// <param name="text">text we want to add to the string builder at the beginning</param>
    public void Start(string text = "") {
        builder.Clear();
        // The default empty text leaves the builder empty.
        if (text != "") builder.Append(text);
    }

    /// <summary>
    /// Adds lines to string builder
    /// </summary>
    /// <param name="_strings">strings we want to add as new line</param>
    public void AddLine(params string[] _strings) {
        // Each line starts with the local time in the current culture's format.
        builder.Append("[");
        builder.Append(DateTime.Now.ToString());
        builder.Append("] ");
        // Everything from the first NUL character on is dropped, e.g. "abc\0xyz" prints "abc". A
        // null element throws.
        for (int i = 0; i < _strings.Length; i++) builder.Append(_strings[i].Split('\0')[0]);
        builder.AppendLine();
    }

    public void WriteReportToFile(bool isExport) {
        if (builder != null) {
            try {
                if (isExport)
                    File.WriteAllText(Paths.GetLogPath(@"ConfigurationExportReport.txt"), builder.ToString());
                else
                    File.WriteAllText(Paths.GetLogPath(@"ConfigurationImportReport.txt"), builder.ToString());
            } catch { }
        }
    }

    /// <summary>
    /// Hides object.ToString rather than overriding it, so a call through an object reference
    /// returns the type name, not the report.
    /// </summary>
    public new string ToString() {
        return builder.ToString();
    }

}

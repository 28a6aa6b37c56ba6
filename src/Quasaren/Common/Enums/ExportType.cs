namespace Quasaren.Common.Enums;

/// <summary>
/// How recordings are exported (ExportAsk): transcoded to AVI, or the recorded stream copied
/// as it is (record export).
/// </summary>
public enum ExportType
{
    TranscodeExport,
    FastExport
}

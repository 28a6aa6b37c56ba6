/*
 * Describes a settings file: names, path, filename and its SaveFileFormat.
 */
namespace Quasaren.Common.Interfaces
{
    public interface ISaveSettings
    {
        string Filename { get; set; }
        string Path { get; }
        string Name { get; }
        string Description { get; }
        SaveFileFormat Format { get; }
    }

    /// <summary>
    /// XML is an alias of Xml, so both compare equal, and turning the value into a name may give
    /// either one.
    /// </summary>
    public enum SaveFileFormat { Binary, Soap, Xml, NMSXML, Weird, XML = Xml }
}

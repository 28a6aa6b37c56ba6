namespace Quasaren.Common.Interfaces
{
    /// <summary>
    /// Marks a configuration object that the configuration storage saves and loads; the file is
    /// named after the object's type unless the caller names it.
    /// </summary>
    public interface IConfigurationSave
    {
    }
}

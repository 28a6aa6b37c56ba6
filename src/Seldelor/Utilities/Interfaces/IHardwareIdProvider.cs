namespace Seldelor.Utilities.Interfaces
{
    /// <summary>
    /// Gives the id of the machine that licences are bound to.
    /// </summary>
    public interface IHardwareIdProvider
    {
        string GetHardwareId();
    }
}

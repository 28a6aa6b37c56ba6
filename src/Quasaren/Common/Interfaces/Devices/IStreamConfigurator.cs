/*
 * Reads stream configuration and compression type; SetCompressionType takes a string and returns
 * bool.
 */
namespace Quasaren.Common.Interfaces.Devices
{
    public interface IStreamConfigurator 
    {
       StreamConfiguration GetStreamConfiguration();

        string GetCurrentCompressionType { get; }

        bool SetCompressionType(string CType);

    }
}

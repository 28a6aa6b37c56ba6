/*
 * Server settings typed as IConfiguration of themselves, adding a settable ACountersSend flag.
 */
using Quasaren.Common.Interfaces.GeneralClassInterface;

namespace Quasaren.Common.Interfaces.ServerSettings
{
    public interface IQuasarenServerSettings : IConfiguration<IQuasarenServerSettings>
    {
        bool ACountersSend { get; set; }
    }
}

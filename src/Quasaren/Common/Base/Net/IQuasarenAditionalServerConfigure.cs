/*
 * Exposes a single read-write flag, ACountersSend, for additional server configuration.
 */
namespace Quasaren.Common.Base.Net;

public interface IQuasarenAditionalServerConfigure
{
    bool ACountersSend { get; set; }


}

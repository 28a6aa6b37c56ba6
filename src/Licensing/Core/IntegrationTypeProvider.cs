using Licensing.External.Interfaces.Configuration;
namespace Licensing.Core;
public class IntegrationTypeProvider : IIntegrationTypeProvider
{
    public IntegrationType GetIntegrationType()
    {
        // Fixed value; this build always reports the server integration.
        return IntegrationType.VmsServer;
    }
}

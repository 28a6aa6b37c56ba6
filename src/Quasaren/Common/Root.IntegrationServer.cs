using Quasaren.Common.Interfaces;

namespace Quasaren.Common
{
    public static partial class Root
    {
        public static IIntegrationServer IntegrationServer { get; set; }
    }
}

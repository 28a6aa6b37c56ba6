/*
 * Holds one process-wide configuration store, which is an EmptyStorage until another store is
 * assigned.
 */
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Interfaces;

namespace Quasaren.Vss
{
    public static class Configuration
    {
        public static IConfigurationStorage Storage { get; set; } = new EmptyStorage();
    }
}

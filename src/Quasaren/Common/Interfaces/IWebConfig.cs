/*
 * Web configuration entry: name, description, host address and a settable server path.
 */
using Quasaren.Common.Base;
namespace Quasaren.Common.Interfaces
{
    public interface IWebConfig
    {
        string Name { get; }
        string Description { get; }
        AddressIP HostIP { get; set; }
        string ServerPath { get; set; }
    }
}

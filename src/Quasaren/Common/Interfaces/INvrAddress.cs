/*
 * A web address that adds a separate data port.
 */
namespace Quasaren.Common.Interfaces
{
    public interface INvrAddress : IWebAddress
    {
        int PortData { get; set; }

    }
}

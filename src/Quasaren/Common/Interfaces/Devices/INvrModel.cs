/*
 * Exposes one settable string, NvrModel, and no other member.
 */
namespace Quasaren.Common.Interfaces.Devices
{
    public interface INvrModel
    {
        string NvrModel { get; set; }

    }
}

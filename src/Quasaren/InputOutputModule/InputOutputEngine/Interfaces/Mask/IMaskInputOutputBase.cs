/*
 * Defines the base mask contract, which exposes only a read-only integer Level.
 */
namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputOutputBase
    {
        int Level { get; }
    }
}

/*
 * Diagnostic hook: Init and Sample report success as a bool, and Info returns text.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IDiagControl
    {
        bool Init();

        bool Sample(object o);
        string Info { get; }

    }
}

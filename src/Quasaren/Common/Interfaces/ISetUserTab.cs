/*
 * One parameterless call, SetUserTab.
 */
namespace Quasaren.Common.Interfaces
{
    public interface ISetUserTab
    {
        void SetUserTab();
    }
}

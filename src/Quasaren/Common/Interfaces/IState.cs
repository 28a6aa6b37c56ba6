/*
 * One parameterless call, UpdateState.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IState
    {
        void UpdateState();
    }
}

/*
 * One parameterless call that sets an object's texts.
 */
namespace Quasaren.Common.Interfaces
{
    public interface ISetTexts
    {
        void SetTexts();
    }
}

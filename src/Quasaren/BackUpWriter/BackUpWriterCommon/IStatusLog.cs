/*
 * Declares a one-method sink that receives status text.
 */
namespace Quasaren.BackUpWriter.BackUpWriterCommon
{
    public interface IStatusLog
    {
        void AddText(string Text);
    }
}

/*
 * Progress shared with long tasks: a value, info and state text, and an Abort flag.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IProgress
    {
        double ProgressValue { get; set; } // обработано на 0..pb_maxValue

        string ProgressInfo { get; set; } // сообщение
        string ProgressState { get; set; }
        bool Abort { get; set; }
    }
}

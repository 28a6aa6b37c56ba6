/*
 * Adds a settable User string to IInput_SystemEvents.
 */
namespace Quasaren.Common.Interfaces.InputOutput.Common
{
    public interface IInput_UserLoggedOut : IInput_SystemEvents
    {
        string User { get; set; }
    }
}

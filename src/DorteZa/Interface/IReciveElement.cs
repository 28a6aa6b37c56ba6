using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DIO;
using Quasaren.Vss.Logs;

namespace DorteZa.Interface
{
    /// <summary>
    /// The end of a QuasarenDeviceSession that handles what arrives and what the program pushes out:
    /// ReciveElement on the server, QuasarenDevice on the client.
    /// </summary>
    public interface IReciveElement
    {
        /// <summary>
        /// Called on the session's listen thread for every command read.
        /// </summary>
        void NewMessage(Command.Command cmd);

        void SetUserName(Command.Command cmd);

        void SetUserPassword(Command.Command cmd);

        void SendEvent(CurrentLog log);

        void SendCountersUpdateList(object o);

        void SendPosUpdate();

        void SendPosTextUpdate(object o);

        void SendAnalyticsUpdate(object o);

        void SendThermalUpdate(object o);

        void SendActionCountersValueUpdate(object o);

        void SendIOStateChange(DIO io);
    }

    /// <summary>
    /// The server's end: it logs the client in, and the session sends events only once it is
    /// authorized.
    /// </summary>
    public interface IReciveElementServer : IReciveElement
    {
        bool IsAuthorized { get; }

        User User { get; }
    }
}

/*
 * Handles one playback client: it logs the client in, lets it choose a camera and a start time,
 * and serves recorded frames and day listings from that camera's reader over the bound
 * PlaybackSession. SetSession must run first, since every answer goes through _session.
 * NewConnection asks for a user name and a password. NewCommand counts each message and routes
 * answers to the login handling, where the User answer must come before the Password answer
 * because the password check uses the stored name. After login, camera selection creates the
 * reader, SetStartStamp positions it, and the frame methods read from it. Dispose and CreateReader
 * share one lock over the reader.
 */
using System;
using System.Collections.Generic;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command;
using System.Threading;
using Quasaren.Common.Base.Time;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Interface;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.AccountManager;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.FileSystem.Recorder;
using Command = Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command.Command;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_Engine.Common
{
    using Root = global::Quasaren.Common.Root;
    public partial class RecivePlayback : IRecivePlayback
    {
        /// <summary>
        /// The connection that every answer is sent through; SetSession replaces it, and the
        /// senders that check it do nothing while it is null.
        /// </summary>
        PlaybackSession _session;
        /// <summary>
        /// Set by a User answer or the Login setter and read by the password check; Login and
        /// UserName both expose this same field.
        /// </summary>
        string userName = "";
        string password = "";
        /// <summary>
        /// Fallback returned by the Reader property while no real reader exists, so reader calls
        /// made before a camera is selected or after Dispose reach it instead of a null.
        /// </summary>
        EmptyReader er = new EmptyReader();

        public void SetSession(PlaybackSession session)
        {
            // A session that is already bound is closed before the new one replaces it.
            if (_session!=null)
                _session.CloseSession();
            _session = session;
        }

        /// <summary>
        /// Incremented for every command and every raw data packet. Example: a User answer makes it
        /// 1 and a Password answer makes it 2; a fourth message that is an answer and arrives with
        /// no login sees 4 &gt; 3 and closes the session.
        /// </summary>
        long messageCounter = 0;

        bool logged = false;
        public bool IsLogged
        {
            get { return logged; }
            set { logged = value; }
        }

        public string Login
        {
            get { return userName; }
            set { userName = value; }
        }

        public string UserName
        {
            get { return userName; }
        }
        User user;
        public User User
        {
            get { return user; }
            private set { user = value; }
        }
        /// <summary>
        /// Non-null only after the credentials were accepted and the user's group allows playback;
        /// the other methods treat null as not logged in.
        /// </summary>
        CurrentLogin login;
        public void SetUserName(Command cmd)
        {
            if (cmd == null)
                return;
            if (cmd.Parameter != CommandParameters.User)
                return;
            // A value that is not a string gives a null name through the as cast.
            userName = cmd.ParameterValue as string;
        }

        public void SetUserPassword(Command cmd)
        {
            if (cmd == null)
                return;
            if (cmd.Parameter != CommandParameters.Password)
                return;
            // Without the root object no credential check is possible, so the password is not even
            // stored.
            if (Root.BaseQuasarenRoot == null)
                return;
            password = cmd.ParameterValue as string;
            // Checks against the stored user name, so the User answer must have been handled
            // first.
            if (Root.BaseQuasarenRoot.UserManager.CheckUserLogin(userName, password))
            {

                Login loginn = new Login(userName, password, false);
                user = Root.BaseQuasarenRoot.UserManager.GetUser(loginn);
                // Valid credentials are still refused when the user's group has playback turned
                // off, and the client gets the same No answer as for a wrong password.
                if (user.OwnerGroup.PlaybackActive == false)
                {
                    SendWrongLogin();
                    _session.CloseSession();
                    return;
                }
                // login and logged are set before the server is asked to count the session, so
                // they stay set even when the limit check below closes the session.
                login = new CurrentLogin(user);
                logged = true;
                if (Root.LogSystemObject != null)
                    Root.LogSystemObject.AddLogApplication(StaticTexts.text_remotePlay+" (" + this.userName + ")",Vss.Enums.Priority.Info, LogType.Login_PlaybackServer, this.login, null);
                // Answers go out in this order: login accepted, then whether AVI export is
                // allowed, and only then the session limit check.
                SendAcceptLogin();
                SendAccessToAviExport();
                // The server decides whether this logged-in session fits its limit; on refusal the
                // client gets LimitExceeded, and the thread waits 100 ms between that answer and
                // closing the session.
                if (!((PlaybackServer)Root.PlayBackServer).NotifyIsLogged(_session))
                {
                    SendLimitExceed();
                    System.Threading.Thread.Sleep(100);
                    _session.CloseSession();
                    return;
                }
                
            }
            else
            {
                SendWrongLogin();
                _session.CloseSession();
            }

        }

        /// <summary>
        /// Needs _session to be bound, because it does not check it for null.
        /// </summary>
        void SendLimitExceed()
        {
            Command quasarenComm = new Command();
            quasarenComm.CommandType = CommandType.Answer;
            quasarenComm.Parameter = CommandParameters.LimitExceeded;
            _session.SendCommand(quasarenComm);
        }

        public void SendWrongLogin()
        {
            if (_session == null)
                return;

            Command quasarenComm = new Command();
            quasarenComm.CommandType = CommandType.Answer;
            quasarenComm.Parameter = CommandParameters.Login;
            quasarenComm.ParameterValue = CommandValue.No;
            _session.SendCommand(quasarenComm);
        }

        public void SendErrorMessage(ErrorItems item)
        {
            if (_session == null)
                return;

            Command quasarenComm = new Command();
            quasarenComm.CommandType = CommandType.Answer;
            quasarenComm.Parameter = CommandParameters.Error;
            quasarenComm.ParameterValue = item;
            _session.SendCommand(quasarenComm);
        }

        public void SendMessage(string msg)
        {
            if (_session == null)
                return;

            Command quasarenComm = new Command();
            quasarenComm.CommandType = CommandType.Answer;
            quasarenComm.Parameter = CommandParameters.Message;
            quasarenComm.ParameterValue = msg;
            _session.SendCommand(quasarenComm);
        }

        public void SendAcceptLogin()
        {
            if (_session == null)
                return;
            Command quasarenComm = new Command();
            quasarenComm.CommandType = CommandType.Answer;
            quasarenComm.Parameter = CommandParameters.Login;
            quasarenComm.ParameterValue = CommandValue.Yes;
            _session.SendCommand(quasarenComm);
        }
		
        /// <summary>
        /// Tells the client whether the user's group allows export; User must already be set, which
        /// in this flow happens only after a successful password check.
        /// </summary>
        public void SendAccessToAviExport()
        {
	        if (_session == null)
                return;
            Command quasarenComm = Command.CreateAnswer(CommandParameters.AviGlobalExportAllowed, User.OwnerGroup.ExportActive);
            _session.SendCommand(quasarenComm);
        }

        void SendReadingModeResponse(Command cmd)
        {
            if (_session == null)
                return;
            _session.SendCommand(cmd);
        }

        /// <summary>
        /// The selected camera; set only after SetCameraPlayback passes all its checks, and
        /// returned by LiveStream and Recorder.
        /// </summary>
        ICamera quasarenCameraSelect;
        /// <summary>
        /// The selected camera seen as a recorder, or null when none is selected or it does not
        /// implement IRecorderInfo; CreateReader makes a reader only when this is non-null.
        /// </summary>
        IRecorderInfo Recorder
        {
            get
            {
                return quasarenCameraSelect as IRecorderInfo;
            }
        }
        IReader reader;
        /// <summary>
        /// Never null on read: falls back to the EmptyReader while no reader exists.
        /// </summary>
        IReader Reader
        {
            get
            {
                if (reader == null)
                    return er;
                return reader;
            }
            set { reader = value; }
        }
        public string SelectPath
        {
            get { return selectPath; }
        }
        string selectPath = "";

        /// <summary>
        /// Returns the new channel's reader without storing it, and the caller assigns it to
        /// reader. Errors when releasing the old reader are ignored. With no recorder selected, the
        /// old reader is still released and null is returned. After Dispose it returns the current
        /// field, which Dispose normally leaves null.
        /// </summary>
        private IReader CreateReader()
        {
            // Locked against Dispose so a reader is not created after the receiver has been
            // released; an existing reader is released and replaced for the selected camera.
            lock (this)
            {
                if (disposed)
                    return reader;
                if (reader != null)
                {
                    try { reader.Release(); } catch { }
                    reader = null;
                }
                if (Recorder != null)
                    return (Recorder as ICamera)?.CreatePlaybackChannel()?.Reader;
            }
            return reader;
        }

        /// <summary>
        /// Checks in this order: logged in, camera exists, Execute permission, camera online,
        /// camera authorised for the group. The first failure returns No, and all but the
        /// permission failure also send an error message.
        /// </summary>
        CommandValue SetCameraPlayback(string path)
        {
            if (login == null)
            {
                SendErrorMessage(ErrorItems.No_Camera_selected);
                return CommandValue.No;
            }
            ICamera nmc = Root.BaseQuasarenRoot.Devices.GetCameraByPath(path);
            if (nmc == null)
            {
                SendErrorMessage(ErrorItems.Camera_not_Exits);
                return CommandValue.No;
            }
            if (!login.User.OwnerGroup.AccessPermision(nmc.QuasarenId, AccessPermissionType.Execute))
                return CommandValue.No;

            // Cleared once the path is known to be a permitted camera, so a later offline or
            // unauthorised result leaves no path selected while the previous camera and reader
            // stay in place.
            selectPath = "";

            var devicesIdsList = login.User.OwnerGroup.DevicesSaver.Devices.GetEnumerator();

            if (nmc is IRecorderInfo && !(nmc as IRecorderInfo).IsOpen)
            {
                SendErrorMessage(ErrorItems.Camera_offline);
                return CommandValue.No;
            }
            if (login.User.OwnerGroup.IsAuthorizedCamera(nmc))
            {
                selectPath = path;
                quasarenCameraSelect = nmc;
                reader = CreateReader();
                // An exceeded connection limit is reported to the client, but the selection still
                // succeeds and returns Yes.
                if (reader != null && reader.IsLimitConnectionsExceeded)
                    SendLimitExceed();
                return CommandValue.Yes;
            }
            return CommandValue.No;
        }

        public DateTime LastSetStartStamp
        {
            get { return lastSetStartStamp; }
        }
        DateTime lastSetStartStamp = DateTime.MinValue;
        public ICamera LiveStream
        {
            get { return quasarenCameraSelect; }
        }

        /// <summary>
        /// Records the requested stamp even when positioning fails, then passes the date with its
        /// hour, minute and second to the reader; 14:05:30 gives Initialize(stamp, 14, 5, 30). The
        /// answer is Yes only when the reader reports that it is initialised.
        /// </summary>
        bool SetStartStamp(DateTime stamp)
        {
            if (quasarenCameraSelect == null)
            {
                SendErrorMessage(ErrorItems.No_Camera_selected);
                SendSetStartStamp(CommandValue.No);
                return false;
            }

            lastSetStartStamp = stamp;
            Reader.Initialize(stamp, stamp.Hour, stamp.Minute, stamp.Second);
            if (Reader.IsInitialize)
            {
                SendSetStartStamp(CommandValue.Yes);
                return true;
            }

            SendSetStartStamp(CommandValue.No);
            return false;

        }

        /// <summary>
        /// Returns null after sending an error when no camera is selected; otherwise returns the
        /// reader's dates trimmed to what the user's group may see.
        /// </summary>
        private List<DateTimeAndCount> GetDataAvaiableList()
        {
            if (quasarenCameraSelect == null)
            {
                SendErrorMessage(ErrorItems.No_Camera_selected);
                return null;
            }
            return RecordingsLimiter.TrimRecordingsByGroup(Reader.GetDatesAvaiableList(), user.OwnerGroup);
        }
        /// <summary>
        /// A MinValue stamp is refused with no message. Otherwise the day is filled from the
        /// reader, trimmed for the user's group, stamped with the requested date, and the result of
        /// sending it is returned.
        /// </summary>
        private bool SendDateDetail(DateTime stamp)
        {
            if (stamp == DateTime.MinValue)
                return false;

            if (quasarenCameraSelect == null)
            {
                SendErrorMessage(ErrorItems.No_Camera_selected);
                return false;
            }

            Day lo = new Day();
            Reader.FillDay(stamp, ref lo, false);
            RecordingsLimiter.TrimRecordingsByGroup(ref lo, User.OwnerGroup);
            lo.DayStamp = stamp;

            Command loCmd = new Command();
            loCmd.CommandType = CommandType.Answer;
            loCmd.Parameter = CommandParameters.QuasarenDayInfo;
            loCmd.ParameterValue = lo;
            return _session.SendCommand(loCmd);
        } 

        /// <summary>
        /// Before login only User and Password answers are acted on; after login every answer is
        /// ignored, and false is returned in every case.
        /// </summary>
        private bool NewPlaybackAnswer(Command com)
        {
            if (this.login == null)
            {
                if (messageCounter > 3) // permit to exchange basic command for login
                    _session.CloseSession();
                switch (com.Parameter)
                {
                    case CommandParameters.User:
                        SetUserName(com);
                        break;
                    case CommandParameters.Password:
                        SetUserPassword(com);
                        break;
                }
                return false;
            }
            return false;
        }


        /// <summary>
        /// Counts every command before dispatch, which the login limit in NewPlaybackAnswer relies
        /// on; command types other than Question and Answer return false.
        /// </summary>
        public bool NewCommand(Command cmd)
        {
            this.messageCounter++;
            switch (cmd.CommandType)
            {
                case CommandType.Question:
                    return NewPlaybackQuestion(cmd);

                case CommandType.Answer:
                    return NewPlaybackAnswer(cmd);
            }
            return false;
        }

        /// <summary>
        /// Raw data only advances the message counter; it returns false whether or not the client
        /// is logged in.
        /// </summary>
        public bool NewSourceData(byte[] data)
        {
            this.messageCounter++;
            if (this.login == null)
                return false;
            return false;
        }

        /// <summary>
        /// Sends two questions, User and then Password, by changing and resending the same Command
        /// object.
        /// </summary>
        public bool NewConnection()
        {
            Command com = new Command();
            com.CommandType = CommandType.Question;
            com.Parameter = CommandParameters.User;
            this._session.SendCommand(com);
            com.Parameter = CommandParameters.Password;
            this._session.SendCommand(com);
            return false;
        }
        /// <summary>
        /// Answers a camera selection with the given value; this sender and the next two return
        /// false whatever SendCommand reports.
        /// </summary>
        public bool SendSetCamera(CommandValue val)
        {
            Command com = new Command();
            com.CommandType = CommandType.Answer;
            com.Parameter = CommandParameters.Path;
            com.ParameterValue = val;
            _session.SendCommand(com);

            return false;

        }
        public bool SendSetStartStamp(CommandValue val)
        {
            Command com = new Command();
            com.CommandType = CommandType.Answer;
            com.Parameter = CommandParameters.StartStamp;
            com.ParameterValue = val;
            _session.SendCommand(com);
            return false;
        }
        public bool SendAvailableDates(List<DateTimeAndCount> lista)
        {
            Command com = new Command();
            com.CommandType = CommandType.Answer;
            com.Parameter = CommandParameters.DataAvaiableList;
            com.ParameterValue = lista;
            _session.SendCommand(com);
            return false;
        }


        bool disposed = false;
        /// <summary>
        /// Marks the receiver disposed under the same lock as CreateReader and releases the reader.
        /// A failing Release is swallowed and leaves the field set. Always returns true.
        /// </summary>
        public bool Dispose()
        {
            lock (this)
            {
                disposed = true;
                if (reader != null)
                {
                    try
                    {
                        reader.Release();
                        reader = null;
                    }
                    catch { }
                }
            }
            return true;
        }

        #region Іmplementing serT_Interfaces
        /// <summary>
        /// Uses DateTime.MinValue as the time bound.
        /// </summary>
        public byte[] GetNetworkNextFullFrame()
        {
            return GetNetworkNextFullFrame(DateTime.MinValue);

        }

        /// <summary>
        /// Unlike the previous-frame and next-frame readers, this method does not catch exceptions
        /// from the reader.
        /// </summary>
        public byte[] GetNetworkNextFullFrame(DateTime timeMin)
        {

            IDataItem item = Reader.GetNextFullVideo(timeMin);
            if(item!=null)
            {
                return MakeNetworkFrame(item);
            }
            return null;
        }
        public byte[] GetNetworkNextFrame()
        {
            return GetNetworkNextFrame(DateTime.MinValue);
        }

        /// <summary>
        /// Uses DateTime.MaxValue as the upper bound when stepping back to the previous full frame.
        /// </summary>
        public byte[] GetNetworkPrevFrame()
        {

            return GetNetworkPrevFrame(DateTime.MaxValue);
            
            
        }

        /// <summary>
        /// Any exception from the reader or from framing gives null, the same result as having no
        /// frame.
        /// </summary>
        public byte[] GetNetworkNextFrame(DateTime timeMin)
        {
            try
            {

                IDataItem item = Reader.GetNextFrame(timeMin);
                return MakeNetworkFrame(item);
            }
            catch(Exception)
            {

            }

            return null;
        }

        public byte[] GetNetworkPrevFrame(DateTime timeMax)
        {

            try
            {

                IDataItem item = Reader.GetPrevFullFrame(timeMax);
                return MakeNetworkFrame(item);
            }
            catch (Exception)
            {

            }

            return null;
        }

        /// <summary>
        /// Appends the item's timestamp ticks as 8 bytes at the end of its buffer: a 1000-byte
        /// frame becomes 1008 bytes, with the ticks in bytes 1000 to 1007. Array.Resize allocates a
        /// new array, so item.Buff keeps its length. Returns null for a null item or a null buffer.
        /// </summary>
        private byte[] MakeNetworkFrame(IDataItem item)
        {
            if (item != null)
            {
                byte[] dataframe = item.Buff;
                if (dataframe != null)
                {
                    /// time stamp
                    byte[] timeBytes = Serialize.RawSerialize(item.DataTimeStamp.Ticks);
                    int length = dataframe.Length;
                    System.Array.Resize(ref dataframe, length + 8);
                    System.Array.Copy(timeBytes, 0, dataframe, length, 8);
                    /// end
                    return dataframe;
                }
            }

            return null;
        }
        #endregion
    }
}

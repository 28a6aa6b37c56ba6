/*
 * Runs the client side of a playback link: it opens a TCP session to a playback server, answers
 * its login prompts, selects a camera path and pulls recorded frames into a local NBuffer3 that
 * callers read. The constructor connects at once (in the background, or blocking until login when
 * exporting to AVI). Server messages arrive on the session's thread through
 * IRecivePlayback.NewCommand and NewSourceData, which set shared flags and fill the buffer. Caller
 * threads send requests and either poll those flags (SendCommandSynchro) or poll the buffer (the
 * Get*Frame methods). Initialize must complete a camera-set and an acknowledged time-set before
 * the forward fill and read methods return frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Interface;
using Quasaren.Common.Crypt;
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Base.Time;
using Seldelor.Utilities.Date;

using Version = System.Version;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using System.Threading.Tasks;
using Quasaren.Common.Base.Recorder;
using Quasaren.NBuffer2;
using Quasaren.Common.Net;
using Quasaren.Common.Playback;
using Quasaren.Vss.Enums;


namespace Quasaren.Net.PlaybackServer.PlayBackClient
{
    public partial class PlaybackClient : IRecivePlayback, IStreamReader, IReader, IPlaybackReader
    {
        // Fields...
        IVirtualCamera cam;
    
        /// <summary>
        /// Replaced whenever a RecordInfo reply arrives in NewCommand; SendCommandGetRecordInfo
        /// only requests it.
        /// </summary>
        RecordInfo recordInfo = null;
        /// <summary>
        /// Null until Connect succeeds, and set back to null after a NoRecords error; IsConnected
        /// and most senders check it first.
        /// </summary>
        public PlaybackSession session = null;
        public DateTime recordStart;
        public DateTime recordStop;
        /// <summary>
        /// Set only by the NoRecords error reply; Info then reports the no-records text unless a
        /// server message is present.
        /// </summary>
        bool noRecords = false;
        /// <summary>
        /// Set when the server accepts a CameraSet; once true, Initialize skips the camera-set
        /// handshake.
        /// </summary>
        bool bCameraReady = false;
        bool useTrace = false;
        /// <summary>
        /// While true, Connect returns early, SendCommandSynchro fails and the fetch methods return
        /// null. NoRecords, Release and Dispose set it; only Initialize clears it.
        /// </summary>
        bool endOfData = false;
        /// <summary>
        /// Count of frames requested but not yet received: raised when a frame request is sent,
        /// lowered once per incoming frame in NewSourceData, and used to cap further requests.
        /// </summary>
        int framesToDownload = 0;
        /// <summary>
        /// Set by an accepted TimeSet reply; Initialize copies it into isInitialize after the
        /// time-set wait.
        /// </summary>
        bool bTimeSetOk = false;
        bool aviExport = false;
        bool accessDenied = false;
        string password = "pass";
        string login = "root";
        private string path = "";
        NBuffer3 buffer = new NBuffer3();
        int nothing = 0;
        int minimalFramesCount = 90;
        /// <summary>
        /// Cached reply to GetDatesAvailableInfo; stays null until the first reply arrives.
        /// </summary>
        protected List<DateTimeAndCount> availableDatesList = null;
        Day day = new Day();
        bool isLoggedIn = false;
        AddressIP address = new AddressIP("127.0.0.1");
        ConnectionType connectionType = ConnectionType.QuasarenServer;
        int port = 3333;
        /// <summary>
        /// Time of the last device-connection check in KeepAlive, which repeats the check at most
        /// every 2 seconds.
        /// </summary>
        DateTime timeIsConected = DateTime.Now;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first dates request always goes out; after a reply,
        /// further requests are suppressed for one hour.
        /// </summary>
        private DateTime timeAvailableDatesUpdate;
        /// <summary>
        /// Current fetch direction; it changes only through the IsForward setter, which drains and
        /// clears the buffer.
        /// </summary>
        private bool isForward = false;
        private DateTime timeLastGet;
        /// <summary>
        /// Set by the full-frame getters to the requested bound, or to DateTime.MinValue when the
        /// returned frame is newer than that bound.
        /// </summary>
        private DateTime timeLastGetReq;
        private bool overwriteReading = false;
        private System.Version serverVersion;
        private string text_WaitingForDateDetail = "Waiting for date detail.";
        /// <summary>
        /// Date most recently passed to FillDay. It stamps a Day reply that comes back without a
        /// stamp, and it is re-requested whenever the dates list refreshes.
        /// </summary>
        private DateTime LastFillDay = DateTime.MinValue;
        /// <summary>
        /// Chooses in FillBufferBack between a single full previous frame request and a FramesBack
        /// request; the ServerVersion setter sets it.
        /// </summary>
        private bool isSupportedOneFullFramePrev = false; // Need to be upgraded server Version = "1.26.9"
        /// <summary>
        /// True only after Initialize got an accepted TimeSet reply; FillBufferForward and
        /// FillBufferForwardFull refuse to fetch while it is false.
        /// </summary>
        bool isInitialize = false;
        bool endVideoStream = false;
        /// <summary>
        /// Each of these handshake flags is passed by ref to SendCommandSynchro, which clears it
        /// and then polls until NewCommand sets it on the matching reply.
        /// </summary>
        bool datesAvailableSent = false;
        bool cameraSetSent = false;
        bool dateDetailSent = false;
        bool frameSent = false;
        /// <summary>
        /// Set by an accepted LoginStatus reply and cleared by each new Connect, so the login waits
        /// track only the current session.
        /// </summary>
        bool logged = false;
        bool aviExportCheck = false;
        bool startTimeSet = false;
        /// <summary>
        /// While true, all frame requests are refused; an accepted TimeSet clears it.
        /// </summary>
        bool blockedGetingNewFrames = false;
        string text_Disconnected = "Disconnect";
        /// <summary>
        /// Buffer fill text, rewritten after each incoming frame.
        /// </summary>
        string info = "";
        /// <summary>
        /// Last Message text from the server; Info returns it before any other status, and
        /// Initialize clears it.
        /// </summary>
        string message = "";


        // Properties...
        public int FramesToDownload
        {
            get { return framesToDownload; }
            set { framesToDownload = value; }
        }
        public bool AviExport
        {
            get
            {
                return aviExport;
            }
            set
            {
                aviExport = value;
            }
        }
        public bool AccessDenied
        {
            get
            {
                return accessDenied;
            }
            set
            {
                accessDenied = value;
            }
        }
        /// <summary>
        /// Playback speed factor; it defaults to 1.
        /// </summary>
        public double ReadingSpeed { get; set; } = 1;
        public ReaderState State { get; }
        public DateTime RecordFrom { get; } = DateTime.MinValue;
        public DateTime RecordTo { get; } = DateTime.MaxValue;

        /// <summary>
        /// When exporting to AVI, the constructor blocks in Connect(true) until login and camera
        /// selection finish (about 5 seconds each at most). Otherwise it returns at once and
        /// connects on a pool thread, so callers must not assume a session exists yet.
        /// </summary>
        public PlaybackClient(AddressIP address, int port, string path, string log, string pass, IVirtualCamera camParent, bool aviExport)
        {
            this.Address = address;
            this.port = port;
            this.path = path;
            this.login = log;
            this.password = pass;
            this.cam = camParent;
            this.AviExport = aviExport;
            if (!aviExport)
            {
                AsyncConnect();
            }
            else
            {
                Connect(true);
            }
        }
        /// <summary>
        /// Only the NoRecords error handler sets this, through the protected setter.
        /// </summary>
        public bool NoRecords
        {
            get
            {
                return noRecords;
            }
            protected set
            {
                noRecords = value;
            }
        }
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
        public string Login
        {
            get
            {
                return login;
            }
            set
            {
                login = value;
            }
        }
        /// <summary>
        /// This client keeps no start stamp, so this is always DateTime.MinValue.
        /// </summary>
        public DateTime LastSetStartStamp => DateTime.MinValue;

        public string SelectPath => "";

        /// <summary>
        /// Number of frames currently held in the local buffer; the fill logic compares it with
        /// fixed thresholds.
        /// </summary>
        public int BufferCount
        {
            get
            {
                return buffer.BufferCount;
            }
        }
        public NBuffer3 Buffer
        {
            get
            {
                return buffer;
            }
        }
        public int DelayFrame
        {
            get
            {
                return buffer.DelayFrame;
            }
            set
            {
                buffer.DelayFrame = value;
            }
        }
        /// <summary>
        /// Reports a fixed value of 100 rather than measuring the buffer.
        /// </summary>
        public int BufferLoad => 100;
        public RecordInfo RecordInfo
        {
            get
            {
                return recordInfo;
            }
            set
            {
                recordInfo = value;
            }
        }
        public Day Day
        {
            get
            {
                return day;
            }
            set
            {
                day = value;
            }
        }

        /// <summary>
        /// Passes straight through to the buffer's shared item stamp.
        /// </summary>
        public DateTime GetSharedItemStamp()
        {
            return buffer.GetSharedItemStamp();
        }

        /// <summary>
        /// A session counts as connected only while it exists and the session does not report
        /// itself dead.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (session == null)
                    return false;
                else if (session.IsDead)
                    return false;
                else
                    return true;
            }
        }
        public bool IsLoggedIn
        {
            get
            {
                return isLoggedIn;
            }
            set
            {
                isLoggedIn = value;
            }
        }
        public AddressIP Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }
        public ConnectionType ConnectionType
        {
            get
            {
                return connectionType;
            }
            set
            {
                connectionType = value;
            }
        }
        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }
        public string Path
        {
            get
            {
                return path;
            }
            set 
            {
                path = value;
            }
        }
        public string WWWSetupPath
        {   
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set 
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
       

        /// <summary>
        /// Connect(false) runs on the thread pool without being awaited; Connect swallows its own
        /// exceptions, so a failure shows up only as IsConnected being false.
        /// </summary>
        private void AsyncConnect()
        {
            Task.Run(()=>
            {
                Connect(false);
            });
        }

        /// <summary>
        /// Opens a new session unless data has ended or a live session exists. The lock(this) stops
        /// the background connect, Initialize and Release from building or closing sessions at the
        /// same time. Every exception, including a refused TCP connection, is swallowed, so callers
        /// must check IsConnected afterwards.
        /// </summary>
        public void Connect(bool waitToLogged=false)
        {
            try
            {
                lock(this)
                {
                    if (endOfData)
                        return ;
                    if (session != null)
                        if (!session.IsDead)
                            return ;

                    // A dead session is closed before it is replaced, so its socket is not left
                    // open.
                    session?.CloseSession();
                    address = new AddressIP(address.GetAddress());
                    // Cleared so that the login waits below and MakeSureIsLogged wait for the new
                    // session's own LoginStatus reply.
                    logged = false;
                    this.IsLimitConnectionsExceeded = false;
                    // No connection is attempted while the camera's device reports itself offline.
                    // The cast assumes the device implements IVssDeviceIP; if it does not, the
                    // cast throws and the outer catch swallows the exception.
                    if (!((IVssDeviceIP)this.cam.Device).IsConnected)
                    {
                        return ;
                    }
                    // The TcpClient constructor connects synchronously and throws on failure,
                    // which ends Connect through the catch.
                    TcpClient client = new TcpClient(address.GetAddress(), port);
                    // The session reports back to this object, so the server's Login and Password
                    // prompts are answered from NewCommand on the session's thread.
                    session = new PlaybackSession(client, this, SerializationMethod.JSON);
                    if(waitToLogged)
                    {
                        // Polls every 100 ms for up to 5 seconds until NewCommand sets logged.
                        DateTime time = DateTime.Now;
                        while (!logged)
                        {
                            if(DateTimeExtension.IsTimeout(time,5000))
                            {
                                break;
                            }
                            System.Threading.Thread.Sleep(100);
                        }
                        if(logged)
                        {
                            // In AVI export mode, NewCommand does not send CameraSet after login,
                            // so the camera is selected here and the method waits up to 5 seconds
                            // for the reply.
                            SendCommandSynchro(CommandParameters.CameraSet, CommandType.Notify, path, ref cameraSetSent, 5000);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }            
        }

        public List<DateTimeAndCount> AvailableDatesList
        {
            get
            {
                return availableDatesList;
            }
            set
            {
                availableDatesList = value;
            }
        }
        /// <summary>
        /// Dispatches every command the server sends. Notify commands are prompts this client
        /// answers; Request commands carry replies that update fields or set the flags other
        /// threads are polling. It always returns true, whatever the command.
        /// </summary>
        bool IRecivePlayback.NewCommand(Command cmd)
        {
            switch (cmd.CommandType)
            {
                case CommandType.Notify:
                    switch (cmd.Parameter)
                    {
                        // The server prompts for credentials one at a time, and each prompt is
                        // answered with the matching request.
                        case CommandParameters.Login:
                            SendCommandLogin();
                            return true;
                        case CommandParameters.Password:
                            SendCommandPassword();
                            return true;
                    }
                    return true;
                case CommandType.Request:
                    switch (cmd.Parameter)
                    {
                        case CommandParameters.LoginStatus:
                            // An Accitive status marks the client logged in, sends time-zone
                            // awareness and, outside AVI export, selects the camera without
                            // waiting. Pasive marks access as denied. A null or unparsable value
                            // changes nothing, so login waits simply time out.
                            CommandValue? notify = ConverToCommandValue(cmd.ParameterValue);
                            if (notify == CommandValue.Accitive)
                            {
                                logged = true;
                                this.SendTimeZoneAware();
                                if (!this.AviExport)
                                {
                                    Command command = new Command();
                                    command.CommandType = CommandType.Notify;
                                    command.Parameter = CommandParameters.CameraSet;
                                    command.ParameterValue = path;
                                    session.SendCommand(command);
                                }
                            }
                            else if (notify == CommandValue.Pasive)
                            {
                                AccessDenied = true;
                            }
                            break;
                        case CommandParameters.GetDatesAvailableInfo:

                            // The as cast leaves the list null if the value is not a
                            // List<DateTimeAndCount>. In that case neither the update time nor the
                            // flag changes.
                            this.ConvertJSONObject<List<DateTimeAndCount>>(cmd);
                            AvailableDatesList = cmd.ParameterValue as List<DateTimeAndCount>;
                            if (AvailableDatesList != null)
                            {
                                // Starts the one-hour suppression window in
                                // SendCommandGetAvailableDates.
                                timeAvailableDatesUpdate = DateTime.Now;
                                this.datesAvailableSent = true;
                                if (!this.AviExport)
                                {
                                    // After the dates list refreshes, the detail of the last day
                                    // passed to FillDay is requested again. Its reply arrives
                                    // later as a DateDetail command and replaces Day.
                                    if(this.LastFillDay != DateTime.MinValue)
                                    {
                                        Command command = new Command();
                                        command.Parameter = CommandParameters.DateDetail;
                                        command.CommandType = CommandType.Notify;
                                        command.ParameterValue = this.LastFillDay;
                                        session.SendCommand(command);
                                    }
                                }
                            }
                            break;
                        case CommandParameters.RecordInfo:

                            this.ConvertJSONObject<RecordInfo>(cmd);
                            // A direct cast, unlike the as casts used elsewhere: a null value is
                            // stored as null, but a value of another type throws out of
                            // NewCommand.
                            recordInfo = (RecordInfo)cmd.ParameterValue;

                            break;

                        case CommandParameters.DateDetail:

                            this.ConvertJSONObject<Day>(cmd);

                            var dayOfInfo = (Day)cmd.ParameterValue;
                            // When the server's Day has no stamp, it takes the date FillDay asked
                            // for, so callers always see which day the hours belong to.
                            if (dayOfInfo != null && dayOfInfo.DayStamp == DateTime.MinValue)
                                dayOfInfo.DayStamp = this.LastFillDay;
                            day = dayOfInfo;
                            // Releases the SendCommandSynchro wait in FillDay.
                            dateDetailSent = true;
                            break;
                        case CommandParameters.CameraSet:
                            // The flag is set whatever the answer, so a waiting SendCommandSynchro
                            // returns true even when the server rejects the path. Only an Accitive
                            // value marks the camera ready and asks for the dates list.
                            this.cameraSetSent = true;
                            notify = ConverToCommandValue(cmd.ParameterValue);
                            if (notify == CommandValue.Accitive)
                            {
                                bCameraReady = true;
                                if (!this.AviExport)
                                {
                                    SendCommandGetAvailableDates();
                                }

                            }
                            break;
                        // An accepted time jump empties the buffer of frames from the old position
                        // and unblocks frame requests. startTimeSet is set either way so
                        // Initialize stops waiting, and Initialize then reads bTimeSetOk to learn
                        // whether the jump succeeded.
                        case CommandParameters.TimeSet:
                            notify = ConverToCommandValue(cmd.ParameterValue);
                            if (notify == CommandValue.Accitive)
                            {
                                buffer.ClearAll();
                                bTimeSetOk = true;
                                blockedGetingNewFrames = false;
                            }
                            this.startTimeSet = true;

                            break;
                        case CommandParameters.Message:
                            var msg = cmd.ParameterValue;
                            if (msg != null)
                            {
                                this.message = msg.ToString();
                            }
                            break;
                        // The flag makes MakeSureIsLogged fail at once and is cleared by the next
                        // Connect or Initialize; the session is closed without blocking the
                        // receiving thread.
                        case CommandParameters.LimitConnectionsExceeded:
                            this.IsLimitConnectionsExceeded = true;
                            session.AsyncCloseSession();
                            break;
                        case CommandParameters.Error:
                            // Only NoRecords is handled; other error values are ignored. It ends
                            // data, so Connect and the fetch methods refuse until Initialize runs
                            // again, and it drops the session, so IsConnected becomes false.
                            if (cmd.ParameterValue is ErrorItems error)
                            {
                                switch (error)
                                {
                                    case ErrorItems.NoRecords:
                                        NoRecords = true;
                                        this.isInitialize = false;
                                        this.info = "";
                                        endOfData = true;
                                        try
                                        {
                                            this.session.CloseSession();
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        this.session = null;
                                        break;
                                }
                            }
                            break;
                        case CommandParameters.StreamAvailable:
                            // A false value means the stream is unavailable and access is denied;
                            // a true or non-boolean value clears the denial.
                            if (cmd.ParameterValue is bool)
                                this.AccessDenied = !(bool)cmd.ParameterValue;
                            else
                                this.AccessDenied = false;
                            break;
                        case CommandParameters.TimeZoneAware:
                            // The server's time-zone flag is passed to the session, if one still
                            // exists.
                            if (cmd.ParameterValue is bool dst)
                                this.session?.SetTimeZoneAware(dst);
                            break;
                    }
                    return true;
            }
            return true;
        }

        /// <summary>
        /// Accepts either a boxed enum, which is cast directly, or any value whose text parses as
        /// an integer; for example the string "1" becomes (CommandValue)1. Null input or any
        /// conversion failure returns null, which matches neither Accitive nor Pasive.
        /// </summary>
        private CommandValue? ConverToCommandValue(object obj)
        {
            if (obj != null)
            {
                try
                {
                    if (obj is Enum)
                        return (CommandValue)obj;
                    else
                        return (CommandValue)int.Parse(obj.ToString());
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Handles one binary frame from the server. The outstanding count drops first, even when
        /// the frame fails to parse. A null frame, or one with null or empty data, sets
        /// endVideoStream. The frame is then stamped and buffered.
        /// </summary>
        bool IRecivePlayback.NewSourceData(byte[] data)
        {
            framesToDownload--;
            DataFrame tempDataFrame = DataFrame.FromBinary(data);
            long stamp = 0;
            if (tempDataFrame != null)
            {
                if (tempDataFrame.data == null)
                {
                    endVideoStream = true;

                }
                else
                {
                    if (tempDataFrame.data.Length == 0)
                        endVideoStream = true;
                }
            }
            else
            {
                endVideoStream = true;
            }
            // The last 8 bytes of the raw message are read as a long and decoded with
            // DateTime.FromBinary; for a 20-byte message that is bytes 12 to 19. A message of 8
            // bytes or fewer leaves the stamp at 0, which decodes to DateTime.MinValue.
            if (data != null && data.Length > 8)
            {
                byte[] DateTimebytes = new byte[8];
                for (int I = 0; I < 8; I++)
                {
                    DateTimebytes[I] = (byte)data.GetValue((data.Length) + I - 8);
                }
                stamp = (long)Quasaren.Common.Serialize.BytesToType(DateTimebytes, stamp.GetType());
            }
            if (tempDataFrame != null)
            {
                tempDataFrame.DataTimeStamp = DateTime.FromBinary(stamp);
                buffer.AddFrame(tempDataFrame);
            }

            // The text reads as a percent only because the buffer is treated as holding about 100
            // frames, the same scale GetBufferFill uses.
            info = buffer.BufferCount.ToString() + " %";
            return true;
        }
        /// <summary>
        /// Lets the session attach itself, replacing whatever session reference was held before.
        /// </summary>
        void IRecivePlayback.SetSession(PlaybackSession session)
        {
            this.session = session;
        }
        bool IRecivePlayback.NewConnection()
        {
            return true;
        }




        /// <summary>
        /// The password is sent through N_MD5.EncodePassword rather than as stored. Like the other
        /// senders called from NewCommand, it assumes session is not null.
        /// </summary>
        public void SendCommandPassword()
        {
            Command command = new Command();
            command.Parameter = CommandParameters.Password;
            command.CommandType = CommandType.Request;
            command.ParameterValue = N_MD5.EncodePassword(password);
            session.SendCommand(command);
        }
        public void SendCommandLogin()
        {
            Command command = new Command();
            command.Parameter = CommandParameters.Login;
            command.CommandType = CommandType.Request;
            command.ParameterValue = login;
            session.SendCommand(command);
        }

        /// <summary>
        /// Sent right after a successful login, before any camera or time command.
        /// </summary>
        private void SendTimeZoneAware()
        {
            Command command = new Command();
            command.Parameter = CommandParameters.TimeZoneAware;
            command.CommandType = CommandType.Notify;
            command.ParameterValue = true;
            session.SendCommand(command);
        }

        /// <summary>
        /// Sends one command and waits until the reply handler sets the flag passed by ref, polling
        /// every 20 ms; with timeMili 5000 that is about 250 checks. It returns true only if the
        /// flag was set in time. With no session it sets the flag and returns false. A dead
        /// session, ended data or no login also return false, but leave the flag untouched.
        /// </summary>
        public bool SendCommandSynchro(CommandParameters param, CommandType type, object commandValue, ref bool semaphore, int timeMili)
        {
            if (session == null)
            {
                semaphore = true;
                return false;
            }
            else if (session.IsDead)
            {
                return false;
            }
            else if (endOfData)
            {
                return false;
            }
            else if (!this.IsLogged)
                return false;
            // The flag is cleared before sending, so a reply that arrives between the send and the
            // first check is not lost.
            semaphore = false;
            Command command = new Command();
            command.Parameter = param;
            command.CommandType = type;
            command.ParameterValue = commandValue;
            // If the session refuses the command, no wait happens and the call reports failure.
            bool status = session.SendCommand(command);
            if (!status)
                return false;
            var timeStart = DateTime.Now;
            while (semaphore == false)
            {
                if ((DateTime.Now - timeStart).TotalMilliseconds > timeMili)
                {
                    break;
                }
                System.Threading.Thread.Sleep(20);
            }
            if (semaphore == false)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Sent only while IsConnected holds, so calling it after a disconnect does nothing.
        /// </summary>
        public void SendCommandClose()
        {
            if (!IsConnected)
                return ;

            Command command = new Command();
            command.Parameter = CommandParameters.Close;
            command.CommandType = CommandType.Notify;
            session.SendCommand(command);
        }
        /// <summary>
        /// Fire and forget: clearing startTimeSet lets a later poll tell when the server's TimeSet
        /// reply has arrived.
        /// </summary>
        public void SendCommandSetTime(DateTime timeStamp)
        {
            if (this.MakeSureIsLogged() == false)
                return;
            Command command = new Command();
            command.Parameter = CommandParameters.TimeSet;
            command.CommandType = CommandType.Notify;
            command.ParameterValue = timeStamp;
            this.startTimeSet = false;
            session.SendCommand(command);
        }
        /// <summary>
        /// Setting IsForward may block while it drains the buffer on a direction change. Requests
        /// stop while more than 10 frames are outstanding or while frame requests are blocked.
        /// </summary>
        public void SendCommandGetFullNextFrame(DateTime timeMin)
        {
            if (this.MakeSureIsLogged() == false)
                return;
            IsForward = true;
            if (this.FramesToDownload > 10)
            {
                return ;
            }
            if (blockedGetingNewFrames)
                return ;
            this.FramesToDownload++;
            Command command = new Command();
            command.Parameter = CommandParameters.GetFullNextFrame;
            command.CommandType = CommandType.Notify;
            command.ParameterValue = timeMin;
            session.SendCommand(command);

        }
        /// <summary>
        /// The same cap and block checks as the next-frame request apply. The direction is not
        /// changed here; FillBufferBack does that.
        /// </summary>
        public void SendCommandGetFullPrevFrame(DateTime timeMax)
        {
            if (this.MakeSureIsLogged() == false)
                return;

            if (this.FramesToDownload > 10)
            {
                return;
            }
            if (blockedGetingNewFrames)
                return;
            this.FramesToDownload++;
            Command command = new Command();
            command.Parameter = CommandParameters.GetFullPrevFrame;
            command.CommandType = CommandType.Notify;
            command.ParameterValue = timeMax;
            session.SendCommand(command);
        }
        /// <summary>
        /// Sent only if the last reply is more than an hour old. The reply updates
        /// AvailableDatesList asynchronously in NewCommand.
        /// </summary>
        public void SendCommandGetAvailableDates()
        {
            if (this.MakeSureIsLogged() == false)
                return;
            if (this.timeAvailableDatesUpdate.AddHours(1) > DateTime.Now)
                return;
            Command command = new Command();
            command.Parameter = CommandParameters.GetDatesAvailableInfo;
            command.CommandType = CommandType.Notify;
            command.ParameterValue = null;
            session.SendCommand(command);
        }
        /// <summary>
        /// Pings only after login, since the server would not accept commands before then.
        /// </summary>
        public void SendCommandPing()
        {
            if (session == null)
                return;

            if (IsLogged == true)
            {
                Command command = new Command();
                command.Parameter = CommandParameters.Ping;
                command.CommandType = CommandType.Notify;
                command.ParameterValue = null;
                session.SendCommand(command);
            }
        }
        /// <summary>
        /// Meant to be called periodically. It pings once nothing has been sent for 10 seconds, and
        /// every 2 seconds it closes the session without blocking if the camera's device has gone
        /// offline.
        /// </summary>
        public void KeepAlive()
        {
            if (session != null)
            {
                if (!session.IsDead)
                {
                    if (session.LastSendFrameStamp.AddSeconds(10) < DateTime.Now)
                    {
                        this.SendCommandPing();
                    }
                    if(this.timeIsConected.AddSeconds(2) < DateTime.Now)
                    {
                        this.timeIsConected = DateTime.Now;
                        if (!((IVssDeviceIP)this.cam.Device).IsConnected)
                        {
                            session.AsyncCloseSession();
                        }                        
                    }
                }
            }
        }

        /// <summary>
        /// Fire and forget: the reply replaces recordInfo in NewCommand.
        /// </summary>
        public void SendCommandGetRecordInfo()
        {
            if (session == null)
                return;

            if (IsLogged == true)
            {
                Command command = new Command();
                command.Parameter = CommandParameters.RecordInfo;
                command.CommandType = CommandType.Notify;
                command.ParameterValue = null;
                session.SendCommand(command);
            }
        }

        /// <summary>
        /// Refused while more frames are outstanding than this request asks for. For example, a
        /// request for 10 with 11 outstanding is refused, while one with 10 outstanding goes
        /// through and raises the count to 20. The count rises only if the session accepts the
        /// command.
        /// </summary>
        private bool SendCommandGetFramesForward(int count)
        {
            if (session == null)
            {
                return false;
            }
            if (this.FramesToDownload > count)
            {
                return false;
            }
            if (blockedGetingNewFrames)
                return false;
            if (IsLogged == true)
            {
                Command command = new Command();
                command.Parameter = CommandParameters.FramesForward;
                command.CommandType = CommandType.Notify;
                command.ParameterValue = count;
                if (session.SendCommand(command))
                {
                    FramesToDownload += count;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// The same gate as the forward request, but this one returns true only when the command
        /// was actually sent.
        /// </summary>
        private bool SendCommandGetFramesBack(int count)
        {

            if (session == null)
            {
                return false;
            }
            if (this.FramesToDownload > count)
            {
                return false;
            }

            if (blockedGetingNewFrames)
                return false;
            if (IsLogged == true)
            {
                Command command = new Command();
                command.Parameter = CommandParameters.FramesBack;
                command.CommandType = CommandType.Notify;
                command.ParameterValue = count;
                if (session.SendCommand(command))
                {
                    FramesToDownload += count;
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// The local OverwriteReading value is kept even when this returns false because no login
        /// exists yet.
        /// </summary>
        private bool SendCommandSetReadingMode(bool overwrite)
        {
            if (session == null)
            {
                return false;
            }
            if (IsLogged == true)
            {
                Command command = new Command();
                command.Parameter = CommandParameters.Overwrite;
                command.CommandType = CommandType.Notify;
                command.ParameterValue = overwrite;
                session.SendCommand(command);
                return true;
            }

            return false;
        }

        public int GetPrevFrame(ref IDataItem item)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public int GetPrevFullFrame(ref IDataItem item)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Using DateTime.MaxValue as the bound means the 5-second filter in
        /// GetPrevFullFrame(DateTime) never rejects a frame.
        /// </summary>
        public DataFrame GetPrevFullFrame()
        {
            return GetPrevFullFrame(DateTime.MaxValue);
        }
        public string ActiveFileName => "";
        public long ActivePosition => 0;
        /// <summary>
        /// Waits up to 5 seconds for the server's DateDetail reply, requests record info without
        /// waiting, and then copies the stamp and hours into SharedDay. If the reply times out, the
        /// previous Day is copied. It returns 1 on every path, including when no login exists.
        /// </summary>
        public int FillDay(DateTime date, ref Day SharedDay,bool onlyCache)
        {            
            if (this.MakeSureIsLogged() == false)
                return 1;
            this.LastFillDay = date;
            SendCommandSynchro(CommandParameters.DateDetail, CommandType.Notify, date,ref this.dateDetailSent, 5000);
            SendCommandGetRecordInfo();
            if (Day != null)
                if (Day.DayStamp == DateTime.MinValue)
                    Day.DayStamp = date;
            if(SharedDay != null && Day != null)
            {
                SharedDay.DayStamp = Day.DayStamp;
                SharedDay.Hours = Day.Hours;
            }
            return 1;
        }
        /// <summary>
        /// GetNextFrame(DateTime) catches its own exceptions, so this normally returns 1 even when
        /// item has been set to null.
        /// </summary>
        public int GetNextFrame(ref IDataItem item, DateTime minDateTime)
        {
            try
            {
                item = GetNextFrame(minDateTime);
                return 1;
            }
            catch
            {
                return 0;
            }

        }
        /// <summary>
        /// Takes a full frame from the buffer without sending any request; it returns 1 even if the
        /// buffer yields null.
        /// </summary>
        public int GetNextFullFrame(ref IDataItem item)
        {
            item = buffer.GetFullFrame();
            return 1;
        }

        /// <summary>
        /// Returns null when data has ended, there is no live session, or FillBufferForward
        /// declines (not initialized, or the camera is in neither Live, Play nor Forward).
        /// Otherwise it blocks the caller, polling the buffer every 10 ms for up to 5 seconds.
        /// </summary>
        public DataFrame GetNextFrame(DateTime minDateTime)
        {
            minimalFramesCount = 90;
            try
            {
                if (endOfData)
                    return null;
                if (session == null)
                    return null;
                if (session.IsDead)
                    return null;
                if (!FillBufferForward())
                    return null;
                IDataItem dataItem = null;
                DateTime timeout = DateTime.Now;
                do
                {
                    dataItem = buffer.GetFrame();
                    if (dataItem == null)
                    {
                        if (timeout.AddSeconds(5) < DateTime.Now)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(10);
                    }
                    else
                    {
                        break;
                    }
                } while (dataItem == null);
                return dataItem as DataFrame;
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// In Live state it tops the buffer up toward 100 frames, with smaller requests as it
        /// fills: 10 frames at 90 or fewer, 5 at 91 to 95, 2 at 96 to 99. For example, 93 buffered
        /// frames ask for 5. In Play or Forward it asks for 5 while under 10. In any other state it
        /// returns false.
        /// </summary>
        public bool FillBufferForward()
        {
            IsForward = true;
            if (this.isInitialize == false)
                return false;
            if (endOfData)
                return false;
            if (((ICamera)this.cam).State == ECameraState.Live)
            {
                if ((buffer.BufferCount) < 100)
                {
                    int count = 10;
                    if ((buffer.BufferCount) > 95)
                        count = 2;
                    else if ((buffer.BufferCount) > 90)
                        count = 5;
                    SendCommandGetFramesForward(count);
                }
                return true;
            }
            else if (((ICamera)this.cam).State == ECameraState.Play || ((ICamera)this.cam).State == ECameraState.Forward)
            {
                if (((buffer.BufferCount) < 10))
                {
                    SendCommandGetFramesForward(5);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// A change of direction waits, until the Time.IsTimeout(5, …) check ends it, for
        /// outstanding frames to arrive, then clears the buffer so frames fetched in the old
        /// direction are never returned. Setting the same value does nothing.
        /// </summary>
        private bool IsForward
        {
            get
            {
                return isForward;
            }
            set
            {
                if (isForward != value)
                {
                    isForward = value;
                    DateTime time = DateTime.Now;
                    while (this.framesToDownload > 0)
                    {
                        System.Threading.Thread.Sleep(10);
                        if (Quasaren.Common.Static.Time.IsTimeout(5, time))
                        {
                            break;
                        }
                    }
                    this.buffer.ClearAll();
                    
                }
            }
        }
        /// <summary>
        /// Requests one full next frame at a time: in Live state while under 5 frames are buffered,
        /// in Play or Forward only when the buffer is empty.
        /// </summary>
        public void FillBufferForwardFull(DateTime minTime)
        {
            IsForward = true;
            if (this.isInitialize == false)
                return ;
            if (endOfData)
                return ;
            if (((ICamera)this.cam).State == ECameraState.Live)
            {
                if ((buffer.BufferCount) < 5)
                {
                    this.SendCommandGetFullNextFrame(minTime);
                }
                return;
            }
            else if (((ICamera)this.cam).State == ECameraState.Play || ((ICamera)this.cam).State == ECameraState.Forward)
            {
                if ((buffer.BufferCount) < 1)
                {
                    this.SendCommandGetFullNextFrame(minTime);
                }
                return ;
            }
            return ;
        }

        /// <summary>
        /// Unlike the forward fills, this does not check isInitialize. In Back state it refills
        /// under 5 frames, in Play only when empty. Servers newer than 1.26.9 get a single full
        /// previous frame at timeMax; older ones get a FramesBack request for 2 or 1 frames.
        /// </summary>
        public void FillBufferBack(DateTime timeMax)
        {
            IsForward = false;
            if (endOfData)
                return ;
            if (((ICamera)this.cam).State == ECameraState.Back)
            {
                if ((buffer.BufferCount) < 5)
                {
                    if(!this.isSupportedOneFullFramePrev)
                        SendCommandGetFramesBack(2);
                    else
                        this.SendCommandGetFullPrevFrame(timeMax);
                }
                return ;
            }
            else if (((ICamera)this.cam).State == ECameraState.Play)
            {
                if ((buffer.BufferCount) < 1)
                {
                    if (!this.isSupportedOneFullFramePrev)
                        SendCommandGetFramesBack(1);
                    else
                        this.SendCommandGetFullPrevFrame(timeMax);
                }
                return ;
            }
            return ;
        }

        public bool IsInitialize
        {
            get
            {
                return isInitialize;
            }
            set
            {
                isInitialize = value;
            }
        }

        Day IReader.OneDay { get => throw new Exception("The method or operation is not implemented."); set => throw new Exception("The method or operation is not implemented."); }
        /// <summary>
        /// The last stamp comes from the buffer, not from the server.
        /// </summary>
        DateTime IReader.LastStamp => buffer.GetLastStamp();
        /// <summary>
        /// Ends data and closes the session under the same lock Connect uses, so a reconnect cannot
        /// start halfway through. Once endOfData is set, Connect refuses until Initialize clears
        /// it. Failures are logged rather than thrown.
        /// </summary>
        void IPlaybackReader.Release()
        {
            try
            {
                lock (this)
                {
                    endOfData = true;

                    this.Dispose();
                    session?.CloseSession();
                }
            }
            catch (Exception ex)
            {
                Quasaren.Common.Root.LogException($"Release playback session on client {ex}");
            }


        }

        /// <summary>
        /// Returns the cached list at once; the request it may send updates the list later, so the
        /// first call can return null.
        /// </summary>
        public List<DateTimeAndCount> GetDatesAvaiableList()
        {
            SendCommandGetAvailableDates();
            return AvailableDatesList;
        }
        
        public bool IsRemoteReader => true;
        public bool IsLogged
        {
            get
            {
                return logged;
            }
            set
            {
                logged = value;
            }
        }
        /// <summary>
        /// Resets status and the buffer, connects if needed, and waits up to 3 seconds for login.
        /// It then selects the camera if not yet done (5 s) and jumps to selectDay (5 s). Any
        /// failed step returns early with isInitialize still false. The hour, min and sec arguments
        /// are not read here; the time comes from selectDay.
        /// </summary>
        public void Initialize(DateTime selectDay, int hour, int min, int sec)
        {
            this.IsLimitConnectionsExceeded = false;
            this.message = "";
            this.info = "";
             this.isInitialize = false;
            if (!IsConnected)
            {
                this.Connect(false);
                // Gives the new session's login exchange a short head start before the login wait
                // below.
                System.Threading.Thread.Sleep(100);
            }
            buffer.ClearAll();
            framesToDownload = 0;
            this.endOfData = false;
            if (this.MakeSureIsLogged() == false)
                return  ;


            endVideoStream = false;
            if (!bCameraReady)
            {
                if (this.SendCommandSynchro(CommandParameters.CameraSet, CommandType.Notify, this.path, ref cameraSetSent, 5000))
                    SendCommandGetRecordInfo();
                else
                    return;
            }

            bTimeSetOk = false;
            if (this.SendCommandSynchro(CommandParameters.TimeSet, CommandType.Notify, selectDay, ref this.startTimeSet, 5000))
                isInitialize = this.bTimeSetOk;
            return ;
        }

        /// <summary>
        /// Only marks data as ended; the session stays open until Release closes it.
        /// </summary>
        public bool Dispose()
        {
            endOfData = true;
            return true;
        }
        /// <summary>
        /// Treats 100 buffered frames as full: 37 frames gives 37, and 140 frames is capped at 100.
        /// </summary>
        public int GetBufferFill()
        {
            double procent = (buffer.BufferCount / 100.0) * 100;
            if (procent > 100)
                return 100;
            else
                return (int)procent;
        }
        /// <summary>
        /// Priority order: a server message, then no records, then a dead session. With no session
        /// at all, it returns an empty string.
        /// </summary>
        public string Info
        {
            get
            {
                if (!string.IsNullOrEmpty(this.message))
                    return this.message;
                if (NoRecords)
                    return StaticTexts.text_NoRecords;
                if (session != null)
                {
                    if (session.IsDead)
                    {
                        return StaticTexts.text_disconnected;
                    }
                }

                return "";
            }
        }
        public void FillMin(ref ISecInfoFrame[] secounds, DateTime time)
        {

        }

        /// <summary>
        /// Requests a full frame if needed, then polls the buffer for up to 500 ms. Frames that are
        /// not full are discarded. At speed 1 or below, frames more than 5 seconds older than
        /// minDateTime are discarded too: with minDateTime at 10 s, a frame at 4 s (6 s behind) is
        /// dropped. Each discarded frame is consumed, and the 500 ms is measured from the start,
        /// not per frame.
        /// </summary>
        public DataFrame GetNextFullVideo(DateTime minDateTime)
        {
            IDataItem dataItem = null;
            minimalFramesCount = 5;
            try
            {
                if (endOfData)
                    return null;
                if (session == null)
                    return null;
                if (session.IsDead)
                    return null;
                FillBufferForwardFull(minDateTime);
                DateTime timeout = DateTime.Now;
                do
                {
                    dataItem = buffer.GetFrame();
                    if (dataItem == null)
                    {
                        if (timeout.AddMilliseconds(500) < DateTime.Now)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(10);
                    }
                    else
                    {
                        if (!dataItem.IsFullFrame)
                            dataItem = null;
                        else if(this.cam.Speed <= 1)
                            if ((minDateTime - dataItem.DataTimeStamp).TotalSeconds > 5)
                                dataItem = null;
                    }
                } while (dataItem == null);
            }
            catch
            {
            }


            // Keeps the requested time unless the returned frame lies beyond it, in which case the
            // marker is reset to DateTime.MinValue.
            timeLastGetReq = minDateTime;
            if(dataItem != null)
            {
                if ((dataItem.DataTimeStamp - minDateTime).TotalSeconds > 0)
                    timeLastGetReq = DateTime.MinValue;
            }
            return dataItem as DataFrame;
        }
        /// <summary>
        /// Mirrors GetNextFullVideo in the backward direction: at speed 1 or below, frames more
        /// than 5 seconds after timeMax are discarded.
        /// </summary>
        public DataFrame GetPrevFullFrame(DateTime timeMax)
        {
            IDataItem dataItem = null;
            minimalFramesCount = 5;
            try
            {
                if (endOfData)
                    return null;
                if (session == null)
                    return null;
                if (session.IsDead)
                    return null;
                FillBufferBack(timeMax);
                dataItem = null;
                DateTime timeout = DateTime.Now;
                do
                {
                    dataItem = buffer.GetFrame();
                    if (dataItem == null)
                    {
                        if (timeout.AddMilliseconds(500) < DateTime.Now)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(10);
                    }
                    else
                    {
                        if (!dataItem.IsFullFrame)
                            dataItem = null;
                        else if(this.cam.Speed <= 1)
                            if ((dataItem.DataTimeStamp - timeMax).TotalSeconds > 5)
                                dataItem = null;
                    }
                } while (dataItem == null);
            }
            catch
            {
            }

            timeLastGetReq = timeMax;
            if (dataItem != null)
            {
                if ((dataItem.DataTimeStamp - timeMax).TotalSeconds > 0)
                    timeLastGetReq = DateTime.MinValue;
            }
            return dataItem as DataFrame;
        }

        /// <summary>
        /// This client does no nearest-frame lookup, so it always returns DateTime.MinValue.
        /// </summary>
        public DateTime GetTimeNearFrame(DateTime time)
        {
            return DateTime.MinValue;
        }
        /// <summary>
        /// Drops local frames only; outstanding requests still arrive and refill the buffer.
        /// </summary>
        public void ClearNetBuffer()
        {
            buffer.ClearAll();
        }


        /// <summary>
        /// The user comes from the application's current login, not from the playback server
        /// session.
        /// </summary>
        public User User => Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User;

        public bool OverwriteReading
        {
            get
            {
                return overwriteReading;
            }
            // The setter both stores the mode and tells the server at once; the command is sent
            // only when logged in.
            set
            {
                overwriteReading = value;
                SendCommandSetReadingMode(value);
            }
        }

        /// <summary>
        /// Returns true at once when already logged in. It returns false when not connected or
        /// after the connection limit was hit. Otherwise it waits up to 3 seconds for the receiving
        /// thread to set logged, rechecking without a pause.
        /// </summary>
        private bool MakeSureIsLogged()
        {
            if (IsLogged == true)
                return true;
            else if (this.IsConnected == false)
                return false;
            else if (this.IsLimitConnectionsExceeded)
                return false;
            DateTime time = DateTime.Now;
            while (true)
            {
                if (this.IsLogged)
                    return true;
                if (time.AddMilliseconds(3000) < System.DateTime.Now)
                    return false;
            }
        }

        public Version ServerVersion
        {
            get
            {
                return serverVersion;
            }
            // Only versions strictly above 1.26.9 enable single full previous frames, so 1.26.9
            // itself keeps the FramesBack path. A null value leaves the previous setting
            // unchanged.
            set
            {
                serverVersion = value;
                if (serverVersion != null)
                {
                    isSupportedOneFullFramePrev = serverVersion > new Version(1, 26, 9);
                }
            }
        }
        /// <summary>
        /// Set by the LimitConnectionsExceeded reply; Connect and Initialize clear it.
        /// </summary>
        public bool IsLimitConnectionsExceeded { get; set; }

        /// <summary>
        /// Null when no camera is attached.
        /// </summary>
        public ICamera LiveStream => this.cam?.BaseCamera;


        public object GetChecksumFromFileHeader(string path)
        {
            return null;
        }
        public bool SetNextStream()
        {
            return false;
        }
        public DateTime GetBeginTimeFromFileHeader(string path)
        {
            return DateTime.MinValue;
        }
        public DateTime GetEndTimeFromFileHeader(string path)
        {
            return DateTime.MinValue;
        }




        public ICamera ChannelLive => LiveStream;

        public bool IsInitialized => IsInitialize;

        public int BufferSize { get;  }

        public ICameraStream Stream => LiveStream;

        public bool EnableAudio { get; set; }

        /// <summary>
        /// Splits selectDay into its time parts for the other Initialize overload and reports
        /// whether that run left the client initialized.
        /// </summary>
        public bool Initialize(DateTime selectDay, int timeout=5000)
        {
            this.Initialize(selectDay, selectDay.Hour, selectDay.Minute, selectDay.Second);
            return this.IsInitialized;
        }

        /// <summary>
        /// Returns only the stamps of the cached dates list, or null while no list has arrived yet.
        /// </summary>
        public List<DateTime> GetAvailableDays()
        {
            return this.GetDatesAvaiableList()?.Select(x => x.Stamp).ToList();
        }

        /// <summary>
        /// Trims from to the start of its day, then calls FillDay once per day up to and including
        /// to, with each call waiting up to 5 seconds. For example, 14:00 on day 1 to day 3 queries
        /// days 1, 2 and 3. FillDay always returns 1, so the break is never taken.
        /// </summary>
        public RecRange GetRecordDetails(DateTime from, DateTime to)
        {
            RecRange ranges = new RecRange();
            from = from.TrimToDay();
            for (var p = from; p <= to; p = p.AddDays(1))
            {
                var day = new Day();
                if (this.FillDay(p, ref day, false) < 1)
                    break;
                ranges.AddRange(day.ToRange());                
            }
            return ranges;
        }

        /// <summary>
        /// Status texts for connection stages; Info takes its texts from StaticTexts instead.
        /// </summary>
        public static string text_disconnected = "Disconnected";
        public static string text_connecting = "Connecting";
        public static string text_connected = "Connected";
        public static string text_configuring = "Configuring";
        public static string text_configured = "Configured";
        public static string text_sendingDataRequest = "Sending data request";
        public static string text_downloadingData = "DownloadingData";
        public static string text_NoRecords = "No records";

        /// <summary>
        /// Event argument type for PlaybackClientEventHandler; it carries only a placeholder
        /// string.
        /// </summary>
        public class PlaybackClientEventArgs : EventArgs
        {
            public string nothingImportant = "";
            public PlaybackClientEventArgs()
            {
            }
        }
        public delegate void PlaybackClientEventHandler(object sender, PlaybackClientEventArgs e);
    }
}

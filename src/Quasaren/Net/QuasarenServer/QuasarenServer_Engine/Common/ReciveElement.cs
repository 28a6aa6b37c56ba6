/*
 * Serves one remote client connection: it checks the client's login, answers the client's
 * questions and pushes live updates back through the shared session. NewMessage is the entry
 * point; the first few messages may carry the user name and password, and every later question
 * goes through IsQuestion to a Receive handler whose returned Command is sent back with the
 * request. A background thread rebuilds the statusDevList and statusIOList snapshots, and several
 * handlers answer from those snapshots. Export jobs are tracked in aviExportProgress and open
 * download streams in filesUpload, and both outlive single requests. A static byte counter limits
 * download throughput across every instance together.
 */
using Seldelor.Utilities.Serializers;
using Capture;
using Quasaren.AccountManager;
using Quasaren.AVIExport.AviExport_Engine;
using static Quasaren.AVIExport.AviExport_Engine.AviExport2;
using static Quasaren.AVIExport.AviExport_Engine.ExportFactory;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Counters;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Base.Net;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.IntegrityManager;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Net;
using Quasaren.Common.QuasarenLogger;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Pos;
using Quasaren.Root;
using Quasaren.Vss.Logs;
using Quasaren.Vss.RecordingsIntegrityCheck;
using DorteZa;
using DorteZa.Command;
using DorteZa.Interface;
using CommandType = DorteZa.Command.CommandType;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Quasaren.Net.QuasarenServer.QuasarenServer_Engine.Common
{
    using Root = global::Quasaren.Common.Root;
    public partial class ReciveElement : IReciveElementServer, IReciveElement, IDisposable
    {
        /// <summary>
        /// Running and finished export jobs, keyed by the IdentificationName the client sends in
        /// its ExportDataRequest. Store adds entries, and Cancel, the error states, a folder
        /// listing or OnExportFinihed remove them.
        /// </summary>
        public ConcurrentDictionary<string, ExportJob> aviExportProgress = new ConcurrentDictionary<string, ExportJob>();

        /// <summary>
        /// Read streams for files being downloaded in chunks, keyed by full path, so that later
        /// chunk requests reuse the open stream. TryCloseUploadFiles, CloseAllUploadFiles and the
        /// remove request close them.
        /// </summary>
        public ConcurrentDictionary<string, FileStream> filesUpload = new ConcurrentDictionary<string, FileStream>();

        /// <summary>
        /// Set once by SetSession; later calls keep the first session and only restart the update
        /// thread.
        /// </summary>
        private QuasarenDeviceSession _session;

        /// <summary>
        /// Last time a PTZ refusal status was sent, used to send at most one such status every 200
        /// ms. MinValue lets the first refusal go out at once.
        /// </summary>
        private DateTime TimeStampUpdatePtz = DateTime.MinValue;

        /// <summary>
        /// Set on every download chunk request; TryCloseUploadFiles measures inactivity from it,
        /// and MinValue means no download is pending.
        /// </summary>
        private DateTime timeLastDownloadAviReq = DateTime.MinValue;

        /// <summary>
        /// Counts every incoming message; login commands are only accepted while it is below 5.
        /// </summary>
        private int newMessageCount;

        /// <summary>
        /// True only after the accept-login answer was actually sent; IsAuthorized needs it as well
        /// as a login.
        /// </summary>
        private bool loginAccepted;

        /// <summary>
        /// Camera snapshot rebuilt by the update thread; read without locking by ReceiveChannelList
        /// and ReceiveQuasarenHddStatus.
        /// </summary>
        private ServerDeviceList statusDevList;

        /// <summary>
        /// I/O snapshot rebuilt by the update thread; ReceiveIOList returns it and output change
        /// requests search it to find an owner id.
        /// </summary>
        private ServerIOList statusIOList;

        /// <summary>
        /// Last picture bytes sent for each stream path, used to skip sending the same array again.
        /// </summary>
        private ConcurrentDictionary<string, byte[]> lastPictureSent = new ConcurrentDictionary<string, byte[]>();

        [NonSerialized]
        private ConcurrentDictionary<ICamera, Task> pictureReqTaks = new ConcurrentDictionary<ICamera, Task>();

        private List<IVirtualCamera> playerChannellList = new List<IVirtualCamera>();

        /// <summary>
        /// Credentials as received during login; GenerateChannelList reuses them to look up the
        /// user's group.
        /// </summary>
        private string userName = "";

        private string password = "";

        private User user = null;

        private CurrentLogin login = null;

        /// <summary>
        /// Static, so the throttling in LimitDataTransfer counts the data of all client connections
        /// together, in bits.
        /// </summary>
        private static long transferSize;

        /// <summary>
        /// Start of the current throughput window for transferSize.
        /// </summary>
        private static DateTime timeTranferSec;

        /// <summary>
        /// Lock that guards transferSize and timeTranferSec, since download requests from several
        /// connections can hit them at once.
        /// </summary>
        private static object syncTransfer;

        /// <summary>
        /// Background thread that runs Work; replaced on every SetSession call.
        /// </summary>
        private Thread thWork;

        /// <summary>
        /// Loop flag for Work; cleared by StopWorkUpdate or by Work itself when the session is gone
        /// or dead.
        /// </summary>
        private bool workRefresh = false;

        static ReciveElement()
        {
            // Static fields are set up once per process, before any instance uses the transfer
            // counter or its lock.
            transferSize = 0;
            syncTransfer = new object();
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(ReciveElement), "");
        }

        /// <summary>
        /// Path.Combine with an empty second part yields the first part, so this is
        /// Paths.DefaultExportPath; exports are written there and the free-space check runs on it.
        /// </summary>
        private string AviExportPath
        {
            get
            {
                return Path.Combine(Paths.DefaultExportPath, "").ToString();
            }
        }

        /// <summary>
        /// Export directory for the logged-in user as ExportFactory.GetAviExportPath derives it;
        /// listing, download and remove requests only reach files in it.
        /// </summary>
        private string UserAviExportPath
        {
            get
            {
                return ExportFactory.GetAviExportPath(AviExportPath, user);
            }
        }

        /// <summary>
        /// True once SetUserPassword has accepted the credentials, even if the accept answer could
        /// not be sent; NewMessage gates every non-login message on it.
        /// </summary>
        public bool IsLoginCorrect()
        {
            if (login == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Stricter than IsLoginCorrect: the login must exist and the accept answer must have been
        /// sent.
        /// </summary>
        public bool IsAuthorized
        {
            get
            {
                if (loginAccepted && login != null)
                    return true;
                else
                    return false;
            }
        }

        public User User
        {
            get
            {
                if (login != null)
                    return login.User;
                else
                    return null;
            }
        }

        /// <summary>
        /// Stores the name only when the command really carries the UserName parameter; the
        /// password step later checks it.
        /// </summary>
        public void SetUserName(Command cmd)
        {
            if (cmd == null) return;
            if (cmd.Parameter != CommandParameters.UserName) return;
            userName = cmd.ParameterValue as string;
        }

        /// <summary>
        /// Checks the stored user name with this password through the user manager. On success it
        /// builds the user and CurrentLogin, logs the new connection and sends the accept answer;
        /// on failure only a log entry is written, and NewMessage closes the session at the next
        /// non-login message.
        /// </summary>
        public void SetUserPassword(Command cmd)
        {
            if (cmd == null) return;
            if (cmd.Parameter != CommandParameters.UserPassword) return;
            if (Quasaren.Common.Root.BaseQuasarenRoot == null) return;
            password = cmd.ParameterValue as string;
            // Needs SetUserName to have run first, because userName is still empty before it.
            if (Quasaren.Common.Root.BaseQuasarenRoot.UserManager.CheckUserLogin(userName, password))
            {
                Login login_my = new Login(userName, password, false);
                this.user = Quasaren.Common.Root.BaseQuasarenRoot.UserManager.GetUser(login_my);
                this.login = new CurrentLogin(user);
                if (Quasaren.Common.Root.LogSystemObject != null)
                    Quasaren.Common.Root.LogSystemObject.AddLogApplication(StaticTexts.text_logNewUser2QUASAREN + " (" + this.user.Name + ")", Vss.Enums.Priority.INFORMATION, Quasaren.Common.Enums.LogSystem.LogType.APP_LOGOFF, this.login);

                SendAcceptLogin();
            }
            else
            {
                Quasaren.Common.Root.LogSystemObject.AddLogApplication(StaticTexts.text_clienDisconected + " " + StaticTexts.text_badRemoteClientUsernamePassword + " (" + userName + ")", Vss.Enums.Priority.INFORMATION, Quasaren.Common.Enums.LogSystem.LogType.APP_LOGOFF, this.login);
            }
        }

        public ReciveElement()
        { }

        /// <summary>
        /// Only the first session passed in is kept, but the update thread is stopped and started
        /// again on each call. StopWorkUpdate joins the old thread first, so there is never more
        /// than one worker for this instance.
        /// </summary>
        public void SetSession(QuasarenDeviceSession session)
        {
            if (_session == null)
                _session = session;
            StopWorkUpdate();
            StartWorkUpdate();
        }

        /// <summary>
        /// Routes one incoming command. While fewer than five messages have come and nobody is
        /// logged in, UserName and PasswordName commands go to the login steps. Any other message
        /// without a valid login gets a refusal, a 200 ms pause and a closed session. Otherwise
        /// questions go to IsQuestion, and answers to IsAnswer.
        /// </summary>
        public void NewMessage(Command cmd)
        {
            // Counted before the check, so login commands are only handled in messages one to
            // four; from the fifth message on, a client that has still not logged in is closed.
            newMessageCount++;
            // The single & evaluates both sides, so the message still counts even when already
            // logged in.
            if (newMessageCount < 5 & login == null)
            {
                if (cmd.Parameter == CommandParameters.UserName)
                {
                    this.SetUserName(cmd);
                    return;
                }
                else if (cmd.Parameter == CommandParameters.UserPassword)
                {
                    this.SetUserPassword(cmd);
                    return;
                }
            }

            if (!IsLoginCorrect())
            {
                SendWrongLogin();
                // The pause gives the refusal time to go out before the connection closes.
                Thread.Sleep(200);
                _session.CloseSession();
                return;
            }

            if (cmd == null) return;
            if (cmd.CommandType == CommandType.Question)
                IsQuestion(cmd);
            if (cmd.CommandType == CommandType.Answer)
                IsAnswer(cmd);
        }

        #region Send funkcje

        /// <summary>
        /// Sends a PTZ error text together with the camera path as a two-element string list;
        /// RecivePTZ uses it when a move is refused.
        /// </summary>
        private void SendPtzStatus(string status, string path)
        {
            if (_session == null) return;

            List<string> paramList = new List<string>();
            paramList.Add(status);
            paramList.Add(path);
            Command cmd = Command.CreateAnswer(CommandParameters.PtzStatus, paramList);
            _session.SendCommand(cmd);
        }

        /// <summary>
        /// Refusal answer with AcceptLogging set to false; NewMessage sends it just before closing
        /// the session.
        /// </summary>
        public void SendWrongLogin()
        {
            if (_session == null) return;

            Command wrongLogin = new Command();
            wrongLogin.CommandType = CommandType.Answer;
            wrongLogin.Parameter = CommandParameters.AcceptLogging;
            wrongLogin.ParameterValue = false;
            _session.SendCommand(wrongLogin);
        }

        public void SendAcceptLogin()
        {
            if (_session == null) return;

            Command acceptLogin = Command.CreateAnswer(CommandParameters.AcceptLogging, true);
            // loginAccepted only turns true when the send succeeded, so IsAuthorized stays false
            // if the client never got the answer.
            if (_session.SendCommand(acceptLogin))
                loginAccepted = true;
        }

        #endregion Send funkcje

        /// <summary>
        /// Returns false when there is no session; otherwise the result of the session's send.
        /// </summary>
        public bool SendCommand(CommandType type, CommandParameters command, object parameter)
        {
            if (_session == null) return false;

            Command tmpCommand = new Command();
            tmpCommand.CommandType = type;
            tmpCommand.Parameter = command;
            tmpCommand.ParameterValue = parameter;

            return _session.SendCommand(tmpCommand);
        }

        public bool SendAnswer(CommandParameters command, object parameter)
        {
            return SendCommand(CommandType.Answer, command, parameter);
        }

        /// <summary>
        /// Builds an answer without sending it; handlers return it and IsQuestion sends it.
        /// </summary>
        public Command GetAnswer(CommandParameters command, object parameter)
        {
            Command tmpCommand = new Command();
            tmpCommand.CommandType = CommandType.Answer;
            tmpCommand.Parameter = command;
            tmpCommand.ParameterValue = parameter;
            return tmpCommand;
        }

        #region Odpowiedzi

        /// <summary>
        /// Builds the camera list the client sees. It walks every channel of every device and keeps
        /// cameras that the user's group may see, that are RTP sources and that are enabled. For
        /// each one it fills stream paths, state, recording, PTZ and fisheye flags and recording
        /// info. Any exception is logged and gives null, and UpdateState then keeps the previous
        /// snapshot.
        /// </summary>
        private ServerDeviceList GenerateChannelList()
        {
            try
            {
                ServerDeviceList tmpSDL = new ServerDeviceList();
                tmpSDL.UserName = userName;
                tmpSDL.QuasarenVersion = global::Quasaren.Common.Static.Version.VersionNr;
                tmpSDL.QuasarenSubVersion = global::Quasaren.Common.Static.Version.SubVersionNr;
                tmpSDL.RevisionNr = global::Quasaren.Common.Static.Version.RevisionNr;
                tmpSDL.IsPanic = Quasaren.Common.Root.IsPanic;
                // The group comes from the credentials stored at login; without a group the whole
                // list is null.
                Login login = new Login(userName, password, false);
                Group gruop = Quasaren.Common.Root.BaseQuasarenRoot.UserManager.GetGroup(login);
                if (gruop == null) return null;
                var devices = Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices;
                foreach (IDevice device in devices)
                {
                    foreach (var channel in device.Channels)
                    {
                        ICamera cam = null;
                        // Channels that are not cameras are skipped, and so are cameras whose
                        // group is not authorized or whose stream is disabled.
                        if (channel is ICamera)
                            cam = (ICamera)channel;

                        if (cam != null)
                        {
                            if (gruop.IsAuthorizedCamera(cam))
                            {
                                IRtpMediaSource stream = cam as IRtpMediaSource;
                                if (stream != null)
                                {
                                    if (stream.Enable)
                                    {
                                        ServerStreamInfo tmpSin = new ServerStreamInfo();
                                        tmpSin.Path = stream.Path;
                                        tmpSin.StreamMode = cam.CameraStreamMode;
                                        if (cam is ICameraSpeaker)
                                            tmpSin.CameraSpeakerSupport = ((ICameraSpeaker)cam).CanSpeak;
                                        else
                                            tmpSin.CameraSpeakerSupport = false;
                                        tmpSin.Analytics = cam.Analytics;
                                        tmpSin.Thermal = cam.Thermal;

                                        // The main and division streams are cast to
                                        // IRtpMediaSource, and their paths are set only when the
                                        // streams exist.
                                        IRtpMediaSource tmpIRMS = (IRtpMediaSource)cam.StreamMain;
                                        if (tmpIRMS != null)
                                            tmpSin.PathMain = tmpIRMS.Path;
                                        tmpIRMS = (IRtpMediaSource)cam.StreamDivision;
                                        if (tmpIRMS != null)
                                            tmpSin.PathDivision = tmpIRMS.Path;

                                        tmpSin.DeviceName = cam.Device?.Name;
                                        tmpSin.Description = stream.RtspDescription;
                                        tmpSin.VideoEnable = stream.RTSPVideoStreamEnable;
                                        tmpSin.AudioEnable = stream.RTSPAudioStreamEnable;
                                        tmpSin.OtherEnable = stream.RTSPOtherStreamEnable;
                                        tmpSin.QUASARENId = cam.QuasarenId;
                                        tmpSin.OwnerQUASARENId = device.QuasarenId;
                                        tmpSin.State = ((ICamera)stream).State;
                                        tmpSin.IsDisabled = !((ICamera)stream).Enabled;
                                        tmpSin.IsRecording = ((ICamera)stream).IsRecording;
                                        tmpSin.IsMotion = ((ICamera)stream).IsMotion;
                                        if (stream is IFisheye)
                                            tmpSin.FisheyeParams = ((IFisheye)stream).FisheyeParams;
                                        // PTZ
                                        if (cam.Device is Devices.WELRINIX.WelrinixDevice && this.login.User.OwnerGroup.PTZ_FullAccessPermision(cam.QuasarenId))
                                            tmpSin.IsWelrinixPTZ = true;
                                        else
                                            tmpSin.IsWelrinixPTZ = false;
                                        // IsPtzOn is only set when the group has full PTZ access
                                        // to the camera; otherwise it keeps its default value.
                                        if (stream is ICameraPTZ)
                                        {
                                            ICamera camTmp = stream as ICamera;
                                            if (camTmp != null)
                                            {
                                                if (gruop.PTZ_FullAccessPermision(camTmp.QuasarenId))
                                                    tmpSin.IsPtzOn = ((ICameraPTZ)stream).EnabledPtz;
                                            }

                                        }


                                        // info o nagraniu
                                        RecordInfo recInfo = null;
                                        // Recording info exists only for IRecorderInfo cameras. A
                                        // configured space above zero is copied into it;
                                        // otherwise, for a remote recorder, the recorder's own
                                        // RemoteRecordInfo replaces the whole object if one
                                        // exists.
                                        if (cam is IRecorderInfo)
                                        {
                                            IRecorderInfo info = cam as IRecorderInfo;
                                            recInfo = new RecordInfo();
                                            recInfo.IsRecord = info.IsOpen;
                                            recInfo.RecordFrom = info.RecordFrom;
                                            recInfo.RecordTo = info.RecordTo;
                                            recInfo.UsagePercent = info.UsagePercent;
                                            if (cam.Record.Setting != null && cam.Record.Setting.Space > 0)
                                            {
                                                recInfo.RecordSpaceSize = (long)cam.Record.Setting.Space;
                                            }
                                            else if (cam is IRemoteRecorder)
                                            {
                                                IRemoteRecorder rec = (IRemoteRecorder)cam;
                                                if (rec.RemoteRecordInfo != null)
                                                    recInfo = rec.RemoteRecordInfo;
                                            }
                                        }
                                        // Null RecordInf means the camera has no recorder info.
                                        tmpSin.RecordInf = recInfo;
                                        tmpSDL.StreamsInfo.Add(tmpSin);
                                    }
                                }
                            }
                        }
                    }
                }
                return tmpSDL;
            }
            catch (Exception e)
            {
                Quasaren.Common.Root.LogSystemObject.AddLogException("GenerateChannelList: " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Lists only the inputs and outputs of one device that are enabled for remote use; inputs
        /// come first, then outputs. A device without DIO gives an empty list.
        /// </summary>
        private List<ServerIOInfo> RemoteIOForDev(IDevice tmpDev)
        {
            List<ServerIOInfo> ret = new List<ServerIOInfo>();

            if (tmpDev.DIO != null)
            {
                if (tmpDev.DIO.Inputs != null)
                {
                    foreach (DI tmp in tmpDev.DIO.Inputs)
                        if (tmp.RemoteEnable)
                            ret.Add(new ServerIOInfo(tmp));
                }

                if (tmpDev.DIO.Outputs != null)
                {
                    foreach (DO tmp in tmpDev.DIO.Outputs)
                        if (tmp.RemoteEnable)
                            ret.Add(new ServerIOInfo(tmp));
                }
            }

            return ret;
        }

        /// <summary>
        /// Answers from the background snapshot. If it is not ready yet, it polls every 100 ms
        /// until it appears or Time.IsTimeout(2, startTime) reports a timeout, and then it may send
        /// a null value.
        /// </summary>
        public Command ReceiveChannelList()
        {
            ServerDeviceList toSend = statusDevList;
            DateTime startTime = DateTime.Now;
            while (toSend == null)
            {
                System.Threading.Thread.Sleep(100);
                toSend = statusDevList;
                if (Time.IsTimeout(2, startTime))
                    break;
            }

            Command tmpCommand = new Command();
            tmpCommand.CommandType = CommandType.Answer;
            tmpCommand.Parameter = CommandParameters.ReceiveChannelList;
            tmpCommand.ParameterValue = toSend;
            return tmpCommand;
        }

        /// <summary>
        /// Answers straight from the I/O snapshot, which is null until the update thread first
        /// fills it.
        /// </summary>
        public Command ReceiveIOList()
        {
            Command tmpCommand = new Command();
            tmpCommand.CommandType = CommandType.Answer;
            tmpCommand.Parameter = CommandParameters.ReceiveIOsList;
            tmpCommand.ParameterValue = statusIOList;
            return tmpCommand;
        }

        /// <summary>
        /// POS data goes only to Admin groups, or to Operator groups with the Pos flag. Otherwise,
        /// or when user is null and access throws, the result is null and nothing is sent back.
        /// </summary>
        public Command ResponsePosInfo(PosAnswerPackage pap)
        {
            try
            {
                if (user.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Admin ||
                    (user.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Operator && user.OwnerGroup.Pos))
                {
                    return Command.CreateAnswer(CommandParameters.PosInfoAnswer, pap);
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Pushes the current POS list without grid data, with the same group check as
        /// ResponsePosInfo.
        /// </summary>
        public void SendPosUpdate()
        {
            PosAnswerPackage pap = new PosAnswerPackage();
            pap.returnSql = "";
            pap.PosList = new List<Quasaren.Pos.Pos>();
            Quasaren.Pos.PosDevice.StaticTools.CopyPos(Quasaren.Pos.Pos_engine.Instance.PosList, pap.PosList);

            pap.Grid = null;


            Command cmd = ResponsePosInfo(pap);
            if (_session != null)
                _session.SendCommand(cmd);
        }

        /// <summary>
        /// Pushes counter changes to Admin users or to Operators with the Pos flag; exceptions,
        /// such as from a missing user, are ignored.
        /// </summary>
        public void SendCountersUpdateList(object acPackage)
        {
            try
            {
                if (user.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Admin ||
                    (user.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Operator && user.OwnerGroup.Pos))
                {
                    if (_session == null) return;

                    Command toSend = Command.CreateAnswer(CommandParameters.CounterChangeValueAnswer, acPackage);
                    _session.SendCommand(toSend);
                }
            }
            catch { }
        }

        /// <summary>
        /// The object must be a PosTextStream, or the cast throws.
        /// </summary>
        public void SendPosTextUpdate(object o)
        {
            SendPosTextPackage((PosTextStream)o);
        }

        /// <summary>
        /// Same group check as POS data; a null package or user sends nothing.
        /// </summary>
        public void SendActionCountersValueUpdate(object cvts)
        {
            if (cvts != null && user != null)
                if (user.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Admin ||
                    (user.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Operator && user.OwnerGroup.Pos))
                {
                    if (_session == null) return;

                    Command toSend = new Command();
                    toSend.CommandType = CommandType.Answer;
                    toSend.Parameter = CommandParameters.CounterValueChangedAnswer;
                    toSend.ParameterValue = cvts;
                    _session.SendCommand(toSend);
                }
        }

        public void SendPosTextPackage(PosTextStream pts)
        {
            if (pts != null && user != null)
                if (user.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Admin ||
                    (user.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Operator && user.OwnerGroup.Pos))
                {
                    if (_session == null) return;

                    Command toSend = Command.CreateAnswer(CommandParameters.PosTextInfoAnswer, pts);
                    _session.SendCommand(toSend);
                }
        }

        /// <summary>
        /// Gathers the live DIO objects, not ServerIOInfo copies, for every remote-enabled input
        /// and output on a device the user's group may use.
        /// </summary>
        private Command ReceiveIOStateList()
        {
            List<DIO> ret = new List<DIO>();
            foreach (IDevice dev in Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices)
                if (dev.DIO != null)
                {
                    foreach (DIO tmp in dev.DIO.Inputs)
                        if (tmp.RemoteEnable && this.user.OwnerGroup.IsAuthorizedDevice(tmp.Dev)) ret.Add(tmp);

                    foreach (DIO tmp in dev.DIO.Outputs)
                        if (tmp.RemoteEnable && this.user.OwnerGroup.IsAuthorizedDevice(tmp.Dev)) ret.Add(tmp);
                }

            Command tmpCommand = new Command();
            tmpCommand.CommandType = CommandType.Answer;
            tmpCommand.Parameter = CommandParameters.ReciveIOStateInfo;
            tmpCommand.ParameterValue = ret;
            return tmpCommand;
        }

        /// <summary>
        /// Always answers CameraListAnswer with a null list.
        /// </summary>
        private Command ReceivePlaybackList()
        {
            Command cmd = new Command();
            cmd.CommandType = CommandType.Answer;
            cmd.Parameter = CommandParameters.CameraListAnswer;
            cmd.ParameterValue = null;
            return cmd;
        }

        /// <summary>
        /// Pushes a log entry as a Question to Admin users, or to groups with remote current-log
        /// access, wrapped with this server's ServerId.UnicId so the client knows where it comes
        /// from.
        /// </summary>
        public void SendEvent(CurrentLog log)
        {
            if (_session != null && login != null && login.User != null && login.User.OwnerGroup != null)
                if (login.User.OwnerGroup.RemoteCurrentLogActive || login.User.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Admin)
                {
                    Command cmd = new Command();
                    cmd.CommandType = CommandType.Question;
                    cmd.Parameter = CommandParameters.CurrentLogRecord;
                    TransportLog obj = new TransportLog();
                    obj.ServerId = ServerId.UnicId;
                    obj.Log = log;
                    cmd.ParameterValue = obj;
                    _session.SendCommand(cmd);
                }
        }

        /// <summary>
        /// Pushes an I/O change only for remote-enabled points, and only when the group may use the
        /// device or is Admin.
        /// </summary>
        public void SendIOStateChange(DIO io)
        {
            if (_session != null && login != null && login.User != null && login.User.OwnerGroup != null &&
                (login.User.OwnerGroup.IsAuthorizedDevice(io.Dev) || login.User.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Admin) && io.RemoteEnable)
            {
                Command cmd = new Command();
                cmd.CommandType = CommandType.Question;
                cmd.Parameter = CommandParameters.IOStateInfo;
                cmd.ParameterValue = io;
                _session.SendCommand(cmd);
            }
        }

        /// <summary>
        /// Fetches a still image of the requested size and sends it as one key-frame video
        /// DataPackage. The check on lastPictureSent compares array references with ==, so it only
        /// skips when the camera returns the very same array that was sent last. A null image sends
        /// nothing.
        /// </summary>
        public void SendCurrentPicture(ICamera cam, ImageSize size)
        {
            if (cam != null)
            {
                bool equal = false;
                string path = ((IRtpMediaSource)cam).Path;
                byte[] bytes = ((IPictureSource)cam).GetImageBytes(size);
                if (lastPictureSent.ContainsKey(path))
                    equal = (lastPictureSent[path] == bytes);

                if (equal) return;
                if (bytes != null)
                {
                    Command cmd = new Command { CommandType = CommandType.Answer, Parameter = CommandParameters.DataRespond };
                    DataPackage pkg = new DataPackage
                    {
                        StreamPath = ((IRtpMediaSource)cam).Path,
                        StreamType = StreamType.Video,
                        FrameType = FrameType.KeyFrame,
                        TimeStamp = DateTime.Now,
                        InMotion = cam.IsMotion,
                        InPanic = Quasaren.Common.Root.IsPanic,
                        Data = bytes
                    };
                    // Recorded before sending, so the next request for this path compares against
                    // this array.
                    lastPictureSent[path] = bytes;
                    cmd.ParameterValue = pkg;
                    _session?.SendCommand(cmd);
                }
            }
        }


        #endregion Odpowiedzi

        #region Pytania

        /// <summary>
        /// Answers POS questions in stages. A list request gets the full POS list. A
        /// recording-existence question answers for the first POS with that name that has a camera.
        /// Otherwise the list and the transaction grid are filled according to the package flags.
        /// Every reply still goes through ResponsePosInfo's group check.
        /// </summary>
        private Command RecivePosInfo(Command cmd)
        {
            PosAnswerPackage pap = new PosAnswerPackage();
            pap.returnSql = "";
            if (cmd.Parameter == CommandParameters.PosListInfoRequest)
            {
                pap.PosList = new List<Quasaren.Pos.Pos>();
                Quasaren.Pos.PosDevice.StaticTools.CopyPos(Quasaren.Pos.Pos_engine.Instance.PosList, pap.PosList);
                pap.Grid = new DataSet();
                return ResponsePosInfo(pap);
            }

            // Looks at the main stream of the POS camera; a record is only checked when the
            // requested time lies between RecordFrom and RecordTo, otherwise RecordingExists is
            // false.
            if (((PosQuestionPackage)cmd.ParameterValue).GetRecordingExists)
            {
                // określenie czy rekord istnieje
                string posName = ((PosQuestionPackage)cmd.ParameterValue).PosName;
                if (posName != null)
                {
                    foreach (Quasaren.Pos.Pos pos in Quasaren.Pos.Pos_engine.Instance.PosList)
                    {
                        if (pos.Name == posName)
                            if (pos.ICamera != null && pos.ICamera.StreamMain != null)
                            {
                                ICamera cam = pos.ICamera.StreamMain as ICamera;
                                DateTime requestedTime = ((PosQuestionPackage)cmd.ParameterValue).From;
                                if (cam.Record.RecordFrom <= requestedTime && cam.Record.RecordTo >= requestedTime)
                                    pap.RecordingExists = cam.Record.IsRecordExist(((PosQuestionPackage)cmd.ParameterValue).From);
                                else
                                    pap.RecordingExists = false;
                                pap.Grid = new DataSet();
                                return ResponsePosInfo(pap);
                            }
                    }
                }
            }

            if (((PosQuestionPackage)cmd.ParameterValue).GetPos)
            {
                pap.PosList = new List<Quasaren.Pos.Pos>();
                Quasaren.Pos.PosDevice.StaticTools.CopyPos(Quasaren.Pos.Pos_engine.Instance.PosList, pap.PosList);
            }

            // The three grid blocks are not exclusive. With GetDataTable, GetDiscreet and
            // GetPlayback all set, the second and third blocks both run, and the third result,
            // with Playback true, is the one kept.
            if (((PosQuestionPackage)cmd.ParameterValue).GetDataTable && !((PosQuestionPackage)cmd.ParameterValue).GetDiscreet)
            {
                pap.Grid = Quasaren.Pos.Pos_engine.Instance.SearchingByDate(((PosQuestionPackage)cmd.ParameterValue).Sql,
                    ((PosQuestionPackage)cmd.ParameterValue).From, ((PosQuestionPackage)cmd.ParameterValue).To).Copy();
                pap.IsDiscreet = false;
                pap.Playback = false;
            }

            if (((PosQuestionPackage)cmd.ParameterValue).GetDataTable && ((PosQuestionPackage)cmd.ParameterValue).GetDiscreet)
            {
                pap.Grid = Quasaren.Pos.Pos_engine.Instance.SearchingByDate(((PosQuestionPackage)cmd.ParameterValue).Sql,
                    ((PosQuestionPackage)cmd.ParameterValue).From, ((PosQuestionPackage)cmd.ParameterValue).To).Copy();
                pap.IsDiscreet = true;
                pap.Playback = false;
            }

            if (((PosQuestionPackage)cmd.ParameterValue).GetDataTable && ((PosQuestionPackage)cmd.ParameterValue).GetDiscreet &&
                ((PosQuestionPackage)cmd.ParameterValue).GetPlayback)
            {
                pap.Grid = Quasaren.Pos.Pos_engine.Instance.SearchingByDate(((PosQuestionPackage)cmd.ParameterValue).Sql,
                    ((PosQuestionPackage)cmd.ParameterValue).From, ((PosQuestionPackage)cmd.ParameterValue).To).Copy();
                pap.IsDiscreet = true;
                pap.Playback = true;
            }

            try
            {
                // A null grid or one without tables is replaced by an empty DataSet, so the client
                // always gets a grid object.
                if (pap.Grid?.Tables?.Count > 0)
                {
                    return ResponsePosInfo(pap);
                }
                pap.Grid = new DataSet();
                return ResponsePosInfo(pap);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Obsługa odebrania żądania przesłania obrazu
        /// </summary>
        /// <param name="cmd"></param>
        private Command ReceivePictureRequest(Command cmd)
        {
            PictureRequest pr = cmd.ParameterValue as PictureRequest;
            if (pr != null)
            {
                ICamera cam = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraByPath(pr.Path);
                if (cam != null && login.User.OwnerGroup.IsAuthorizedCamera(cam))
                {
                    if (!pictureReqTaks.Keys.Contains(cam))
                    {
                        Task newTask;
                        newTask = new Task(() =>
                            {
                                try
                                {
                                    SendCurrentPicture(cam, pr.Size);
                                }
                                catch { }
                                finally
                                {
                                    // The task removes itself when it ends, success or not, so the
                                    // camera can be requested again.
                                    pictureReqTaks.TryRemove(cam, out newTask);
                                }
                            });
                        // Stored before Start, so the finally block always finds its own entry to
                        // remove.
                        pictureReqTaks[cam] = newTask;
                        newTask.Start();
                    }
                    else
                    {
                        Trace.WriteLine("PictureReq in progress... " + cam.ToString());
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Playback handlers pass the typed request to the session and send back whatever it
        /// returns; a payload of the wrong type gives null.
        /// </summary>
        private Command ReceivePlaybackPictureRequest(Command cmd)
        {
            PlaybackPictureRequest pr = cmd.ParameterValue as PlaybackPictureRequest;
            if (pr != null)
            {
                return _session.RequestPlaybackPicture(pr);
            }
            return null;
        }

        private Command ReceiveLiveDataRequest(Command cmd)
        {
            LiveDataRequest pr = cmd.ParameterValue as LiveDataRequest;
            if (pr != null)
            {
                // Live data is started by the session, so there is no direct answer here.
                _session.RequestLiveData(pr);
            }
            return null;
        }

        private Command ReceivePlaybackRequest(Command cmd)
        {
            PlaybackDataRequest pr = cmd.ParameterValue as PlaybackDataRequest;
            if (pr != null)
            {
                return _session.RequestPlaybackData(pr);
            }
            return null;
        }

        /// <summary>
        /// Opens a playback stream for the requested path. On success the reply carries the new
        /// stream's PathId and Suceeded; otherwise it carries the session's result code with the
        /// original path.
        /// </summary>
        private Command ReceivePlaybackCreateSessionRequest(Command cmd)
        {
            PlaybackRequest pr = cmd.ParameterValue as PlaybackRequest;
            PlaybackResponse ret = new PlaybackResponse()
            {
                Path = pr.Path,
                Code = PlaybackResponseCode.Failed
            };

            if (pr != null)
            {
                ret.Code = _session.OpenPlaybackStream(pr.Path, out var s, pr.IsVideoExport);
                if (s != null)
                {
                    ret.Path = s.PathId;
                    ret.Code = PlaybackResponseCode.Suceeded;
                }
            }
            return Command.CreateAnswer(CommandParameters.PlaybackCreateSessionResponse, ret);
        }

        /// <summary>
        /// Closing and keep-alive only reach the session; the client gets no answer.
        /// </summary>
        private Command ReceivePlaybackCloseSessionRequest(Command cmd)
        {
            PlaybackRequest pr = cmd.ParameterValue as PlaybackRequest;
            if (pr != null)
                _session.ClosePlaybackStream(pr.Path);
            return null;
        }

        private Command ReceivePlaybackSessionAliveRequest(Command cmd)
        {
            PlaybackRequest pr = cmd.ParameterValue as PlaybackRequest;
            if (pr != null)
                _session.PlaybackAlive(pr.Path);
            return null;
        }

        private Command ReceivePlaybackDaysListRequest(Command cmd)
        {
            PlaybackRequest pr = cmd.ParameterValue as PlaybackRequest;
            if (pr != null)
            {
                return _session.RequestPlaybackDaysList(pr);
            }
            return null;
        }

        private Command ReceivePlaybackRecordsListRequest(Command cmd)
        {
            PlaybackRecordsListRequest pr = cmd.ParameterValue as PlaybackRecordsListRequest;
            if (pr != null)
            {
                return _session.RequestPlaybackRecordsList(pr);
            }
            return null;
        }

        private Command ReceivePlaybackExistsRequest(Command command)
        {
            PlaybackRecordExistsRequest pr = command.ParameterValue as PlaybackRecordExistsRequest;
            if (pr != null)
                return _session.RequestPlaybackRecordExists(pr);
            return null;
        }

        /// <summary>
        /// Sends the client's audio sample to every device whose camera at that path can play
        /// sound.
        /// </summary>
        private Command ReciveBackAudioPacket(Command cmd)
        {
            foreach (var dev in Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices)
                if (dev.GetCameraByPath(((AudioBackQuestionPackage)cmd.ParameterValue).Path) != null && dev.GetCameraByPath(((AudioBackQuestionPackage)cmd.ParameterValue).Path) is ICameraSpeaker)
                    ((ICameraSpeaker)dev.GetCameraByPath(((AudioBackQuestionPackage)cmd.ParameterValue).Path)).PlayAudioSampleOnCamera(((AudioBackQuestionPackage)cmd.ParameterValue).data);
            return null;
        }

        /// <summary>
        /// Ends back audio on every speaker-capable camera with the given path.
        /// </summary>
        private Command ReciveBackAudioCloseConnectionPacket(Command cmd)
        {
            foreach (var dev in Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices)
                if (dev.GetCameraByPath(((AudioBackQuestionPackage)cmd.ParameterValue).Path) != null && dev.GetCameraByPath(((AudioBackQuestionPackage)cmd.ParameterValue).Path) is ICameraSpeaker)
                    ((ICameraSpeaker)dev.GetCameraByPath(((AudioBackQuestionPackage)cmd.ParameterValue).Path)).DisconnectBackAudio();
            return null;
        }

        /// <summary>
        /// Sets one output when the user's group may use its device and the output is
        /// remote-enabled. An owner id of 0 is resolved through the I/O snapshot by path, and if
        /// that fails an error is logged and id 0 is passed on.
        /// </summary>
        private Command ReciveOutputStateChangeRequest(Command cmd)
        {
            IOStateChangePackage pack = cmd.ParameterValue as IOStateChangePackage;
            if (pack != null)
            {
                int id = pack.OwnerId;
                if (id == 0)
                {
                    ServerIOInfo io = statusIOList.ListIOInfo.Where(a => a.Path == pack.Path).FirstOrDefault();
                    if (io != null)
                        id = io.OwnerQUASARENId;
                    else
                        Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System.Error("Output owner not found: " + pack.Path);
                }
                IDevice dev = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetDeviceById(id);
                // Output paths are compared case-sensitively, because the ignoreCase argument is
                // false.
                DO to_change = dev.DIO.Outputs.Cast<DO>().Where(dO => String.Compare(dO.Path, pack.Path, false) == 0).FirstOrDefault();
                if (to_change.RemoteEnable && this.user.OwnerGroup.IsAuthorizedDevice(to_change.Dev))
                    dev.SetOutput(to_change.Id, pack.On);
            }
            return null;
        }

        /// <summary>
        /// Describes a stream's video and audio format from the camera's current statistics; parts
        /// without data stay at their defaults, and an unknown path gives null.
        /// </summary>
        private Command ReceiveStreamDescribeRequest(Command cmd)
        {
            string path = cmd.ParameterValue as string;
            if (path != null)
            {
                var camera = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraByPath(path);
                if (camera == null)
                    return null;
                Command ret = new Command() { CommandType = CommandType.Answer, Parameter = CommandParameters.StreamDescribe };
                StreamDescribe data = new StreamDescribe();
                data.Path = path;
                data.VideoAspectRatio = camera.VideoAspectRatio;
                HeadFrameVideo cfgV = camera.CameraStats.VideoInfo;
                if (cfgV != null)
                {
                    data.VideoCodec = cfgV.Codec;
                    data.VideoWidth = cfgV.Resolution.Width;
                    data.VideoHeight = cfgV.Resolution.Height;
                }
                HeadFrameAudio cfgA = camera.CameraStats.AudioInfo;
                if (cfgA != null)
                {
                    data.AudioCodec = cfgA.Codec;
                    data.AudioSampling = (int)cfgA.SamplingFrequency;
                    data.AudioBits = (int)cfgA.BitsPerSample;
                    data.AudioChannels = (int)cfgA.Channel;
                }

                ret.ParameterValue = data;
                return ret;
            }

            return null;
        }

        /// <summary>
        /// Starts or stops an integrity check job through the service locator. On success it echoes
        /// the command packet as the answer. Errors are logged and answered with null, as is a
        /// missing session.
        /// </summary>
        private Command ReceiveRecordingsIntegrityCommand(Command cmd)
        {
            if (cmd.ParameterValue is RecordingsIntegrityCommandPacket)
            {
                RecordingsIntegrityCommandPacket command = cmd.ParameterValue as RecordingsIntegrityCommandPacket;
                IntegrityCheckCommand cmdType = command.Command;
                switch (cmdType)
                {
                    case IntegrityCheckCommand.Start:
                        {
                            try
                            {
                                List<ICamera> cameras = new List<ICamera>();
                                // Cameras are looked up by id in the order given, and each result
                                // is added as it is.
                                foreach (var id in command.Ids)
                                    cameras.Add(Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraById(id));

                                var ijm = Quasaren.Common.Root.ServiceLocator.GetService<IIntegrityJobManager>();
                                ijm.NewJob(command.JobId, cameras, command.From, command.To, null, false);
                                if (_session == null) return null;
                                cmd = Command.CreateAnswer(CommandParameters.RecordingsIntegrityCommand, command);
                                return cmd;
                            }
                            catch (Exception ex)
                            {
                                Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System.Error("IntegrityCheck start failed : " + ex.ToString());
                                return null;
                            }
                        }
                    case IntegrityCheckCommand.Stop:
                        {
                            try
                            {
                                var ijm = Quasaren.Common.Root.ServiceLocator.GetService<IIntegrityJobManager>();
                                ijm.Stop(command.JobId);
                                if (_session == null) return null;
                                cmd = Command.CreateAnswer(CommandParameters.RecordingsIntegrityCommand, command);
                                return cmd;
                            }
                            catch (Exception ex)
                            {
                                Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System.Error("IntegrityCheck start failed : " + ex.ToString());
                                return null;
                            }
                        }
                }
            }

            return null;
        }

        /// <summary>
        /// Fetches the report for the packet's job id and sends it back as
        /// RecordingsIntegrityReportTransmit. If that fails, the incoming command itself is
        /// returned, so IsQuestion sends it back to the client.
        /// </summary>
        public Command ReceiveRecordingsIntegrityReport(Command cmd)
        {
            if (cmd != null)
                if (cmd.ParameterValue is RecordingsIntegrityReportPacket)
                {
                    try
                    {
                        RecordingsIntegrityReportPacket packet = cmd.ParameterValue as RecordingsIntegrityReportPacket;
                        var ijm = Quasaren.Common.Root.ServiceLocator.GetService<IIntegrityJobManager>();
                        var report = ijm.GetReport(packet.Id);
                        // odesłanie raportu
                        cmd = Command.CreateAnswer(CommandParameters.RecordingsIntegrityReportTransmit, new RecordingsIntegrityReportPacket()
                        {
                            Id = packet.Id,
                            Report = report
                        });
                        return cmd;
                    }
                    catch (Exception ex)
                    {
                        Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System.Error("ReceiveRecordingsIntegrityReport  progress failed : " + ex.ToString());
                    }
                }

            return cmd;
        }

        /// <summary>
        /// Handles every export step under one request type: Store starts a job, InProgress reports
        /// progress, Cancel stops a job. The request's paths select the cameras the user may see. A
        /// group without export permission gets NotAllowed, a request without a path gets null, and
        /// exceptions are logged with a null answer.
        /// </summary>
        private Command ReceiveExportDataRequest(Command cmd)
        {
            try
            {
                ExportDataRequest exportDataRequest = cmd.ParameterValue as ExportDataRequest;
                if (!user.OwnerGroup.ExportActive)
                {
                    // grupa nie ma uprawnien
                    ExportDataResponse tout = new ExportDataResponse(exportDataRequest);
                    tout.State = ExportDataState.NotAllowed;
                    return GetAnswer(cmd.Parameter, tout);
                }

                if (exportDataRequest != null && !string.IsNullOrEmpty(exportDataRequest.Path))
                {
                    ExportDataResponse exportDataResponse = new ExportDataResponse(exportDataRequest);
                    exportDataResponse.State = ExportDataState.Idle;

                    // Several cameras can be asked for at once, separated by ';' or '|'. For
                    // example "a;b|c" gives three paths, and only known and authorized cameras are
                    // kept.
                    string[] streamPaths = exportDataRequest.Path.Split(new char[] { ';', '|' });
                    List<ICamera> cams = null;
                    string identificationName = "";

                    foreach (var cpath in streamPaths)
                    {
                        var cam = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraByPath(cpath);
                        if (cam != null && login.User.OwnerGroup.IsAuthorizedCamera(cam))
                        {
                            if (cams == null)
                                cams = new List<ICamera>();
                            cams.Add(cam);
                            // Camera names are joined with '_', so cameras named Gate and Hall
                            // give "Gate_Hall", and the result is made file-name safe before it is
                            // passed to the export.
                            if (!string.IsNullOrEmpty(identificationName))
                                identificationName += "_";
                            identificationName += cam.Name;
                        }
                    }
                    identificationName = Seldelor.Utilities.IO.IOConverter.GetSafeFileName(identificationName);
                    if (cams != null)
                    {
                        switch (exportDataRequest.State)
                        {
                            #region Store

                            case ExportDataState.Store:
                                {
                                    // At least 1 GB must be free on the export path, or the answer
                                    // is NoFreeSpace.
                                    if (!Quasaren.Common.Calculate.DiskSize.ContainsFreeSpaceGB_Path(AviExportPath, 1))
                                    {
                                        // błąd zapisu
                                        exportDataResponse.State = ExportDataState.NoFreeSpace;
                                        break;
                                    }

                                    ExportJob job;
                                    // A repeated Store for an id that is already tracked reports
                                    // that job's progress instead of starting a second export.
                                    if (aviExportProgress.TryGetValue(exportDataRequest.IdentificationName, out job))
                                    {
                                        exportDataResponse.State = ExportDataState.InProgress;
                                        exportDataResponse.Progress = (int)job.Progress;
                                    }
                                    else
                                    {
                                        // uruchom zadanie
                                        if (ExportFactory.Export(exportDataRequest.Format == DataFormat.AVI, cams, exportDataRequest.TimeStart, exportDataRequest.TimeEnd,
                                            ref job, AviExportPath, user, false, identificationName))
                                        {
                                            job.Request = exportDataRequest;
                                            // Registered under the client's id before Start, so
                                            // progress and cancel requests find the job.
                                            aviExportProgress[exportDataRequest.IdentificationName] = job;

                                            if (job.AviBuilder != null)
                                            {
                                                job.AviBuilder.ExportAudioVideoOptions = ExportStreamType.Merged;

                                                // Both or neither of Audio and Video give a merged
                                                // export; only one of them exports just that stream.
                                                if ((exportDataRequest.Video && exportDataRequest.Audio) || (!exportDataRequest.Audio && !exportDataRequest.Video))
                                                    job.AviBuilder.ExportAudioVideoOptions = ExportStreamType.Merged;
                                                else if (exportDataRequest.Audio)
                                                    job.AviBuilder.ExportAudioVideoOptions = ExportStreamType.Audio;
                                                else
                                                    job.AviBuilder.ExportAudioVideoOptions = ExportStreamType.Video;
                                            }

                                            if (exportDataRequest.MaxFileSize > 0)
                                                job.ExportBuilder.MaxBytesSize = exportDataRequest.MaxFileSize;

                                            // The POS engine's export mode is set before Start, so
                                            // the job runs with the right transaction setting.
                                            if (exportDataRequest.POS && Quasaren.Common.Root.PosssEngine != null)
                                            {
                                                Quasaren.Common.Root.PosssEngine.SetExportIsTransactionExport();
                                                Quasaren.Common.Root.PosssEngine.SetExportIsPosnet(exportDataRequest.ExportIsPosnet);
                                            }
                                            else
                                                Quasaren.Common.Root.PosssEngine?.SetExportIsNotTransactionExport();

                                            job.Start();
                                            exportDataResponse.State = ExportDataState.Store;
                                        }
                                        else
                                        {
                                            exportDataResponse.State = ExportDataState.Busy;
                                        }
                                    }
                                    break;
                                }

                            #endregion Store

                            #region Progress

                            case ExportDataState.InProgress:
                                {
                                    exportDataResponse.State = ExportDataState.InProgress;
                                    ExportJob job;
                                    if (!aviExportProgress.TryGetValue(exportDataRequest.IdentificationName, out job))
                                    {
                                        // nie ma takiego zadania
                                        exportDataResponse.State = ExportDataState.UnknownExport;
                                    }
                                    else
                                    {
                                        // Progress is truncated to an int; a finished job turns
                                        // the state into Success or Error, but the entry stays
                                        // tracked.
                                        exportDataResponse.Progress = (int)job.Progress;
                                        if (job.Finished)
                                        {
                                            if (job.Success)
                                            {
                                                exportDataResponse.State = ExportDataState.Success;
                                            }
                                            else
                                            {
                                                exportDataResponse.State = ExportDataState.Error;
                                            }
                                        }
                                    }
                                    break;
                                }

                            #endregion Progress

                            #region Cancel

                            case ExportDataState.Cancel:
                                {
                                    if (aviExportProgress.TryGetValue(exportDataRequest.IdentificationName, out ExportJob job))
                                    {
                                        exportDataResponse.State = ExportDataState.Canceled;
                                        exportDataResponse.Progress = (int)job.Progress;
                                        job.Stop();
                                        aviExportProgress.TryRemove(exportDataRequest.IdentificationName, out job);
                                    }
                                    else
                                    {
                                        exportDataResponse.State = ExportDataState.Error;
                                    }
                                    break;
                                }

                            #endregion Cancel

                            default:
                                exportDataResponse.State = ExportDataState.Error;
                                break;
                        }

                        // After an error, cancel, unknown id or lack of space, any job still
                        // tracked under the id is stopped and dropped, and its builder message
                        // goes into the answer.
                        if (exportDataResponse.State == ExportDataState.UnknownExport ||
                            exportDataResponse.State == ExportDataState.Error ||
                            exportDataResponse.State == ExportDataState.Canceled ||
                            exportDataResponse.State == ExportDataState.NoFreeSpace
                           )
                        {
                            ExportJob job;
                            if (aviExportProgress.TryGetValue(exportDataRequest.IdentificationName, out job))
                            {
                                exportDataResponse.Message = job.ExportBuilder.Message;
                                job.Stop();
                                aviExportProgress.TryRemove(exportDataRequest.IdentificationName, out job);
                            }
                        }
                    }
                    else
                        exportDataResponse.State = ExportDataState.Error;

                    return GetAnswer(cmd.Parameter, exportDataResponse);
                }
            }
            catch (Exception ex)
            {
                Quasaren.Common.Root.LogException("ReceiveExportDataRequest: " + ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// With a folder, it takes the finished job out of aviExportProgress and lists its output
        /// files under job.Folder, so a second listing of the same folder finds no job and only
        /// logs. Without a folder, it lists every file in the user's export directory.
        /// </summary>
        private Command ReceiveExportDataListRequest(Command cmd)
        {
            ExportDataListRequest edlr = cmd.ParameterValue as ExportDataListRequest;
            if (edlr != null)
            {
                ExportDataListResponse edlrRet = new ExportDataListResponse();
                if (!string.IsNullOrEmpty(edlr.Folder))
                {
                    ExportJob job;
                    if (aviExportProgress.TryRemove(edlr.Folder, out job))
                    {
                        edlrRet.Folder = edlr.Folder;
                        edlrRet.Items = new List<ItemInfo>();
                        foreach (var file in job.ExportBuilder.FileList)
                        {
                            var alternateFile = new ItemInfo(Path.Combine(job.Folder, new FileInfo(file).Name));
                            if (!string.IsNullOrEmpty(alternateFile.Name))
                                edlrRet.Items.Add(alternateFile);
                        }
                    }
                    else
                    {
                        Quasaren.Common.Root.LogException("Export task not found (probably different time zone between client and server)");
                    }
                }
                else
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(UserAviExportPath);
                    if (dirInfo.Exists)
                    {
                        edlrRet.Items = new List<ItemInfo>();
                        foreach (var f in dirInfo.EnumerateFiles())
                            edlrRet.Items.Add(new ItemInfo(f));
                    }
                }
                return GetAnswer(CommandParameters.AviExportList, edlrRet);
            }
            return null;
        }

        /// <summary>
        /// Only CameraChannel cameras can raise an alarm; there is no answer either way.
        /// </summary>
        private Command ReceiveAlarmActivateRequest(Command cmd)
        {
            string path = cmd.ParameterValue as string;
            if (path != null)
            {
                Devices.CameraChannel cam = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraByPath(path) as Devices.CameraChannel;
                if (cam == null)
                    return null;
                cam.ActivateAlarm();
            }
            return null;
        }

        /// <summary>
        /// Adds the chunk size in bits to the shared counter and reports true when the counter is
        /// over ServerTransferLimit. The counter starts again when Time.IsTimeout(1, …) sees the
        /// window over, and that reset also drops the chunk just added. For example, with a limit
        /// of 8,000,000, three 400,000-byte chunks in one window add 3,200,000 bits each, so the
        /// third one reports true.
        /// </summary>
        private static bool LimitDataTransfer(long dataSize)
        {
            lock (syncTransfer)
            {
                DateTime currTime = DateTime.Now;
                transferSize += dataSize * 8;
                if (Time.IsTimeout(1, timeTranferSec, currTime))
                {
                    transferSize = 0;
                    timeTranferSec = currTime;
                }
                if (transferSize > Quasaren.Common.Root.Setup.ServerTransferLimit)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Serves one chunk of an export file. The file is opened once and cached in filesUpload,
        /// the stream is moved to the requested offset, and at most Size bytes are read from there.
        /// When the throttle trips, the answer has no data but keeps the file name and offset, so
        /// the client can ask for the same chunk again.
        /// </summary>
        private Command ReceiveExportDataDownloadRequest(Command cmd)
        {
            try
            {
                timeLastDownloadAviReq = DateTime.Now;
                ExportDataDownloadRequest edd = cmd.ParameterValue as ExportDataDownloadRequest;
                if (edd != null)
                {
                    ExportDataDownloadResponse eddr = new ExportDataDownloadResponse();
                    // Path.GetFileName drops any directory part the client sends, so only files
                    // directly inside the user's export directory can be read.
                    string fileName = Path.Combine(UserAviExportPath, Path.GetFileName(edd.FileName));
                    FileStream fileStream = null;


                    if (!filesUpload.TryGetValue(fileName, out fileStream))
                    {
                        FileInfo alternateFile = new FileInfo(fileName);

                        if (alternateFile.Exists)
                        {
                            // FileShare.Read lets other readers open the file but not delete it,
                            // which is why the remove request closes the cached stream first.
                            fileStream = alternateFile.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
                            if (fileStream != null)
                                filesUpload[fileName] = fileStream;
                        }
                    }

                    int readBytes = 0;

                    if (fileStream != null)
                    {
                        try
                        {
                            if (fileStream.Position != edd.Offset)
                                fileStream.Position = edd.Offset;
                            long currentReadSize = edd.Size;

                            // ograniczenie przesylanych informacji (limit klient/server)

                            if (LimitDataTransfer(currentReadSize))
                            {
                                currentReadSize = 0;
                                eddr.FileName = edd.FileName;
                                eddr.Offset = edd.Offset;
                                // The pause slows down a client that keeps asking while over the
                                // limit.
                                Thread.Sleep(100);
                            }

                            // Clamps the read to the end of the file: with length 1000, offset 900
                            // and size 500, 100 bytes are read.
                            if (currentReadSize > fileStream.Length - edd.Offset)
                                currentReadSize = fileStream.Length - edd.Offset;
                            if (currentReadSize > 0)
                            {
                                byte[] buf = new byte[currentReadSize];
                                readBytes = fileStream.Read(buf, 0, buf.Length);
                                eddr.Data = buf;
                                eddr.FileName = edd.FileName;
                                eddr.Offset = edd.Offset;

                            }
                            // When the read reaches the end of the file, the stream is closed and
                            // removed, so the next request opens the file anew.
                            if (fileStream.Length < fileStream.Position + 1)
                            {
                                fileStream.Close();
                                filesUpload.TryRemove(fileName, out fileStream);
                            }


                        }
                        catch (Exception)
                        {
                            // A failing seek or read drops the cached stream; the answer then has
                            // no data.
                            fileStream.Close();
                            filesUpload.TryRemove(fileName, out fileStream);
                        }
                    }

                    return GetAnswer(CommandParameters.AviExportDataDownload, eddr);
                }
            }
            catch (Exception e)
            {
                Quasaren.Common.Root.LogException("ReceiveExportDataDownloadRequest: " + e.ToString());
            }
            return null;
        }

        /// <summary>
        /// Runs at the start of every question. When Time.IsTimeout(10, …) reports that no download
        /// chunk came for that long, it closes every open download stream and clears the marker.
        /// </summary>
        private void TryCloseUploadFiles()
        {
            if (timeLastDownloadAviReq != DateTime.MinValue)
                if (Time.IsTimeout(10, timeLastDownloadAviReq))
                {
                    try { CloseAllUploadFiles(); } catch { }
                    timeLastDownloadAviReq = DateTime.MinValue;
                }
        }

        private void CloseAllUploadFiles()
        {
            foreach (FileStream fs in filesUpload.Values)
            {
                fs.Close();
            }
            filesUpload.Clear();
        }

        /// <summary>
        /// Each name is reduced to its file name inside the user's export directory before the
        /// matching cached stream is closed.
        /// </summary>
        private void CloseUploadFiles(List<string> files)
        {
            foreach (string file in files)
            {
                string fileName = Path.Combine(UserAviExportPath, new FileInfo(file).Name);
                FileStream tmpFileStram = null;
                if (filesUpload.TryRemove(fileName, out tmpFileStram))
                {
                    tmpFileStram.Close();
                }
            }
        }

        /// <summary>
        /// Deletes one file from the user's export directory, closing a cached download stream on
        /// it first. Success stays false when the file is missing or the delete throws.
        /// </summary>
        private Command ReceiveExportDataRemoveRequest(Command cmd)
        {
            ExportDataRemoveRequest edd = cmd.ParameterValue as ExportDataRemoveRequest;
            if (edd != null)
            {
                ExportDataRemoveResponse eddr = new ExportDataRemoveResponse();
                eddr.FileName = edd.FileName;
                eddr.Folder = edd.Folder;

                string fileName = Path.Combine(UserAviExportPath, Path.GetFileName(edd.FileName));

                FileInfo alternateFile = new FileInfo(fileName);

                if (alternateFile.Exists)
                {
                    try
                    {
                        FileStream fileStream = null;
                        if (filesUpload.TryRemove(fileName, out fileStream))
                            fileStream.Close();

                        alternateFile.Delete();
                        eddr.Success = true;
                    }
                    catch (Exception)
                    {
                    }
                }

                return GetAnswer(CommandParameters.AviExportDataRemove, eddr);
            }
            return null;
        }

        /// <summary>
        /// When given a finished job, it stops tracking the job and notifies the client with
        /// Success or Error under AviExportNotify; jobs without an ExportDataRequest are ignored.
        /// </summary>
        private void OnExportFinihed(ExportJob job)
        {
            if (job != null)
            {
                ExportDataRequest exportDataRequest = job.Request as ExportDataRequest;
                if (exportDataRequest != null)
                {
                    ExportJob jobTmp;
                    aviExportProgress.TryRemove(exportDataRequest.IdentificationName, out jobTmp);

                    ExportDataResponse exportDataResponse = new ExportDataResponse(exportDataRequest);
                    if (job.Success)
                        exportDataResponse.State = ExportDataState.Success;
                    else
                        exportDataResponse.State = ExportDataState.Error;

                    SendAnswer(CommandParameters.AviExportNotify, exportDataResponse);
                }
            }
        }

        // PTZ zdalne
        private Command RecivePTZ(Command cmd)
        {
            if (login.User.OwnerGroup.PtzActive == true)
            {
                PTZPackage ptz = cmd.ParameterValue as PTZPackage;
                if (ptz != null)
                {
                    ICamera tmpUClient = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraByPath(ptz.Path);
                    if (tmpUClient is ICameraPTZ)
                    {
                        if (!login.User.OwnerGroup.PTZ_FullAccessPermision(tmpUClient.QuasarenId))
                            return null;

                        string error = "";
                        if (CameraChannel.IsPtzAllow(login.User, tmpUClient, ref error))
                        {
                            // Commands go to the main stream's PTZ interface, while SimpleMove
                            // also stamps the division stream.
                            ICameraPTZ smallCamPtz = (ICameraPTZ)tmpUClient.StreamMain;
                            ICameraPTZ bigCamPtz = (ICameraPTZ)tmpUClient.StreamDivision;
                            switch (ptz.Function)
                            {
                                case PTZcameraFunction.SimpleMove:
                                    smallCamPtz.PtzMove(ptz.X, ptz.Y, ptz.Z, login.User.Name);
                                    // SimpleMove stamps both streams one month ahead of now.
                                    smallCamPtz.PtzLastTimeStamp = DateTime.Now.AddMonths(1);
                                    bigCamPtz.PtzLastTimeStamp = DateTime.Now.AddMonths(1);
                                    break;

                                case PTZcameraFunction.Move:

                                    smallCamPtz.PtzMove(ptz.X, ptz.Y, ptz.Z, login.User.Name);
                                    break;

                                case PTZcameraFunction.Stop:

                                    smallCamPtz.PtzStop(login.User.Name);
                                    break;

                                default:
                                    // Any other function passes only the first element of Param.
                                    smallCamPtz.PtzFunction(ptz.Function, ptz.Param[0], login.User.Name);
                                    break;
                            }
                        }
                        else
                        {
                            if ((DateTime.Now - TimeStampUpdatePtz).TotalMilliseconds > 200)
                            {
                                SendPtzStatus(error, ptz.Path);
                                TimeStampUpdatePtz = DateTime.Now;
                            }
                        }
                    }
                }
            }
            return null;
        }

        #region Log

        /// <summary>
        /// Answers a log page query. Groups with remote log access or Admin get the total count and
        /// the requested rows of device or application logs; others get an empty package flagged
        /// false.
        /// </summary>
        private Command ReciveLogRequest(Command cmd)
        {
            LogReqPackage logPack = cmd.ParameterValue as LogReqPackage;
            if (logPack != null)
            {
                Command ret = new Command();
                ret.CommandType = CommandType.Answer;
                ret.Parameter = CommandParameters.LogRespond;

                if (login.User.OwnerGroup.RemoteLogActive || login.User.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Admin)
                {
                    // Drops cameras from the filter that the user may not see before running the
                    // query.
                    LogFilter logFilter = TranslateRemoteFilter(logPack.Filter);
                    // A filter with no log types selected is widened to all types, all visible.
                    if (logFilter.DLogsData.Count == 0)
                    {
                        logFilter.AddAllTypes();
                        logFilter.SetVisibilityForAll(true);
                    }

                    // w przypadku braku okreslenia, zwracamy ttylko wpisy aktualnego uzytkownika
                    // checkbox usersum = brak zaznaczonych + gui jest bez ograniczenien
                    if (logFilter.UserID.Count == 0)
                        logFilter.UserID.Add(login.User.ID);
                    else if (logFilter.UserID.Count == 1 && logFilter.UserID[0] == 12)// ( -1) bedzie to 12 ale w bazie
                        logFilter.UserID = SQuasarenRoot.USER_MANAGER.GetAllUsers().Select(u => u.ID).ToList();

                    int TotalResult;
                    DataTable GridRecord;
                    if (logPack.logCategory == Quasaren.Vss.Enums.LogCategory.Device)
                    {
                        // liczba wyników odpowiadających kryteriom filtrowania
                        TotalResult = Quasaren.Common.Root.LogSystemObject.CountLogDevice(logFilter, logPack.SearchedWord);
                        // zwrocone rekordy
                        GridRecord = Quasaren.Common.Root.LogSystemObject.GetDeviceLogs(logPack.SearchedWord, logPack.StartRecord, logPack.CountRecord, logFilter,
                            logPack.OrderBy, logPack.AscOrder, logPack.OrderColumnName, logPack.OrderColumnIndex);
                    }
                    else
                    {
                        TotalResult = Quasaren.Common.Root.LogSystemObject.CountLogApplication(logFilter);
                        GridRecord = Quasaren.Common.Root.LogSystemObject.GetApplicationLogs(logPack.SearchedWord, logPack.StartRecord, logPack.CountRecord, logFilter,
                            logPack.OrderBy, logPack.AscOrder, logPack.OrderColumnName, logPack.OrderColumnIndex);
                    }

                    ret.ParameterValue = new RecordsPackage(logPack.logCategory, TotalResult, GridRecord, true);
                }
                else
                    ret.ParameterValue = new RecordsPackage(logPack.logCategory, 0, null, false);

                return ret;
            }

            return null;
        }

        /// <summary>
        /// Collects the remote-enabled I/O of every device into one list; exceptions are logged and
        /// give null, so UpdateState keeps the old list.
        /// </summary>
        private ServerIOList GenerateIOList()
        {
            try
            {
                ServerIOList tmpIOL = new ServerIOList();
                var devices = Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices;
                foreach (IDevice device in devices)
                {
                    List<ServerIOInfo> remoteIoForDev = RemoteIOForDev(device);
                    if (remoteIoForDev.Count > 0)
                        tmpIOL.ListIOInfo.AddRange(remoteIoForDev);
                }
                return tmpIOL;
            }
            catch (Exception e)
            {
                Quasaren.Common.Root.LogSystemObject.AddLogException("GenerateIOList: " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Changes the filter it is given and returns it: only cameras that exist and that the
        /// group may see stay in DevID.
        /// </summary>
        private LogFilter TranslateRemoteFilter(LogFilter logFilter)
        {
            var originalDevs = logFilter.DevID;
            logFilter.DevID = new List<LogFilterCamera>();
            foreach (var camera in originalDevs)
            {
                ICamera tmpUClient = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraById(camera.ObjectID);
                if (tmpUClient != null)
                    if (login.User.OwnerGroup.IsAuthorizedCamera(tmpUClient))
                        logFilter.DevID.Add(camera);
            }
            return logFilter;
        }

        #endregion Log

        #endregion Pytania

        /// <summary>
        /// Answers from the client are accepted but lead to no action.
        /// </summary>
        private void IsAnswer(Command cmd)
        {
        }

        /// <summary>
        /// Dispatches one question by its parameter and sends any non-null answer through the
        /// session, passing the original command with it. Cases that call
        /// ConvertJSONObject&lt;T&gt; do so before the handler reads ParameterValue as T. Download
        /// streams that have sat idle are closed before each question.
        /// </summary>
        private void IsQuestion(Command cmd)
        {
            TryCloseUploadFiles();
            Command answer = null;

            switch (cmd.Parameter)
            {
                case CommandParameters.Hello:
                    answer = ReceiveHello(cmd);
                    break;

                case CommandParameters.ServerInfo:
                    ConvertJSONObject<QuasarenInfo>(cmd);
                    answer = ReceiveServerServerInfo(cmd);
                    break;
                case CommandParameters.ReceiveQuasarenHddStatus:
                    answer = ReceiveQuasarenHddStatus(cmd);
                    break;

                case CommandParameters.ServerNameRequest:
                    answer = ReceiveServerNameRequest(cmd);
                    break;

                case CommandParameters.ServerVersion:
                    answer = ReceiveServerVersion();
                    break;

                case CommandParameters.TimeServer:
                    answer = ReceiveTimeServer();
                    break;

                case CommandParameters.ReceiveChannelList:
                    answer = ReceiveChannelList();
                    break;

                case CommandParameters.CameraListRequest:
                    answer = ReceivePlaybackList();
                    break;

                case CommandParameters.ReciveIOStateRequest:
                    answer = ReceiveIOStateList();
                    break;

                case CommandParameters.PtzQuestion:
                    ConvertJSONObject<PTZPackage>(cmd);
                    answer = RecivePTZ(cmd);
                    break;

                case CommandParameters.LogRequest:
                    ConvertJSONObject<LogReqPackage>(cmd);
                    answer = ReciveLogRequest(cmd);
                    break;

                case CommandParameters.ReciveOutputStateChanged:
                    ConvertJSONObject<IOStateChangePackage>(cmd);
                    answer = ReciveOutputStateChangeRequest(cmd);
                    break;

                case CommandParameters.ReciveIOList:
                    answer = ReceiveIOList();
                    break;

                case CommandParameters.PosInfoRequest:
                    ConvertJSONObject<PosQuestionPackage>(cmd);
                    answer = RecivePosInfo(cmd);
                    break;

                case CommandParameters.PosListInfoRequest:
                    ConvertJSONObject<PosQuestionPackage>(cmd);
                    answer = RecivePosInfo(cmd);
                    break;

                case CommandParameters.ReceiveCountersRequest:
                    // The counters engine sends this answer itself, so answer stays null here.
                    Quasaren.Common.Root.CountersEngine.AnswerForListReqest();
                    break;

                case CommandParameters.ReciveBackAudioPacket:
                    ConvertJSONObject<AudioBackQuestionPackage>(cmd);
                    answer = ReciveBackAudioPacket(cmd);
                    break;

                case CommandParameters.ReciveBackAudioCloseConnectionPacket:
                    ConvertJSONObject<AudioBackQuestionPackage>(cmd);
                    answer = ReciveBackAudioCloseConnectionPacket(cmd);
                    break;

                case CommandParameters.ChangalarmStatePanic:
                    // Only groups with the Panic flag may switch panic; the value must be a bool.
                    if (user.OwnerGroup.Panic)
                        Quasaren.Common.Root.SetPanic((bool)cmd.ParameterValue, user);
                    break;

                case CommandParameters.PictureRequest:
                    ConvertJSONObject<PictureRequest>(cmd);
                    answer = ReceivePictureRequest(cmd);
                    break;

                case CommandParameters.LiveDataRequest:
                    ConvertJSONObject<LiveDataRequest>(cmd);
                    answer = ReceiveLiveDataRequest(cmd);
                    break;

                case CommandParameters.PlaybackCreateSessionRequest:
                    ConvertJSONObject<PlaybackRequest>(cmd);
                    answer = ReceivePlaybackCreateSessionRequest(cmd);
                    break;

                case CommandParameters.PlaybackCloseSessionRequest:
                    ConvertJSONObject<PlaybackRequest>(cmd);
                    answer = ReceivePlaybackCloseSessionRequest(cmd);
                    break;

                case CommandParameters.PlaybackSessionAlive:
                    ConvertJSONObject<PlaybackRequest>(cmd);
                    answer = ReceivePlaybackSessionAliveRequest(cmd);
                    break;

                case CommandParameters.PlaybackDataRequest:
                    ConvertJSONObject<PlaybackDataRequest>(cmd);
                    answer = ReceivePlaybackRequest(cmd);
                    break;

                case CommandParameters.PlaybackPictureRequest:
                    ConvertJSONObject<PlaybackPictureRequest>(cmd);
                    answer = ReceivePlaybackPictureRequest(cmd);
                    break;

                case CommandParameters.PlaybackDaysListRequest:
                    ConvertJSONObject<PlaybackRequest>(cmd);
                    answer = ReceivePlaybackDaysListRequest(cmd);
                    break;

                case CommandParameters.PlaybackRecordsListRequest:
                    ConvertJSONObject<PlaybackRecordsListRequest>(cmd);
                    answer = ReceivePlaybackRecordsListRequest(cmd);
                    break;

                case CommandParameters.PlaybackRecordExistsRequest:
                    ConvertJSONObject<PlaybackRecordExistsRequest>(cmd);
                    answer = ReceivePlaybackExistsRequest(cmd);
                    break;

                case CommandParameters.ReceiveStreamDescribe:
                    answer = ReceiveStreamDescribeRequest(cmd);
                    break;

                case CommandParameters.WelrinixPtzCgiSend:
                    ConvertJSONObject<WelrinixPtzParam>(cmd);
                    answer = ReceiveWelrinixPtzCgiRequest(cmd);
                    break;

                case CommandParameters.RecordingsIntegrityCommand:
                    ConvertJSONObject<RecordingsIntegrityCommandPacket>(cmd);
                    answer = ReceiveRecordingsIntegrityCommand(cmd);
                    break;

                case CommandParameters.RecordingsIntegrityReport:
                    ConvertJSONObject<RecordingsIntegrityReportPacket>(cmd);
                    answer = ReceiveRecordingsIntegrityReport(cmd);
                    break;

                case CommandParameters.AviExportRequest:
                    ConvertJSONObject<ExportDataRequest>(cmd);
                    answer = ReceiveExportDataRequest(cmd);
                    break;

                case CommandParameters.AviExportAlternateFilesRequest:
                    ConvertJSONObject<ExportDataListRequest>(cmd);
                    answer = ReceiveExportDataListRequest(cmd);
                    break;

                case CommandParameters.AviExportDataDownload:
                    ConvertJSONObject<ExportDataDownloadRequest>(cmd);
                    answer = ReceiveExportDataDownloadRequest(cmd);
                    break;

                case CommandParameters.AviExportDataRemove:
                    ConvertJSONObject<ExportDataRemoveRequest>(cmd);
                    answer = ReceiveExportDataRemoveRequest(cmd);
                    break;

                case CommandParameters.AlarmActivateRequest:
                    answer = ReceiveAlarmActivateRequest(cmd);
                    break;
                case CommandParameters.ConnectMessage:
                    answer = ReceiveConnectDisconnect(cmd, true);
                    break;
                case CommandParameters.DisconnectMessage:
                    answer = ReceiveConnectDisconnect(cmd, false);
                    break;
            }
            if (answer != null)
            {
                _session?.SendCommand(answer, cmd);
            }
        }

        /// <summary>
        /// Stores the client type the client sent and answers with the server's configured name.
        /// </summary>
        private Command ReceiveHello(Command cmd)
        {
            _session.ClientType = cmd.ParameterValue as string;

            return Command.CreateAnswer(CommandParameters.Hello, Quasaren.Common.Root.QuasarenServer.Configure.ToString());
        }

        /// <summary>
        /// Accepts either a List&lt;T&gt; or a single T and gives a list; for example "cam1" gives
        /// ["cam1"] and 5 gives [5]. Anything else gives null.
        /// </summary>
        private static List<T> ConvertToValueToList<T>(object val)
        {
            if (val is List<T>)
                return val as List<T>;
            else if (val is T)
                return new List<T>() { (T)val };
            return null;
        }

        /// <summary>
        /// Connects or disconnects what the client names, by stream paths or by object ids. A path
        /// on a device with more than two channels counts as a single camera, otherwise as its
        /// whole device. Cameras whose device is also named are dropped, so the device-level action
        /// covers them. Each action is logged for the current user, and there is no answer.
        /// </summary>
        protected virtual Command ReceiveConnectDisconnect(Command cmd, bool connect)
        {
            List<ICamera> streams = new List<ICamera>();
            List<IDeviceIP> devices = new List<IDeviceIP>();

            ConvertToValueToList<string>(cmd.ParameterValue)
                ?.ForEach(path =>
                {
                    var cam = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraByPath(path);
                    if ((cam?.Device as IDevice).ChannelsCount > 2)
                        streams.Add(cam);
                    else
                        devices.Add(cam.Device as IDeviceIP);
                });

            ConvertToValueToList<int>(cmd.ParameterValue)
                ?.ForEach(id =>
                {
                    var tmp = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetById(id);
                    if (tmp is ICamera)
                        streams.Add(tmp as ICamera);
                    else if (tmp is IDeviceIP)
                        devices.Add(tmp as IDeviceIP);
                });

            // Without this step a camera would be started or stopped again by its own device's
            // connect or disconnect.
            devices.ForEach(d => streams.RemoveAll(s => s.Device == d));

            if (connect)
            {
                devices.ForEach(d =>
                {
                    DeviceIP.AsyncConnectAndPlay(d, true);
                    Quasaren.Common.Root.LogDevice(Quasaren.Common.Enums.LogSystem.LogType.RemoteConnection, Vss.Enums.Priority.INFORMATION, Quasaren.Common.Enums.LogSystem.Confirm.Informational, d, null, StaticTexts.text_Connect, User);
                });
                streams.ForEach(c =>
                {
                    // A camera on a device that is not connected connects the device first without
                    // play, then plays the camera.
                    if (!(c.Device as IDeviceIP).IsConnected)
                        DeviceIP.AsyncConnectAndPlay(c.Device as IDeviceIP, false);
                    DeviceIP.AsyncCameraPlay(c);
                    Quasaren.Common.Root.LogDevice(Quasaren.Common.Enums.LogSystem.LogType.RemoteConnection, Vss.Enums.Priority.INFORMATION, Quasaren.Common.Enums.LogSystem.Confirm.Informational, c.Device, c, StaticTexts.text_Connect, User);
                });
            }
            else
            {
                devices.ForEach(d =>
                {
                    DeviceIP.AsyncDisconnect(d);
                    Quasaren.Common.Root.LogDevice(Quasaren.Common.Enums.LogSystem.LogType.RemoteConnection, Vss.Enums.Priority.WARN, Quasaren.Common.Enums.LogSystem.Confirm.Informational, d, null, StaticTexts.text_Disconnect, User);
                });
                streams.ForEach(c =>
                {
                    DeviceIP.AsyncCameraStop(c);
                    Quasaren.Common.Root.LogDevice(Quasaren.Common.Enums.LogSystem.LogType.RemoteConnection, Vss.Enums.Priority.WARN, Quasaren.Common.Enums.LogSystem.Confirm.Informational, c.Device, c, StaticTexts.text_Disconnect, User);
                });
            }

            return null;
        }

        /// <summary>
        /// Reports the server name, version and startup time. If the client says it handles time
        /// zones, the session is switched to time-zone-aware mode, and the reply echoes that flag.
        /// </summary>
        private Command ReceiveServerServerInfo(Command cmd)
        {
            if (_session == null) return null;

            ServerInfo serverInfo = new ServerInfo();
            serverInfo.Name = Quasaren.Common.Root.QuasarenServer.Configure.ToString();
            serverInfo.Version = Quasaren.Common.Static.Version.QuasarenVersion.ToString();
            serverInfo.StartupTime = Quasaren.Common.Root.QuasarenServer.Info.StartupTime;
            if (cmd.ParameterValue is QuasarenInfo quasarenInfo)
                serverInfo.TimeZoneAware = quasarenInfo.TimeZoneAware;
            if (serverInfo.TimeZoneAware)
                _session.SetTimeZoneAware(true);
            return Command.CreateAnswer(CommandParameters.ServerInfo, serverInfo);
        }

        private Command ReceiveQuasarenHddStatus(Command cmd)
        {
            // Computed from the camera snapshot; there is no answer before the first snapshot
            // exists.
            if (_session == null || statusDevList == null) return null;
            QuasarenHddStatus nhs = QuasarenHddStatus.UpdateHddInfo(statusDevList.StreamsInfo);
            return Command.CreateAnswer(CommandParameters.ReceiveQuasarenHddStatus, nhs);
        }

        private Command ReceiveServerNameRequest(Command cmd)
        {
            if (_session == null) return null;
            return Command.CreateAnswer(CommandParameters.ServerNameRequest, Quasaren.Common.Root.QuasarenServer.Configure.ToString());
        }

        /// <summary>
        /// With ASAP serialization the version goes out as a VersionPackage with plain properties
        /// instead of a System.Version.
        /// </summary>
        protected Command ReceiveServerVersion()
        {
            object ver = Quasaren.Common.Static.Version.QuasarenVersion;
            if (_session?.SerializationType == SerializationMethod.ASAP) ver = new VersionPackage(Quasaren.Common.Static.Version.QuasarenVersion);
            return Command.CreateAnswer(CommandParameters.ServerVersion, ver);
        }

        /// <summary>
        /// Flat copy of the six System.Version components for ASAP serialization.
        /// </summary>
        private class VersionPackage
        {
            public int Revision { get; set; }
            public int Build { get; set; }
            public int Minor { get; set; }
            public int Major { get; set; }
            public short MajorRevision { get; set; }
            public short MinorRevision { get; set; }

            public VersionPackage(System.Version ver)
            {
                Revision = ver.Revision;
                Build = ver.Build;
                Minor = ver.Minor;
                Major = ver.Major;
                MajorRevision = ver.MajorRevision;
                MinorRevision = ver.MinorRevision;
            }
        }

        private Command ReceiveTimeServer()
        {
            return Command.CreateAnswer(CommandParameters.TimeServer, DateTime.Now);
        }

        /// <summary>
        /// User name of the logged-in user, or null before login.
        /// </summary>
        public string Login
        {
            get
            {
                if (login != null)
                    return this.login.User.Login.UserName;
                else
                    return null;
            }
        }

        /// <summary>
        /// Starts a background thread so an open client never keeps the process alive; the flag is
        /// set before Start so the loop runs from its first pass.
        /// </summary>
        private void StartWorkUpdate()
        {
            thWork = new Thread(Work);
            thWork.IsBackground = true;
            thWork.Name = "QUASAREN VSS Server Update State";
            workRefresh = true;
            thWork.Start();
        }

        /// <summary>
        /// Joins the old thread, which waits at most one 50 ms pause plus any UpdateState that is
        /// already running.
        /// </summary>
        private void StopWorkUpdate()
        {
            workRefresh = false;
            thWork?.Join();
            thWork = null;
        }

        /// <summary>
        /// Polls every 50 ms and refreshes the snapshots each time Time.IsTimeout(1.5, chekTime)
        /// reports the interval over. A missing or dead session ends the loop after one more
        /// refresh. An exception only restarts the interval, so a failing refresh is tried again on
        /// the next interval.
        /// </summary>
        private void Work()
        {
            DateTime chekTime = DateTime.Now;
            while (workRefresh)
            {
                try
                {
                    if (Time.IsTimeout(1.5, chekTime))
                    {
                        chekTime = DateTime.Now;
                        if (_session == null || _session.IsDead)
                            workRefresh = false;
                        UpdateState();
                    }
                }
                catch (Exception)
                {
                    chekTime = DateTime.Now;
                }
                Thread.Sleep(50);
            }
            thWork = null;
        }

        /// <summary>
        /// Each snapshot is replaced only when it was built without error, so readers keep the last
        /// good one.
        /// </summary>
        private void UpdateState()
        {
            ServerDeviceList tmpList = GenerateChannelList();
            if (tmpList != null)
                statusDevList = tmpList;
            ServerIOList tmpIOList = GenerateIOList();
            if (tmpIOList != null)
                statusIOList = tmpIOList;
        }

        /// <summary>
        /// Closes every open download stream.
        /// </summary>
        public void Dispose()
        {
            CloseAllUploadFiles();
        }

        /// <summary>
        /// Analytics and thermal changes go only to a logged-in user with a session.
        /// </summary>
        public void SendAnalyticsUpdate(object o)
        {
            if (o != null && user != null)
            {
                if (_session == null) return;

                Command toSend = Command.CreateAnswer(CommandParameters.SendAnalyticsParamsChange, o);
                _session.SendCommand(toSend);
            }
        }

        public void SendThermalUpdate(object o)
        {
            if (o != null && user != null)
            {
                if (_session == null) return;

                Command toSend = Command.CreateAnswer(CommandParameters.ThermalParamChanged, o);
                _session.SendCommand(toSend);
            }
        }
    }
}

using System;
using System.Runtime.InteropServices;
using BelvoRix.Enums;
using BelvoRix.Logger;
using Newtonsoft.Json;
using static BelvoRix.JsonModels.JsonModels;
using static BelvoRix.PInvoke.RsPInvoke;

namespace BelvoRix
{
    /// <summary>
    /// One device of the SDK: its handle, login/logout, the login answer (Info) and the managers for
    /// preview, playback, recordings and PTZ. The SDK reports the connection state and the alarms
    /// through the callbacks given at login.
    /// </summary>
    public class NvrRsWrapper
    {
        static readonly object sdkSync = new object();
        static bool sdkInitialized;

        readonly ILoggerRs logger;
        // Kept in fields so the delegates handed to native code are not collected while logged in.
        readonly connction_callback connectionCallback_;
        readonly alarm_callback alarmCallback_;

        public IntPtr deviceHandler { get; private set; }
        public RsConnectionState ConnectionState { get; private set; } = RsConnectionState.notSet;

        public dev_info_json Info { get; private set; }
        public dev_extra_info_json ExtraInfo { get; private set; }
        public rec_info_result_json[] RecInfo { get; private set; }
        public alarm_channel_status_json[] Alarms { get; private set; }
        public channel_online_status_json[] ChannelsOnlineStatus { get; private set; }
        public remote_channel_status_json[] RemoteChannelsStatus { get; private set; }
        public bool IsHddError { get; private set; }

        public PreviewManager Preview { get; }
        public PlaybackManager Playback { get; }
        public RecordingsManager Recordings { get; }
        public PtzModule Ptz { get; }

        public Action LostConnection;
        public Action AuthenticationError;
        public Action StreamOnlineStatusUpdated;
        public Action<int, bool, EventType, string> AlarmTrigger;

        public NvrRsWrapper(ILoggerRs logger, bool startAutoUpdateRecordings)
        {
            this.logger = logger;
            lock (sdkSync)
            {
                if (!sdkInitialized)
                    sdkInitialized = rs_sdk_wrapper_init("") == rs_error_code.rs_success;
            }
            deviceHandler = rs_create_device();
            connectionCallback_ = connectionCallback;
            alarmCallback_ = alarmCallback;
            Preview = new PreviewManager(this, logger);
            Playback = new PlaybackManager(deviceHandler, new object(), logger);
            Recordings = new RecordingsManager(deviceHandler, new object(), logger, startAutoUpdateRecordings);
            Ptz = new PtzModule(deviceHandler);
        }

        /// <summary>
        /// Logs in and waits up to timeout ms for the SDK to report the connection. loginFailed is
        /// called when the device refuses or does not answer.
        /// </summary>
        public bool LoginDevice(string ip, int port, string user, string password, Action loginFailed, int timeout)
        {
            var param = JsonConvert.SerializeObject(new device_login_json
            {
                ip_or_id = ip,
                media_port = port,
                user = user,
                password = password
            });
            setConnectionState(RsConnectionState.connecting);
            var res = rs_device_login(deviceHandler, param, connectionCallback_, alarmCallback_, IntPtr.Zero);
            if (res != rs_error_code.rs_success
                || !Helpers.Helpers.TimeOut(logger, () => ConnectionState != RsConnectionState.connecting, timeout)
                || ConnectionState != RsConnectionState.connected)
            {
                logger?.Log("Login to " + ip + " failed: " + res + ", " + ConnectionState, null, RsLogCategory.Status);
                loginFailed?.Invoke();
                return false;
            }

            Info = readLoginResponse();
            if (Info == null)
                return false;
            Recordings.Initialize(Info.ChannelNum);
            ChannelsOnlineStatus = new channel_online_status_json[Info.ChannelNum];
            for (int i = 0; i < ChannelsOnlineStatus.Length; i++)
                ChannelsOnlineStatus[i] = new channel_online_status_json { online = true };
            return true;
        }

        public bool LogoutDevice()
        {
            Playback.ReleaseAllPlaybackSessions();
            setConnectionState(RsConnectionState.close);
            return rs_device_logout(deviceHandler) == rs_error_code.rs_success;
        }

        public void DestroyDevice()
        {
            Recordings.StopAutoUpdater();
            if (deviceHandler != IntPtr.Zero)
                rs_destroy_device(deviceHandler);
            deviceHandler = IntPtr.Zero;
        }

        /// <summary>Reads the recording settings of every channel (MsgParamRecInfo).</summary>
        public bool UpdateRecInfoSafely()
        {
            var result = Helpers.Helpers.TryToRunSafely(() =>
            {
                var json = queryParam(DeviceMessage.MsgParamRecInfo);
                return json == null ? null : JsonConvert.DeserializeObject<rec_info_result_json[]>(json);
            }, 3, logger);
            if (result.Result == null)
                return false;
            RecInfo = result.Result;
            return true;
        }

        dev_info_json readLoginResponse()
        {
            const int length = 64 * 1024;
            IntPtr buf = Marshal.AllocHGlobal(length);
            try
            {
                if (rs_get_login_rsp(deviceHandler, buf, length) != rs_error_code.rs_success)
                    return null;
                return JsonConvert.DeserializeObject<dev_info_json>(Marshal.PtrToStringAnsi(buf));
            }
            finally
            {
                Marshal.FreeHGlobal(buf);
            }
        }

        string queryParam(DeviceMessage message)
        {
            const int length = 256 * 1024;
            IntPtr buf = Marshal.AllocHGlobal(length);
            try
            {
                var param = JsonConvert.SerializeObject(new info_query_json { Message = (int)message });
                if (rs_query_param(deviceHandler, param, buf, length) != rs_error_code.rs_success)
                    return null;
                return Marshal.PtrToStringAnsi(buf);
            }
            finally
            {
                Marshal.FreeHGlobal(buf);
            }
        }

        void setConnectionState(RsConnectionState state)
        {
            ConnectionState = state;
            Playback.UpdateConnectionState(state);
            Recordings.UpdateConnectionState(state);
        }

        /// <summary>The SDK reports {"status": "..."} named as RsConnectionState.</summary>
        void connectionCallback(string param, IntPtr user_param)
        {
            try
            {
                var status = JsonConvert.DeserializeObject<callback_status_json>(param);
                if (status == null || !Enum.TryParse(status.status, true, out RsConnectionState state))
                    return;
                var old = ConnectionState;
                setConnectionState(state);
                if (state == RsConnectionState.close && old == RsConnectionState.connected)
                    LostConnection?.Invoke();
                if (state == RsConnectionState.authenticationError)
                    AuthenticationError?.Invoke();
            }
            catch (Exception ex)
            {
                logger?.Log("Connection callback " + param, ex, RsLogCategory.Exceptions);
            }
        }

        /// <summary>
        /// alarm_type names the EventType; param is the channel state list (alarm_channel_status_json
        /// per channel) or one channel's state (callback_AlarmStatus_json).
        /// </summary>
        void alarmCallback(string alarm_type, string param, IntPtr user_param)
        {
            try
            {
                Enum.TryParse(alarm_type, true, out EventType ev);
                if (param != null && param.TrimStart().StartsWith("["))
                {
                    Alarms = JsonConvert.DeserializeObject<alarm_channel_status_json[]>(param);
                    return;
                }
                var status = JsonConvert.DeserializeObject<callback_AlarmStatus_json>(param);
                if (ev == EventType.hdd)
                    IsHddError = status.state;
                if (ev == EventType.vLoss && ChannelsOnlineStatus != null && status.ch < ChannelsOnlineStatus.Length)
                {
                    ChannelsOnlineStatus[status.ch].online = !status.state;
                    StreamOnlineStatusUpdated?.Invoke();
                }
                AlarmTrigger?.Invoke(status.ch, status.state, ev, param);
            }
            catch (Exception ex)
            {
                logger?.Log("Alarm callback " + alarm_type + " " + param, ex, RsLogCategory.Exceptions);
            }
        }
    }
}

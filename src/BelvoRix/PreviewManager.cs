/*
 * Runs live previews from the device in two slots per device channel, with main streams in even
 * slots and sub streams in odd ones. InitPreviewHandlers must run first: it builds one native
 * parameter set per slot, holding the JSON settings, the data callback and the shared status
 * callback. StartPreview and StopPreview then hand those prepared parameters to the native start
 * and stop calls and track each slot's handle and started flag. Frame callbacks copy each frame
 * out of native memory and pass the caller's slot number, the header and the payload bytes to the
 * transformer given at init.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using BelvoRix.Enums;
using BelvoRix.Helpers;
using static BelvoRix.PInvoke.RsPInvoke;
using BelvoRix.JsonModels;
using BelvoRix.Logger;
using Newtonsoft.Json;

namespace BelvoRix
{
    /// <summary>
    /// Live view per stream slot: slot i is device channel i/2, main stream when i is even.
    /// </summary>
    public class PreviewManager
    {
        readonly NvrRsWrapper wrapper;
        readonly ILoggerRs logger;
        Action<int, RSFrameHead, byte[]> previewFrameTransformer;

        /// <summary>
        /// Holds one native handle per slot, where zero means no preview is running; it is written
        /// by StartPreview and cleared by StopPreview and ClearPreviewPointers.
        /// </summary>
        IntPtr[] previewHandler;
        /// <summary>
        /// These per-slot parameters are reused on every start, and keeping them in a field keeps
        /// their data callback delegates referenced.
        /// </summary>
        preview_param[] previewParams;
        preivew_callback preivew_callback_;
        /// <summary>
        /// A slot's flag is set by StartPreview on a non-zero handle or by the status callback. It
        /// is cleared by StopPreview and ClearPreviewPointers.
        /// </summary>
        public bool[] PreviewStarted { get; private set; }

        public PreviewManager(NvrRsWrapper _wrapper,ILoggerRs _logger)
        {
            wrapper = _wrapper;
            logger = _logger;
        }

        public bool InitPreviewHandlers(Action<int,RSFrameHead,byte[]> previewFrameTransformer)
        {
            try
            {
                this.previewFrameTransformer = previewFrameTransformer;
                // Two slots per device channel, one for each stream type.
                int chCount = wrapper.Info.ChannelNum*2;
                // Kept in a field so the delegate handed to native code is not collected while
                // previews run.
                preivew_callback_ = new preivew_callback(previewStatusCallbackFun);
                // All three arrays share the length chCount, and calling init again allocates new
                // ones with every flag false and every handle zero.
                PreviewStarted = new bool[chCount];
                previewHandler = new IntPtr[chCount];
                previewParams = new preview_param[chCount];
                // For example, a ChannelNum of 4 gives slots 0 to 7, and slot 5 is the sub stream
                // of device channel 2.
                for (int i = 0; i < chCount; i++)
                {
                    bool isMain = i % 2 == 0;
                    JsonModels.JsonModels.start_preview_json jsonStartPreview = new JsonModels.JsonModels.start_preview_json
                    {
                        channel = i / 2,
                        stream_type = isMain ? "main stream" : "sub stream",
                        auto_connect = true
                    };

                    string parameter = JsonConvert.SerializeObject(jsonStartPreview);
                    previewParams[i] = new preview_param();
                    previewParams[i].dev = wrapper.deviceHandler;
                    previewParams[i].param = parameter;
                    previewParams[i].window = IntPtr.Zero;
                    previewParams[i].preview_cb = preivew_callback_;
                    if (isMain)
                        previewParams[i].data_cb = new frame_data_callback(prevCallback);
                    else
                        previewParams[i].data_cb = new frame_data_callback(prevCallbackSub);

                    previewParams[i].video_render_cb = null;
                    previewParams[i].audio_decode_render_cb = null;
                    // The slot index rides along as the user parameter; the status callback uses
                    // it to index PreviewStarted.
                    previewParams[i].preview_user_param = new IntPtr(i);
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as a null wrapper.Info, gives false, but fields assigned
                // before the throw keep their new values.
                return false;
            }
        }

        void previewStatusCallbackFun(string param, IntPtr user_param)
        {
            // The user_param received here is the slot index that InitPreviewHandlers stored in
            // preview_user_param.
            JsonModels.JsonModels.callback_status_json callbackStatusJson = JsonConvert.DeserializeObject<JsonModels.JsonModels.callback_status_json>(param);
            // Only this exact status string marks a slot as started; other statuses leave the flag
            // unchanged.
            if (callbackStatusJson.status == "open stream success")
                PreviewStarted[(int)user_param] = true;
        }

        /// <summary>
        /// This is the main-stream callback, so it reports even slot numbers only.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        int prevCallback(IntPtr data, uint size, IntPtr user_param)
        {
            try
            {
                RSFrameHead curFrame = (RSFrameHead)Marshal.PtrToStructure(data, typeof(RSFrameHead));
                if (Helpers.Helpers.IncorrectFrameSize(curFrame.FrameSize)) return 0;
                byte[] payloadData = new byte[curFrame.FrameSize];
                // Exactly FrameSize bytes are copied after the header, and a failed read drops the
                // frame.
                if (!Helpers.Helpers.TryRead(data + 40, payloadData, (int)curFrame.FrameSize))
                {
                    logger?.Log("previe callback sub - cant read frame (pointer corrupted)", null, RsLogCategory.Exceptions);
                    return 0;
                }
                // The low seven bits are doubled to give the slot, so a value of 3 gives slot 6.
                int channel = (curFrame.channel7encrypted1 & 0x7f) * 2;
                previewFrameTransformer?.Invoke(channel, curFrame, payloadData);
            }
            catch (Exception ex) { }
            // Every path returns 0, and the catch keeps managed exceptions from reaching the
            // native caller.
            return 0;
        }
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        int prevCallbackSub(IntPtr data, uint size, IntPtr user_param)
        {
            try
            {
                RSFrameHead curFrame = (RSFrameHead)Marshal.PtrToStructure(data, typeof(RSFrameHead));
                if (Helpers.Helpers.IncorrectFrameSize(curFrame.FrameSize)) return 0;
                byte[] payloadData = new byte[curFrame.FrameSize];
                if (!Helpers.Helpers.TryRead(data + 40, payloadData, (int)curFrame.FrameSize))
                {
                    logger?.Log("previe callback sub - cant read frame (pointer corrupted)", null, RsLogCategory.Exceptions);
                    return 0;
                }
                int channel = (curFrame.channel7encrypted1 & 0x7f) * 2;
                // Adding one selects the odd sub-stream slot, so a value of 3 gives slot 7.
                channel++;
                previewFrameTransformer?.Invoke(channel, curFrame, payloadData);
            }
            catch (Exception ex) { }
            return 0;
        }

        /// <summary>
        /// Starting needs a connection, prepared handlers, a slot not already started, and its
        /// device channel reported online; InitPreviewHandlers must run first or PreviewStarted is
        /// null.
        /// </summary>
        bool cantStartPreview(int ch) { return (wrapper.ChannelsOnlineStatus != null && previewHandler != null && PreviewStarted[ch] == false && wrapper.ConnectionState == RsConnectionState.connected && wrapper.ChannelsOnlineStatus[ch / 2].online) ? false : true; }
        /// <summary>
        /// Stopping needs handlers, a started slot and a live connection, and the device's online
        /// status is not checked here.
        /// </summary>
        bool cantStopPreview(int ch) { return (previewHandler != null && PreviewStarted[ch]) && wrapper.ConnectionState == RsConnectionState.connected ? false : true; }

        internal void ClearPreviewPointers()
        {
            // Only resets local state; nothing is stopped on the device.
            if (PreviewStarted != null && PreviewStarted.Length > 0) for (int ch = 0; ch < PreviewStarted.Length; ch++) PreviewStarted[ch] = false;
            // The handles are zeroed without calling rs_stop_preview, so any native preview still
            // running is no longer tracked here.
            if (previewHandler != null && previewHandler.Length > 0) for (int ch = 0; ch < previewHandler.Length; ch++) previewHandler[ch] = IntPtr.Zero;
        }

        public bool StartPreview(int ChNumber)
        {
            try
            {
                // An out-of-range ChNumber throws inside cantStartPreview, and the catch below
                // turns that into false.
                if (cantStartPreview(ChNumber)) return false;
                // The parameters are passed by ref from the stored array, so the native start
                // reads the same slot struct that holds the delegates.
                previewHandler[ChNumber] = rs_start_preview(ref previewParams[ChNumber]);
                logger?.Log("StartPreview" + ChNumber.ToString(), null,RsLogCategory.Live);

                // A non-zero handle marks the slot started at once, without waiting for the status
                // callback.
                if (!previewHandler[ChNumber].Equals(IntPtr.Zero))
                    PreviewStarted[ChNumber] = true;

                // A zero handle leaves the slot not started, and the call returns false.
                if (previewHandler[ChNumber].Equals(IntPtr.Zero))
                    return false;
            }
            catch (Exception) { return false; }
            return true;
        }

        public bool StopPreview(int ChNumber)
        {
            // This method has no try/catch, so an out-of-range ChNumber raises
            // IndexOutOfRangeException to the caller.
            if (cantStopPreview(ChNumber)) return false;
            rs_error_code _return = rs_stop_preview(previewHandler[ChNumber]);
            // Local state is cleared whatever the stop call returns.
            PreviewStarted[ChNumber] = false;
            previewHandler[ChNumber] = IntPtr.Zero;
            logger?.Log("StopPreview" + ChNumber.ToString(), null, RsLogCategory.Live);
            // A session the device no longer knows also counts as success, so stopping a preview
            // that was already dropped returns true.
            if (_return == rs_error_code.rs_success || _return == rs_error_code.rs_session_not_found) return true;
            else return false;
        }
    }
}

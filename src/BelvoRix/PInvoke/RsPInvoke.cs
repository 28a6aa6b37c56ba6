using System;
using System.Runtime.InteropServices;

namespace BelvoRix.PInvoke
{
    /// <summary>
    /// P/Invoke declarations for the native wrapper library and the native memory reader.
    /// </summary>
    public static class RsPInvoke
    {

        /// <summary>
        /// Resolved by the loader at the first call, so a missing file surfaces as
        /// DllNotFoundException then, not at startup.
        /// </summary>
        public const String path = "RSSDKWrapper.dll";

        /// <summary>
        /// Field order and sizes must match the native struct; reserve is marshalled inline as 256
        /// characters.
        /// </summary>
        public struct _network_status_changed_param_
        {
            public String param;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public String reserve;
        }

        /// <summary>
        /// Message numbers sent in simple_command_param.main_msg; the values are fixed by the
        /// device protocol and must not be renumbered.
        /// </summary>
        public enum DeviceMessage
        {
            MsgParamIpc = 530,
            MsgParamUser = 505,
            MsgParamHdd = 503,
            MsgParamSystemBase = 502,
            MsgParamModifyMainStream = 570,
            MsgParamModifySubStream = 571,
            MsgRemoteReboot = 303,
            MsgParamGeneral = 524,
            MsgParamMotion = 516,
            MsgParamDefault = 521,
            MsgParamNetworkBase = 511,
            MsgParamSchedule = 520,
            MsgParamRecord = 519,
            MsgParamIPCImageSet = 587,
            MsgJsonTypeMsg = 429,
            MsgDeleteLogAndHdd = 374,
            MsgSearchSmartCount = 710,
            MsgZeroChnStatus = 336,
            MsgParamPushInfo = 596,
            MsgParamPreviewCtrl = 715,
            MsgParamNewCloudestorage = 805,
            MsgParamCloudStorage = 551,
            MsgFtpUpgrade = 320,
            MsgDropboxParam = 828,
            MsgFloodLightParam = 838,
            MsgParamDevLog = 160608,
            MsgParamPir = 723,
            MsgParamRecInfo = 702,
        }

        /// <summary>
        /// Passed by reference to rs_send_simple_command; param_size must be the byte length of the
        /// block param points to.
        /// </summary>
        public struct simple_command_param
        {
            public UInt32 main_msg;
            public UInt32 sub_msg;
            public IntPtr param;//void *param;
            public Int32 param_size;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string reserve;
        }

        /// <summary>
        /// Only reserved space of 128 characters inline.
        /// </summary>
        public struct SDKWRAPPER_DRAW_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string reserve;
        }

        /// <summary>
        /// data points to data_length bytes of the picture; they stay in native memory (read them
        /// with Marshal.Copy).
        /// </summary>
        public struct PICTURE_RENDER_INFO
        {
            public IntPtr data;
            public Int32 data_length;
            public UInt64 frame_time;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 120)]
            public string reserve;
        }

        /// <summary>
        /// Pack 1 keeps the fields without padding so the layout matches the raw bytes read from a
        /// frame buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RSFrameHead
        {
            public uint FrameTag;
            public byte FrameType;
            public byte EncodeType;
            /// <summary>
            /// Packs the channel and an encryption flag into one byte as the name shows.
            /// </summary>
            public byte channel7encrypted1;
            public byte Reserved;
            public uint FrameNo;
            /// <summary>
            /// Checked against IncorrectFrameSize before the payload is trusted.
            /// </summary>
            public uint FrameSize;
            public ulong Time;
            public ulong Pts;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Frame; // To omit discrepancy between headers length in SDK and in real life.
        };


        /// <summary>
        /// for audio frame
        /// </summary>
        public struct RSAudioHead
        {
            /// 148-151 
            public UInt32 SampleRate;
            /// 152 
            public Byte Channels;
            /// 153 
            public Byte BitsPerSample;
            /// 154-155 
            public UInt16 PackLen;
        }

        /// <summary>
        /// for video fram
        /// </summary>
        public struct RSVideoHead
        {
            /// 148-149
            public UInt16 Width;
            /// 150-151
            public UInt16 Height;
            /// 152 
            public Byte FrameRate;
            /// 153 
            public Byte Systm;
            /// 154 
            public Byte Reserved;
            /// 155 
            public Byte Reserved1;
        }

        /// <summary>
        /// FrameType byte values compared against RSFrameHead.FrameType.
        /// </summary>
        public const char RSIFrame = 'I';
        public const char RSPFrame = 'P';
        public const char RSAFrame = 'A';

        /// <summary>
        /// Values start at 1, so 0 in EncodeType matches no codec.
        /// </summary>
        public enum VideoCodecs
        {
            RSVideoEncodeH264 = 0x01,      /*{!EN: H264 code}*/
            RSVideoH264FFMPEG,             /*{!EN: H264 code FFMPEG}*/
            RSVideoEncodeMPEG4,            /*{!EN: MPEG4 code}*/
            RSVideoEncodeMJPEG,            /*{!EN: MJPEG code}*/
            RSVideoEncodeJPEG,             /*{!EN: JPEG code}*/
            RSVideoEncodeMP4,              /*{!EN: MP4 code}*/
            RSVideoEncodeH265,             /*{!EN: H265 code}*/
            RSVideoH265FFMPEG,             /*{!EN: H265 code FFMPEG}*/
        }

        /// <summary>
        /// Audio codes
        /// </summary>
        public enum AudioCodec
        {
            RSAudioEncodeG711A = 1,        /*{!EN: G711A code}*/
            RSAudioEncodeG711U,            /*{!EN: G711U code}*/
            RSAudioEncodeADPCM_DVI4,       /*{!EN: ADPCM_DVI4 code}*/
            RSAudioEncodeG726_16KBPS,      /*{!EN: G726 16kbps code}*/
            RSAudioEncodeG726_24KBPS,      /*{!EN: G726 24kbps code}*/
            RSAudioEncodeG726_32KBPS,      /*{!EN: G726 32kbps code}*/
            RSAudioEncodeG726_40KBPS,      /*{!EN: G726 40kbps code}*/
            RSAudioEncodeAAC = 10,         /*{!EN: AAC code}*/
            RSAudioEncodeADPCM_IMA = 35,   /*{!EN: ADPCM_IMA code}*/
            // The spellings of the recorder driver's codec table
            G711aLaw = RSAudioEncodeG711A,
            G711muLaw = RSAudioEncodeG711U,
            G726_16k = RSAudioEncodeG726_16KBPS,
            G726_24k = RSAudioEncodeG726_24KBPS,
            G726_32k = RSAudioEncodeG726_32KBPS,
            G726_40k = RSAudioEncodeG726_40KBPS,
            // and the three codecs that only that table names
            PCM8 = 8,
            DAUdio = 9,
            QuasarenAudio = 11,
        }

        /// <summary>
        /// Numbered from 0 by position, so the order must follow the native values.
        /// </summary>
        public enum AnaliticsType
        {
            Normal,
            MDAlarm,
            IOAlarm,
            SmartPeaLine, //!<   Line-crossing detection
            SmartAvd,     //!<   Smart Motion
            SmartOsc,     //!<   Suspicious objects
            SmartPeaArea, //!<   Intrusion area
            SmartHd,      //!<   Missing object detection
            SmartFd,      //!<   Face detection
            SmartCc,      //!<   Crowd Density
            AudioAlarm,   //!<   Audio Alarms
            AbnormalVideo,//!<   Anomaly video detection
        };

        /// <summary>
        /// Every native call returning this type uses 0 for success and negative values for
        /// failure.
        /// </summary>
        public enum rs_error_code
        {
            rs_no_permission = -18,        /*!< permission */
            rs_not_defined = -17,          /*!< not defined this function */
            rs_unknown_mp4_file = -16,     /*!< unknown mp4 file */
            rs_hk_mp4_file = -15,          /*!< hkstream mp4 file */
            rs_param_error = -14,          /*!< param error */
            rs_need_login_first = -13,     /*!< need login device first */
            rs_parse_ptz_param_error = -12,/*!< parst ptz param error */
            rs_param_page_not_found = -11, /*!< get a unknown page */
            rs_need_input_password = -10,  /*!< need input password */
            rs_file_access_error = -9,     /*!< open file error */
            rs_file_not_found = -8,        /*!< file not found */
            rs_record_not_found = -7,      /*!< record not found */
            rs_buffer_too_small = -6,      /*!< buffer too small */
            rs_session_not_found = -5,     /*!< session not found */
            rs_device_not_found = -4,      /*!< device not found */
            rs_parse_json_error = -3,      /*!< parse param to json error */
            rs_unknown_error = -2,              /*!< unknown error */
            rs_fail = -1,                       /*!< operator fail, like login fail, but you don't care login fail reason */
            rs_success = 0,                     /*!< operator success */
            RS_ERROR_SUCCESS = rs_success,      /*!< the spelling of 013 SearcherDevices.Series4000 */
        };


        //  PREVIEW
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void picture_callback(ref PICTURE_RENDER_INFO info, IntPtr user_param);

        /// <summary>
        /// All callbacks are stdcall while the exported functions are cdecl; each signature must
        /// keep the convention it is declared with.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void draw_callback(ref SDKWRAPPER_DRAW_INFO info, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int audio_render_callback(IntPtr picture, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int audio_decode_callback(IntPtr frame, IntPtr decoded_frame, IntPtr user_param);

        /// <summary>
        /// The delegate passed in must stay referenced for the life of the session, or the garbage
        /// collector can free it while native code still calls it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int frame_data_callback(IntPtr data, UInt32 size, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int video_render_callback(IntPtr picture, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int video_decode_callback(IntPtr frame, IntPtr decFrame, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void zoom_callback([In][MarshalAs(UnmanagedType.LPStr)] string param, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void alarm_callback(String alarm_type, String param, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void connction_callback(string param, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void preivew_callback(string param, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void playback_callback(string param, IntPtr user_param);

        /// <summary>
        /// Passed by reference to rs_start_preview; field order, including delegate slots, must
        /// match the native struct exactly.
        /// </summary>
        public struct preview_param
        {
            public IntPtr dev;			// rs_create_device 
            [MarshalAs(UnmanagedType.LPStr)]
            public string param;			// json
            public IntPtr window;		// GdiPlus 
            public preivew_callback preview_cb;
            public IntPtr preview_user_param;
            public draw_callback draw_cb;
            public picture_callback picture_cb;
            public string background_picture;
            public int background_picture_size;
            public zoom_callback zoom_cb;
            public video_decode_callback video_decode_cb;
            public video_render_callback video_render_cb;
            public audio_decode_callback audio_decode_render_cb;
            public audio_render_callback audio_render_cb;
            public frame_data_callback data_cb;
            /// <summary>
            /// Inline padding of 184 chars; the array must hold exactly that many elements when
            /// marshalled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 184)]
            public char[] reserve;
        }

        /// <summary>
        /// Same rules as preview_param, but with 208 chars of padding and no picture callback or
        /// background fields.
        /// </summary>
        public struct remote_playback_param
        {
            public IntPtr dev;			// device handle from rs_create_device 
            [MarshalAs(UnmanagedType.LPStr)]
            public string param;		// param in format JSON
            public IntPtr window;		// GdiPlus handle
            public playback_callback playback_cb;
            public IntPtr playback_user_param;
            public draw_callback draw_cb;
            public zoom_callback zoom_cb;
            public video_decode_callback video_decode_cb;
            public video_render_callback video_render_cb;
            public audio_decode_callback audio_decode_cb;
            public audio_render_callback audio_render_cb;
            public frame_data_callback data_cb;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 208)]
            public char[] reserve;
        }

        // FUNCTION
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void search_device_callback(string param, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void search_record_day_callback(string param, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void search_record_month_callback(string param, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void multi_search_device_callback(string param, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void multi_activate_device_callback(string param, IntPtr user_param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void multi_update_device_callback(string param, IntPtr user_param);


        /// <summary>
        /// Comes from a separate native library, not the SDK wrapper.
        /// </summary>
        [DllImport("SafeReadMemory.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool SafeReadMemory(IntPtr src, Byte[] dst, UIntPtr size);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_sdk_wrapper_init(String param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_sdk_wrapper_uninit(String param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_send_simple_command(IntPtr dev, ref simple_command_param param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_ptz_control(IntPtr dev, String param);

        /// <summary>
        /// Returns a session handle that is later passed to rs_stop_search_record.
        /// </summary>
        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr rs_search_record_by_day(IntPtr dev, String param, search_record_day_callback day_cb, IntPtr user_param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr rs_search_record_by_month(IntPtr dev, String param, search_record_month_callback month_cb, IntPtr user_param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_stop_search_record(IntPtr sess); //!< session from rs_search_record_by_day or rs_search_record_by_month

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_search_device(String param, search_device_callback callback, IntPtr user_param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_modify_device(string param);

        /// <summary>
        /// The handle returned is used by every device call and is released by rs_destroy_device.
        /// </summary>
        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr rs_create_device();

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_destroy_device(IntPtr dev); // device handle from rs_create_device

        /// <summary>
        /// Both callbacks must stay referenced while the device is logged in.
        /// </summary>
        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_device_login(IntPtr dev, String param, connction_callback conn_cb, alarm_callback alarm_cb, IntPtr user_param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_device_logout(IntPtr dev); // device handle from rs_create_device

        /// <summary>
        /// Returns a session handle for rs_stop_preview; delegates in param must outlive the
        /// session.
        /// </summary>
        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr rs_start_preview(ref preview_param param); //!< param from class preview_param

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_stop_preview(IntPtr sess); // session from rs_start_preview

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr rs_start_remote_playback(ref remote_playback_param param); // param from class remote_playback_param

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_stop_playback(IntPtr sess); //  !< session from rs_start_remote_playback

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 rs_get_channel_number(IntPtr dev); // !< device handle from rs_create_device

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 rs_get_analogy_channel_number(IntPtr dev); //!< device handle from rs_create_device

        /// <summary>
        /// buf must point to at least length bytes the caller owns.
        /// </summary>
        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_get_login_rsp(IntPtr dev, IntPtr buf, Int32 length); // device handle from rs_create_device

        /// <summary>
        /// buf must point to at least length bytes; a result too large for buf is reported as
        /// rs_buffer_too_small.
        /// </summary>
        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_query_param(IntPtr dev, String param, IntPtr buf, Int32 length); // device handle from rs_create_device

        /// <summary>
        /// The handle returned is released with rs_stop_search_device, which differs from
        /// rs_search_device that returns only a code.
        /// </summary>
        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr rs_start_search_device(String param, search_device_callback callback, IntPtr user_param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_stop_search_device(IntPtr session_id);

        /// <summary>
        /// Each multi start call has its own stop function, which must match the session type.
        /// </summary>
        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr rs_start_multi_search(String param, multi_search_device_callback callback, IntPtr user_param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr rs_start_multi_activate(String param, multi_activate_device_callback callback, IntPtr user_param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr rs_start_multi_update(String param, multi_update_device_callback callback, IntPtr user_param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_stop_multi_search(IntPtr session_id);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_stop_multi_activate(IntPtr session_id);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_stop_multi_update(IntPtr session_id);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_set_even_check_data(IntPtr dev, string param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_network_status_changed(ref RsPInvoke._network_status_changed_param_ param);

        [DllImport(RsPInvoke.path, CallingConvention = CallingConvention.Cdecl)]
        public static extern rs_error_code rs_set_param(IntPtr dev, String param, String buf);
    }
}

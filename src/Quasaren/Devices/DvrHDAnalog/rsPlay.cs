using System;
using System.Runtime.InteropServices;

namespace Quasaren.Devices.DvrHDAnalog
{
    ///<remarks>
    /// Requires:
    /// 1. RSPlay.dll plays Raysharp rec or avi files. Playback application requires RSPlay.dll,hi_decode.dll,StreamDecoder.dll, and Dx9AudioPlay.dll
    ///    The RSSADK source code uses directriver8.dll, AudioPlay.dll, StreamDecoder.dll, all(errors) of which appear to be replaced by the dlls above.
    /// 2. HiAVSDKServer.dll playback of video files compressed with RsPaker.dll.
    /// 3. player.exe opens a file dialog and plays the given 'rec' files. 
    ///    This app was also distributed by EverFocus as 'PROPLAYER.exe' with their VesselConvert.exe and VesselPlayer.ocx.
    ///    VesselPlayer.ocx uses RSPlay.dll
    /// 4. RSPlayDemo.exe plays 'rec' files with a file dialog and playback using a Forms control.  It calls RSPlay.dll.
    /// </remarks>
    
    class rsPlay
    {
        // Constants from RSPlay.h
#pragma warning disable CA1707 // Identifiers should not contain underscores
        public class NativeConstants
        {
            /// <summary>
            /// Values are passed as play_mode to RSPlaySetPlayMode and must match the native header
            /// exactly.
            /// </summary>
            public const int PLAY_MODE_NORMAL = 1; // 正常
            public const int PLAY_MODE_STOP = 2; // 停止
            public const int PLAY_MODE_PAUSE = 3; // 暂停
                                                  // The max download speed is 64*419430
                                                  // The max play speed is ? 

            public const int PLAY_MODE_SLOW = 4;// 慢放1/2
            public const int PLAY_MODE_SLOW4 = 5;// 慢放1/4
            public const int PLAY_MODE_SLOW8 = 6;// 慢放1/8
            public const int PLAY_MODE_SLOW16 = 7;// 慢放1/16
            /// <summary>
            /// Fast modes begin at 16, not 5, so speed cannot be computed by adding to a slow mode
            /// value.
            /// </summary>
            public const int PLAY_MODE_FAST_FORWARD2 = 16;// 快放快进2(2倍速)//1040
            public const int PLAY_MODE_FAST_FORWARD4 = 17;// 快放快进4(4倍速)//1044
            public const int PLAY_MODE_FAST_FORWARD8 = 18;// 快放快进8(8倍速)//1046
            public const int PLAY_MODE_FAST_FORWARD16 = 19;// 快放快进16(16倍速)//1048
            public const int PLAY_MODE_FAST_FORWARD32 = 20;// 快放快进32(32倍速)
            /// <summary>
            /// Single frame is 48, set apart from the speed ranges.
            /// </summary>
            public const int PLAY_MODE_SINGLE_FRAME = 48;//单帧播放

            /// <summary>
            /// These two hold declaration text only and are never used for marshalling; StdCall is
            /// set on each import.
            /// </summary>
            public const string RSPLAY_API = "__declspec(dllimport)";
            public const string RSPLAY_CALL = "__stdcall";

            /// <summary>
            /// The only negative type; it marks an unknown type rather than a playable one.
            /// </summary>
            public const int PLAY_UNKNOW_TYPE = -1; // 未知类型
            public const int PLAY_LOCALFILE_TYPE = 0; // 本地文件播放
            public const int PLAY_NETFILE_TYPE = 1; // 网络文件播放
            public const int PLAY_NETSTREAM_TYPE = 2; // 流媒体播放
            public const int PLAY_DUALTALK_TYPE = 3; // 双向对讲
            public const int PLAY_SYNC_TYPE = 4;//同步预览

            public const int WM_USER = 0x00000400;
            /// <summary>
            /// WM_USER + 621 = 0x0400 + 0x026D = 0x066D; it must be passed as the message to
            /// RSPlaySetCallbackMessage for the window procedure to match it.
            /// </summary>
            public const int WM_RECORD_PLAY_MSG = WM_USER + 621;

        }
#pragma warning restore CA1707 // Identifiers should not contain underscores

        //! Import Raysharp native platform functions
        //! Convert comments in rsPlay.h from 'MBCS' to a managed environment.
#pragma warning disable CA1707 // Identifiers should not contain underscores
        public class NativeMethods
        {
            /// <summary>
            /// Bare file name, so the loader searches the process directory and the DLL search path
            /// at the first call, not at startup.
            /// </summary>
            const string RSPlayPath = "RSPlay.dll";
            //! Sets PlayerID play mode
            [DllImport(RSPlayPath, CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlaySetPlayMode(uint player_id, int play_mode, int nIFrameInterval = 0);

            //! Sets the message window handle when the video stream is ready to play.  The message body is WM_RECORD_PLAY_MSG.
            [DllImport(RSPlayPath, CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlaySetCallbackMessage(uint player_id, nint hwnd, uint message, nint userParam);

            //! Starts playback directly from a file.
            /*! Calls to start should be preceded by ???Set calls to put the playback windows in the right place.
             */
            [DllImport(RSPlayPath, CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayStartPlay(uint player_id);

            /// <summary>
            /// Stops playback; the instance stays live until RSPlayDestroyPlayInstance.
            /// </summary>
            [DllImport(RSPlayPath, CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayStopPlay(uint player_id);

            /// <summary>
            /// Returns the player_id that every other call takes; play_type is one of the
            /// PLAY_*_TYPE constants.
            /// </summary>
            [DllImport(RSPlayPath, CallingConvention = CallingConvention.StdCall)]
            //PlayLib native functions
            public static extern uint RSPlayCreatePlayInstance( int play_type);
            /// <summary>
            /// Releases the player_id; it must not be used after this call.
            /// </summary>
            [DllImport(RSPlayPath, CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayDestroyPlayInstance( uint player_id);

            /// <summary>
            /// Attach the window before RSPlayStartPlay so output lands in it.
            /// </summary>
            [DllImport(RSPlayPath, CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlaySetPlayWnd(uint player_id, nint hwnd);

            /// <summary>
            /// Both arguments default to 0; initialise the library before creating any player
            /// instance.
            /// </summary>
            [DllImport(RSPlayPath, CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayInitPlayLib( int platformType = 0,  int nDrawType = 0);
            /// <summary>
            /// Call after all player instances are destroyed.
            /// </summary>
            [DllImport(RSPlayPath, CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayDeinitPlayLib();
        }
    }
#pragma warning restore CA1707 // Identifiers should not contain underscores
}

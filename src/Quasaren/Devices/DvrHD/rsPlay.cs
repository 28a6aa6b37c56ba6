/*
 * P/Invoke declarations for two builds of a native playback library, together with the mode and
 * stream-type constants passed to them. rsPlay binds RSPlay.dll and uses pointer-sized IntPtr
 * player handles. rsPlay1_46 binds RSPlay_46.dll, uses 32-bit UInt32 handles, and has no
 * local-file start function. A handle returned by one class's RSPlayCreatePlayInstance is meant
 * for that same class's other functions.
 */
namespace Quasaren.Devices.DvrHD
{
    using System;
    using System.Runtime.InteropServices;
    using System.Net.Sockets;

    class rsPlay
    {
        public class NativeConstants
        {
            #region constant defines

            /// <summary>
            /// Values for the play_mode argument of RSPlaySetPlayMode. They are not contiguous:
            /// slow modes are 4 to 7, fast forward is 16 to 20 and single frame is 48, so use the
            /// named constants rather than arithmetic on them.
            /// </summary>
            public const int PLAY_MODE_NORMAL = 1;
            public const int PLAY_MODE_STOP = 2;
            public const int PLAY_MODE_PAUSE = 3;
            public const int PLAY_MODE_SLOW = 4;
            public const int PLAY_MODE_SLOW4 = 5;
            public const int PLAY_MODE_SLOW8 = 6;
            public const int PLAY_MODE_SLOW16 = 7;
            public const int PLAY_MODE_FAST_FORWARD2 = 16;
            public const int PLAY_MODE_FAST_FORWARD4 = 17;
            public const int PLAY_MODE_FAST_FORWARD8 = 18;
            public const int PLAY_MODE_FAST_FORWARD16 = 19;
            public const int PLAY_MODE_FAST_FORWARD32 = 20;
            public const int PLAY_MODE_SINGLE_FRAME = 48;

            /// <summary>
            /// The calling convention actually used comes from each DllImport attribute, not from
            /// these strings.
            /// </summary>
            public const string RSPLAY_API = "__declspec(dllimport)";
            public const string RSPLAY_CALL = "__stdcall";

            #endregion

            #region enum type defines

            /// <summary>
            /// Values for the play_type argument of RSPlayCreatePlayInstance.
            /// </summary>
            public const int PLAY_UNKNOW_TYPE = -1;
            public const int PLAY_LOCALFILE_TYPE = 0;
            public const int PLAY_NETFILE_TYPE = 1;
            public const int PLAY_NETSTREAM_TYPE = 2;
            public const int PLAY_DUALTALK_TYPE = 3;
            public const int PLAY_SYNC_TYPE = 4;

            public const int WM_USER = 0x0400;
            /// <summary>
            /// 0x0400 + 0x27D = 0x067D (1661). This is a window message id that fits the message
            /// argument of RSPlaySetCallbackMessage.
            /// </summary>
            public const int WM_RECORD_PLAY_MSG = (WM_USER + 0x27D); //  播放接收到数据出错                         
            #endregion
        }

        public class NativeMethods
        {
            /// <summary>
            /// The DLL is resolved by the normal search order on first use. If it is missing,
            /// DllNotFoundException is thrown at the first call, not when the class loads.
            /// </summary>
            const string RSPlayPath = "RSPlay.dll";

            /// <summary>
            /// fileinfo is passed by reference, so the native side works on the caller's struct.
            /// </summary>
            [DllImport(RSPlayPath, EntryPoint = "RSPlayStartlocalrecordFile", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayStartlocalrecordFile(IntPtr player_id, ref rsNet.RSFILE_INFO fileinfo);

            /// <summary>
            /// nIFrameInterval is a C# optional parameter; 0 is still marshalled on every call.
            /// </summary>
            [DllImport(RSPlayPath, EntryPoint = "RSPlaySetPlayMode", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlaySetPlayMode(IntPtr player_id, int play_mode, int nIFrameInterval = 0);

            /// <summary>
            /// userParam is passed to the native side unchanged alongside the window and message
            /// id.
            /// </summary>
            [DllImport(RSPlayPath, EntryPoint = "RSPlaySetCallbackMessage", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlaySetCallbackMessage(IntPtr player_id, IntPtr hwnd, uint message, IntPtr userParam);

            [DllImport(RSPlayPath, EntryPoint = "RSPlayStartPlay", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayStartPlay(IntPtr player_id);

            [DllImport(RSPlayPath, EntryPoint = "RSPlayStopPlay", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayStopPlay(IntPtr player_id);

            /// <summary>
            /// The returned handle is the player_id for every other call in this class, until
            /// RSPlayDestroyPlayInstance releases it.
            /// </summary>
            [DllImport(RSPlayPath, EntryPoint = "RSPlayCreatePlayInstance", CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr RSPlayCreatePlayInstance(int play_type);

            [DllImport(RSPlayPath, EntryPoint = "RSPlayDestroyPlayInstance", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayDestroyPlayInstance(IntPtr player_id);

            [DllImport(RSPlayPath, EntryPoint = "RSPlaySetPlayWnd", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlaySetPlayWnd(IntPtr player_id, IntPtr hwnd);

            /// <summary>
            /// Both arguments default to 0 when omitted.
            /// </summary>
            [DllImport(RSPlayPath, EntryPoint = "RSPlayInitPlayLib", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayInitPlayLib(int platformType = 0, int nDrawType = 0);

            [DllImport(RSPlayPath, EntryPoint = "RSPlayDeinitPlayLib", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayDeinitPlayLib();
        }
    }

    /// <summary>
    /// Same constants as rsPlay, but bound to a separate DLL with different handle types.
    /// </summary>
    class rsPlay1_46
    {
        public class NativeConstants
        {
            #region constant defines

            public const int PLAY_MODE_NORMAL = 1;
            public const int PLAY_MODE_STOP = 2;
            public const int PLAY_MODE_PAUSE = 3;
            public const int PLAY_MODE_SLOW = 4;
            public const int PLAY_MODE_SLOW4 = 5;
            public const int PLAY_MODE_SLOW8 = 6;
            public const int PLAY_MODE_SLOW16 = 7;
            public const int PLAY_MODE_FAST_FORWARD2 = 16;
            public const int PLAY_MODE_FAST_FORWARD4 = 17;
            public const int PLAY_MODE_FAST_FORWARD8 = 18;
            public const int PLAY_MODE_FAST_FORWARD16 = 19;
            public const int PLAY_MODE_FAST_FORWARD32 = 20;
            public const int PLAY_MODE_SINGLE_FRAME = 48;

            public const string RSPLAY_API = "__declspec(dllimport)";
            public const string RSPLAY_CALL = "__stdcall";

            #endregion

            #region enum type defines

            public const int PLAY_UNKNOW_TYPE = -1;
            public const int PLAY_LOCALFILE_TYPE = 0;
            public const int PLAY_NETFILE_TYPE = 1;
            public const int PLAY_NETSTREAM_TYPE = 2;
            public const int PLAY_DUALTALK_TYPE = 3;
            public const int PLAY_SYNC_TYPE = 4;

            public const int WM_USER = 0x0400;
            public const int WM_RECORD_PLAY_MSG = (WM_USER + 0x27D); //  播放接收到数据出错                         
            #endregion
        }

        public class NativeMethods
        {
            /// <summary>
            /// A distinct file name lets both library builds load side by side in one process.
            /// </summary>
            const string RSPlayPath = "RSPlay_46.dll";

            /// <summary>
            /// Handles are UInt32 here. They must not be mixed with rsPlay's IntPtr handles, which
            /// are 64-bit in a 64-bit process.
            /// </summary>
            [DllImport(RSPlayPath, EntryPoint = "RSPlaySetPlayMode", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlaySetPlayMode(UInt32 player_id, int play_mode, int nIFrameInterval = 0);

            [DllImport(RSPlayPath, EntryPoint = "RSPlaySetCallbackMessage", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlaySetCallbackMessage(UInt32 player_id, IntPtr hwnd, uint message, IntPtr userParam);

            [DllImport(RSPlayPath, EntryPoint = "RSPlayStartPlay", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayStartPlay(UInt32 player_id);

            [DllImport(RSPlayPath, EntryPoint = "RSPlayStopPlay", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayStopPlay(UInt32 player_id);

            /// <summary>
            /// Returns a 32-bit handle for the other calls in this class.
            /// </summary>
            [DllImport(RSPlayPath, EntryPoint = "RSPlayCreatePlayInstance", CallingConvention = CallingConvention.StdCall)]
            public static extern UInt32 RSPlayCreatePlayInstance(int play_type);

            [DllImport(RSPlayPath, EntryPoint = "RSPlayDestroyPlayInstance", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayDestroyPlayInstance(UInt32 player_id);

            [DllImport(RSPlayPath, EntryPoint = "RSPlaySetPlayWnd", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlaySetPlayWnd(UInt32 player_id, IntPtr hwnd);

            /// <summary>
            /// Both arguments default to 0, as in rsPlay.
            /// </summary>
            [DllImport(RSPlayPath, EntryPoint = "RSPlayInitPlayLib", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayInitPlayLib(int platformType = 0, int nDrawType = 0);

            [DllImport(RSPlayPath, EntryPoint = "RSPlayDeinitPlayLib", CallingConvention = CallingConvention.StdCall)]
            public static extern int RSPlayDeinitPlayLib();
        }
    }


}

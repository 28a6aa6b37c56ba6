/*
 * Wraps a native encryption library behind one handle and one lock. Nothing reaches the library
 * until Encrypt_Init stores a nonzero handle. Until then, and after Encrypt_UnInit resets the
 * handle to zero, every other method returns early with null, an empty string, its input unchanged
 * or nothing. Once a handle is open, the login calls pass login data in, DataEncryptSendData
 * encrypts outgoing text, DataEncryptParseRecvData decrypts received messages and
 * DataDecryptVideoData decrypts the first 128 bytes of a stream frame. Calls that take output from
 * the library allocate an unmanaged placeholder buffer and free it in a finally block.
 */
using System.Runtime.InteropServices;
using System.Text;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;

namespace Quasaren.Vss.Devices.Nvr6kClient.Native;

public class DataEncrypt {
    [DllImport("DataEncryptInterface.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern int Data_Encrypt_Init(IntPtr pDeviceType);

    [DllImport("DataEncryptInterface.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern void Data_Encrypt_UnInit(int handle);

    [DllImport("DataEncryptInterface.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern void Data_Encrypt_BeforeLogin(int handle, ref IntPtr pLogin);

    [DllImport("DataEncryptInterface.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern void Data_Encrypt_LoginSuccess(int handle, ref ECMS_LOGIN_SUCCESS_INFO pLoginInfo);

    [DllImport("DataEncryptInterface.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.I1)]
    private static extern bool Data_Encrypt_SendData(int handle, string pXML, uint realLen, ref IntPtr pDataOut, ref uint dwOutLen);

    [DllImport("DataEncryptInterface.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern void Data_Encrypt_SendURL(int handle, ref API_CONFIG_INFO pConfigInfo);

    [DllImport("DataEncryptInterface.dll", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.I1)]
    private static extern bool Data_Encrypt_ParseRecvData(int handle, string pInBuf, uint inLen, ref IntPtr pDataOut, ref uint dwOutLen);

    [DllImport("DataEncryptInterface.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern int Data_Decrypt_VideoData(int handle, [In][MarshalAs(UnmanagedType.LPStr)] string @in, int inLen,
        uint crc32, IntPtr @out);

    //Variables
    private int m_handle = 0;
    /// <summary>
    /// Guards m_handle and all native calls, so only one thread uses the library's state at a time.
    /// </summary>
    private readonly object _sync = new();

    //Methods
    private bool IsInitialized() {
        // Takes _sync again when called from inside a locked method; Monitor locks are reentrant
        // on the same thread, so this does not block.
        lock (_sync) {
            return m_handle != 0;
        }
    }

    public int Handle => m_handle;

    /// <summary>
    /// Repeated calls return at the zero check, so the native release runs at most once per opened
    /// handle.
    /// </summary>
    public void Encrypt_UnInit() {
        lock (_sync) {
            if (!IsInitialized()) {
                return;
            }
            Data_Encrypt_UnInit(m_handle);
            // Zero sends the other methods back to their early returns and lets Encrypt_Init open
            // a new handle.
            m_handle = 0;
        }
    }

    /// <summary>
    /// Decrypts one live or recorded stream frame and returns its payload, which excludes the
    /// stream and frame headers and the 44 bytes after them. The native call uses the m_handle
    /// argument, which shadows the field; only the initialized check reads the field.
    /// </summary>
    public byte[]? DataDecryptVideoData(MessageResponse msg, int m_handle) {
        lock (_sync) {
            if (!IsInitialized()) {
                return null;
            }
            uint dwEncryptDataCRC = 0;
            byte[] video_data = new byte[0];
            byte[] all_video_data = new byte[0];
            VIDEO_FRAME_EXT_INFO_OLD v_header_ent = new();
            AUDIO_FRAME_EXT_INFO a_header_ent = new();
            byte[] cData = new byte[128];
            byte[] ext_info = new byte[12];

            // Only an exact MessageLiveStream takes this branch; every other runtime type,
            // including types derived from it, is read as a MessageRecOpenStream.
            if (msg.GetType() == typeof(MessageLiveStream)) {
                MessageLiveStream msgLive = new(msg);
                dwEncryptDataCRC = msgLive.FrameExtensionInfo.video_frame_ext_Info.dwEncryptDataCRC;
                Array.Resize<byte>(ref video_data, video_data.Length + msgLive.FrameData.Length);
                video_data = msgLive.FrameData;
                Array.Resize<byte>(ref all_video_data, all_video_data.Length + msgLive.AllData.Length);
                all_video_data = msgLive.AllData;

                if (msgLive.FrameHeaderInfo.byFrameType == FRAME_TYPE.VIDEO) {
                    v_header_ent.byVersion = msgLive.FrameExtensionInfo.video_frame_ext_Info.byVersion;
                    v_header_ent.byVideoFormat = msgLive.FrameExtensionInfo.video_frame_ext_Info.byVideoFormat;
                    v_header_ent.dwVideoEncodeType = msgLive.FrameExtensionInfo.video_frame_ext_Info.dwVideoEncodeType;
                    v_header_ent.swVideoHeight = msgLive.FrameExtensionInfo.video_frame_ext_Info.swVideoHeight;
                    v_header_ent.swVideoWidth = msgLive.FrameExtensionInfo.video_frame_ext_Info.swVideoWidth;
                    ext_info = Utils.StructureToByteArray(v_header_ent);
                }

                if (msgLive.FrameHeaderInfo.byFrameType == FRAME_TYPE.AUDIO) {
                    a_header_ent.byVersion = msgLive.FrameExtensionInfo.audio_frame_ext_info.byVersion;
                    a_header_ent.byChannels = msgLive.FrameExtensionInfo.audio_frame_ext_info.byChannels;
                    a_header_ent.wAudioEncodeType = msgLive.FrameExtensionInfo.audio_frame_ext_info.wAudioEncodeType;
                    a_header_ent.wBitsPerSample = msgLive.FrameExtensionInfo.audio_frame_ext_info.wBitsPerSample;
                    a_header_ent.wAvgBytesPerSec = msgLive.FrameExtensionInfo.audio_frame_ext_info.wAvgBytesPerSec;
                    a_header_ent.dwSamplesPerSec = msgLive.FrameExtensionInfo.audio_frame_ext_info.dwSamplesPerSec;
                    ext_info = Utils.StructureToByteArray(a_header_ent);
                }
            } else {
                MessageRecOpenStream msgRecord = new(msg);
                dwEncryptDataCRC = msgRecord.FrameExtensionInfo.video_frame_ext_Info.dwEncryptDataCRC;
                Array.Resize<byte>(ref video_data, video_data.Length + msgRecord.FrameData.Length);
                video_data = msgRecord.FrameData;
                Array.Resize<byte>(ref all_video_data, all_video_data.Length + msgRecord.AllData.Length);
                all_video_data = msgRecord.AllData;

                if (msgRecord.FrameHeaderInfo.byFrameType == FRAME_TYPE.VIDEO) {
                    v_header_ent.byVersion = msgRecord.FrameExtensionInfo.video_frame_ext_Info.byVersion;
                    v_header_ent.byVideoFormat = msgRecord.FrameExtensionInfo.video_frame_ext_Info.byVideoFormat;
                    v_header_ent.dwVideoEncodeType = msgRecord.FrameExtensionInfo.video_frame_ext_Info.dwVideoEncodeType;
                    v_header_ent.swVideoHeight = msgRecord.FrameExtensionInfo.video_frame_ext_Info.swVideoHeight;
                    v_header_ent.swVideoWidth = msgRecord.FrameExtensionInfo.video_frame_ext_Info.swVideoWidth;
                    ext_info = Utils.StructureToByteArray(v_header_ent);
                }

                if (msgRecord.FrameHeaderInfo.byFrameType == FRAME_TYPE.AUDIO) {
                    a_header_ent.byVersion = msgRecord.FrameExtensionInfo.audio_frame_ext_info.byVersion;
                    a_header_ent.byChannels = msgRecord.FrameExtensionInfo.audio_frame_ext_info.byChannels;
                    a_header_ent.wAudioEncodeType = msgRecord.FrameExtensionInfo.audio_frame_ext_info.wAudioEncodeType;
                    a_header_ent.wBitsPerSample = msgRecord.FrameExtensionInfo.audio_frame_ext_info.wBitsPerSample;
                    a_header_ent.wAvgBytesPerSec = msgRecord.FrameExtensionInfo.audio_frame_ext_info.wAvgBytesPerSec;
                    a_header_ent.dwSamplesPerSec = msgRecord.FrameExtensionInfo.audio_frame_ext_info.dwSamplesPerSec;
                    ext_info = Utils.StructureToByteArray(a_header_ent);
                }
            }
            int handle = m_handle;
            int decrypt = -1;

            // A 128-character placeholder copied as UTF-16 gives a 258-byte unmanaged buffer,
            // which holds the 128-byte block read back below.
            string cDataEmpt = new('0', 128);
            var pointerEmpt = Marshal.StringToHGlobalUni(cDataEmpt);
            byte[] ret = new byte[0];
            try {
                // Frame data bytes become a string through Utils.QuasarenEncoding so they can pass
                // as the LPStr argument; the call declares 128 of them as input, together with the
                // frame's CRC.
                string videoDataHeaderEncoded = Utils.QuasarenEncoding.GetString(video_data);
                decrypt = Data_Decrypt_VideoData(handle, videoDataHeaderEncoded, 128, dwEncryptDataCRC, pointerEmpt);
                // A nonnegative result counts as success; a negative one takes the else branch,
                // which returns the payload without decrypting it.
                if (decrypt >= 0) {
                    byte[] pOut = new byte[128];
                    Marshal.Copy(pointerEmpt, pOut, 0, 128);
                    // The payload skips both headers and 44 more bytes. With a 1000-byte frame
                    // where that total is 100, dataLen is 900, starting at offset 100. A frame
                    // shorter than the total gives a negative length, and the array allocation
                    // throws.
                    int dataLen = all_video_data.Length - Marshal.SizeOf(typeof(STREAM_HEADER_INFO)) - Marshal.SizeOf(typeof(FRAME_HEADER_INFO)) - 44;
                    int dataStart = Marshal.SizeOf(typeof(STREAM_HEADER_INFO)) + Marshal.SizeOf(typeof(FRAME_HEADER_INFO)) + 44;
                    byte[] decryptedPayload = new byte[dataLen];
                    Array.Copy(all_video_data, dataStart, decryptedPayload, 0, dataLen);

                    int payloadSize = all_video_data.Length - Marshal.SizeOf(typeof(STREAM_HEADER_INFO)) - Marshal.SizeOf(typeof(FRAME_HEADER_INFO));
                    int payloadStart = Marshal.SizeOf(typeof(STREAM_HEADER_INFO)) + Marshal.SizeOf(typeof(FRAME_HEADER_INFO));

                    // The decrypted block replaces the payload's first 128 bytes. For dataLen 300,
                    // ret holds pOut's 128 bytes followed by payload bytes 128 through 299; for a
                    // dataLen of exactly 128, ret is just pOut.
                    Array.Resize<byte>(ref ret, ret.Length + 128);
                    Array.Copy(pOut, 0, ret, 0, pOut.Length);

                    // Result length equals dataLen, so payloads under 128 bytes keep only that
                    // many decrypted bytes.
                    Array.Resize<byte>(ref ret, dataLen);
                    if (dataLen > 128) Array.Copy(decryptedPayload, 128, ret, pOut.Length, decryptedPayload.Length - 128);
                } else {
                    int dataLen = all_video_data.Length - Marshal.SizeOf(typeof(STREAM_HEADER_INFO)) - Marshal.SizeOf(typeof(FRAME_HEADER_INFO)) - 44;
                    int dataStart = Marshal.SizeOf(typeof(STREAM_HEADER_INFO)) + Marshal.SizeOf(typeof(FRAME_HEADER_INFO)) + 44;
                    byte[] decryptedPayload = new byte[dataLen];
                    Array.Copy(all_video_data, dataStart, decryptedPayload, 0, dataLen);
                    // Uses the same offsets as the success path, so the result has the same length
                    // either way.
                    Array.Resize<byte>(ref ret, ret.Length + dataLen);
                    Array.Copy(decryptedPayload, 0, ret, 0, decryptedPayload.Length);
                }
            } finally {
                // Runs even if the native call or a copy throws, so the placeholder buffer is
                // released on every path.
                Marshal.FreeHGlobal(pointerEmpt);
            }
            return ret;
        }
    }

    /// <summary>
    /// Returns the open handle if one exists. Otherwise it stores whatever the library returns, and
    /// a zero result leaves the object uninitialized, so later calls keep returning early.
    /// </summary>
    public int Encrypt_Init(IntPtr pDeviceType) {
        lock (_sync) {
            if (IsInitialized()) {
                return m_handle;
            }
            m_handle = Data_Encrypt_Init(pDeviceType);
            return m_handle;
        }
    }

    /// <summary>
    /// pLogin is a by-value copy, so any pointer the library writes back through ref stays in this
    /// method and never reaches the caller.
    /// </summary>
    public void DataEncryptBeforeLogin(IntPtr pLogin) {
        lock (_sync) {
            if (!IsInitialized()) {
                return;
            }
            Data_Encrypt_BeforeLogin(m_handle, ref pLogin);
        }
    }

    /// <summary>
    /// LoginInfo is passed by reference, so changes the library makes to the struct reach the
    /// caller's variable.
    /// </summary>
    public void DataEncryptLoginSuccess(ref ECMS_LOGIN_SUCCESS_INFO LoginInfo) {
        lock (_sync) {
            if (!IsInitialized()) {
                return;
            }
            Data_Encrypt_LoginSuccess(m_handle, ref LoginInfo);
        }
    }

    public string DataEncryptSendData(string plainText) {
        lock (_sync) {
            if (!IsInitialized()) {
                return "";
            }
            // The appended NUL counts toward both the length handed to the library and the output
            // buffer size.
            plainText += "\0";
            // Ceiled to the next 16 byte block
            // Floored to the current 16 byte block if the length was a multiple to being with
            uint dataOutBufLen = ((uint)plainText.Length + 15) / 16 * 16;
            // The placeholder is sized to dataOutBufLen. For example, "abc" plus the NUL is 4
            // chars, and (4 + 15) / 16 * 16 = 16; 16 chars stay 16, and 17 chars become 32.
            string cDataOut = new('0', (int)dataOutBufLen);
            string Encrypted_Data = "";

            //Transform string (char[]) to raw pointer (necessary for C wrapper function)
            IntPtr pointer = Marshal.StringToHGlobalUni(cDataOut);
            try {
                // pointer and dataOutBufLen go in by reference, so the ANSI read below uses
                // whatever buffer and length the library leaves in them.
                Data_Encrypt_SendData(m_handle, plainText, (uint)plainText.Length, ref pointer, ref dataOutBufLen);

                //Read the encrypted string back and free memory
                Encrypted_Data = Marshal.PtrToStringAnsi(pointer, (int)dataOutBufLen);

                cDataOut = null; //Garbage collector free (sets to null)
            } finally {
                Marshal.FreeHGlobal(pointer);
            }
            return Encrypted_Data;
        }
    }

    /// <summary>
    /// Hands the whole received message, header included, to the library and returns the decrypted
    /// text read as UTF-8.
    /// </summary>
    public string DataEncryptParseRecvData(byte[] message_data, int MessageSize) {
        lock (_sync) {
            if (!IsInitialized()) {
                return "";
            }
            //Transform source byte[] to string
            string sourceString = Utils.QuasarenEncoding.GetString(message_data);

            // The output capacity starts at the received byte count and comes back from the native
            // call as the number of bytes to decode.
            uint outLength = (uint)message_data.Length;
            string Decrypted_Data = "";
            string cDataOut = new('0', (int)outLength);

            IntPtr pointer = Marshal.StringToHGlobalUni(cDataOut);
            try {
                // The slice throws when the decoded string is shorter than an ECMS_PACKCMD header,
                // so such input never reaches the library.
                string header = sourceString[Marshal.SizeOf(typeof(ECMS_PACKCMD))..];
                Data_Encrypt_ParseRecvData(m_handle, sourceString, (uint)sourceString.Length, ref pointer, ref outLength);
                //Read the decrypted string back and free memory
                Decrypted_Data = Utils.PtrToStringUtf8(pointer, (int)outLength);
            } finally {
                Marshal.FreeHGlobal(pointer);
            }
            return Decrypted_Data;
        }
    }

    /// <summary>
    /// The library may change conf in place. The returned struct is a copy of it after the call, or
    /// of the unchanged input when no handle is open.
    /// </summary>
    public API_CONFIG_INFO DataEncryptSendURL(ref API_CONFIG_INFO conf) {
        lock (_sync) {
            if (!IsInitialized()) {
                return conf;
            }
            Data_Encrypt_SendURL(m_handle, ref conf);
            return conf;
        }
    }
}

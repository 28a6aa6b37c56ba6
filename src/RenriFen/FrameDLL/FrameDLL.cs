/*
 * Wraps a native frame-analysis library and parses frame headers out of raw byte buffers. A caller
 * gets a handle from analy_create, registers an output delegate with analy_set_callback, feeds
 * bytes with analy_input, may ask for picture size with get_video_format, and releases the handle
 * with analy_destroy. The set-callback, input, format and destroy wrappers pick the AnalyX64.dll
 * or Analy.dll import at each call from Environment.Is64BitProcess and return 0 when the native
 * call throws. FindHeader scans a buffer for a FrameHeader with the expected leading marker, using
 * ByteArrayToStruct to map bytes onto the struct, and moves the caller's offset past it.
 */
using System;
using System.Runtime.InteropServices;
using Quasaren.Common;
using System.Security;
using System.Runtime.ExceptionServices;

namespace RenriFen.FrameDLL
{
    public static class FrameDLL
    {
        /// <summary>
        /// Values match the low two bits of FrameHeader.frametype as read by FrameHeader.FrameType,
        /// so FRAME_VIDEO_E (4) can never come from that property.
        /// </summary>
        public enum FrameType
        {
            FRAME_AUDIO = 0,	// ÒôÆµÖ¡
            FRAME_VIDEO_I = 1,	// ÊÓÆµI Ö¡
            FRAME_VIDEO_P = 2,	// ÊÓÆµP Ö¡
            FRAME_VIDEO_B = 3,	// ÊÓÆµB Ö¡
            FRAME_VIDEO_E = 4,	// ÊÓÆµ½áÊøÖ¡
        }

        /// <summary>
        /// CalculateAlgoritm yields only 3 or 9 from this list for video frames, passed on as a
        /// plain int.
        /// </summary>
        public enum VideoCodingAlgorithm
        {
            ALGORITHM_VIDEO_H264_HISILICON = 0, // ±£Áô
            ALGORITHM_VIDEO_H264_AMBARELLA = 1, // ±£Áô
            ALGORITHM_VIDEO_H264_TECHWELL = 2,	// ±£Áô
            ALGORITHM_VIDEO_H264_GENERAL = 3,	// Í¨ÓÃH.264
            ALGORITHM_VIDEO_MPEG4 = 4,		        // ±£Áô
            ALGORITHM_VIDEO_MPEG4_ISO = 5,	// Í¨ÓÃMPEG4
            ALGORITHM_VIDEO_H264_2X = 6,		// H.264 2Íø±¶
            ALGORITHM_VIDEO_H264_4X = 7,		// H.264 4Íø±¶
            ALGORITHM_VIDEO_H265_HISILICON = 8, // ±£Áô	
            ALGORITHM_VIDEO_H265_GENERAL = 9,   // Í¨ÓÃH.265
            ALGORITHM_VIDEO_JPEG = 10,		    // JPEG
        }
        /// <summary>
        /// CalculateAlgoritm yields only 1 or 7 from this list for audio frames.
        /// </summary>
        public enum AudioCodingAlgorithm
        {
            ALGORITHM_AUDIO_PCM8_16 = 0,	 // ±£Áô
            ALGORITHM_AUDIO_G711A = 1,	     // G711A
            ALGORITHM_AUDIO_G722 = 2,		 // G722
            ALGORITHM_AUDIO_G726 = 3,		 // G726
            ALGORITHM_AUDIO_PCM16 = 4,		 // ±£Áô
            ALGORITHM_AUDIO_G728 = 5,		     // G728
            ALGORITHM_AUDIO_G729 = 6,            // G729
            ALGORITHM_AUDIO_G711U = 7,           // G711U
        }

        /// <summary>
        /// SizeParamIndex = 2 tells the marshaller that len holds the byte count of frame_buf. The
        /// caller must keep the delegate instance referenced while the native handle can still call
        /// it, because a function pointer from a delegate does not keep the delegate alive.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I4)]
        public delegate int FCN_ANALY_OUT_CALLBACK(IntPtr analy_id, 
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] frame_buf, 
            [MarshalAs(UnmanagedType.I4)] int len, 
            [MarshalAs(UnmanagedType.I4)] FrameType nFrameType, 
            [MarshalAs(UnmanagedType.I4)] int nAlgorithm, 
            Frametime frametime, IntPtr contex);
        /// <summary>
        /// Used only when the process is 64-bit; its entry points mirror FrameDLLx86 one to one.
        /// </summary>
        public static class FrameDLLx64
        {
            [DllImport("AnalyX64.dll", EntryPoint = "analy_create",
                 CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
            internal static extern IntPtr analy_create();

            [DllImport("AnalyX64.dll", EntryPoint = "analy_set_callback",
                CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
            [return: MarshalAs(UnmanagedType.I4)]
            public static extern int analy_set_callback(IntPtr analy_id, FCN_ANALY_OUT_CALLBACK fcn, IntPtr contex);

            [DllImport("AnalyX64.dll", EntryPoint = "analy_input",
                CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
            [return: MarshalAs(UnmanagedType.I4)]
            public static extern int analy_input(IntPtr analy_id, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] buf_in, [MarshalAs(UnmanagedType.I4)] int len);
            
            [DllImport("AnalyX64.dll", EntryPoint = "get_video_format",
                     CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
            [return: MarshalAs(UnmanagedType.I4)]
            public static extern int get_video_format(IntPtr analy_id, ref int width, ref int height);

            [DllImport("AnalyX64.dll", EntryPoint = "analy_destroy",
                        CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
            [return: MarshalAs(UnmanagedType.I4)]
            public static extern int analy_destroy(IntPtr analy_id);
        }
        /// <summary>
        /// Used only when the process is 32-bit.
        /// </summary>
        public static class FrameDLLx86
        {
            [DllImport("Analy.dll", EntryPoint = "analy_create",
                CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr analy_create();

            [DllImport("Analy.dll", EntryPoint = "analy_set_callback",
                CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
            [return: MarshalAs(UnmanagedType.I4)]
            public static extern int analy_set_callback(IntPtr analy_id, FCN_ANALY_OUT_CALLBACK fcn, IntPtr contex);

            [DllImport("Analy.dll", EntryPoint = "analy_input",
                CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
            [return: MarshalAs(UnmanagedType.I4)]
            public static extern int analy_input(IntPtr analy_id, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] buf_in, [MarshalAs(UnmanagedType.I4)] int len);

            [DllImport("Analy.dll", EntryPoint = "get_video_format",
                     CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
            [return: MarshalAs(UnmanagedType.I4)]
            public static extern int get_video_format(IntPtr analy_id, ref int width, ref int height);

            [DllImport("Analy.dll", EntryPoint = "analy_destroy",
                        CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
            [return: MarshalAs(UnmanagedType.I4)]
            public static extern int analy_destroy(IntPtr analy_id);
        }

        /// <summary>
        /// A thrown exception, such as a missing DLL, is logged and IntPtr.Zero is returned, which
        /// the other wrappers treat as no handle.
        /// </summary>
        public static IntPtr analy_create()
        {
            var analy = IntPtr.Zero;
            try
            {
                if (Environment.Is64BitProcess)
                {
                }
                else
                    analy = FrameDLLx86.analy_create();
            }
            catch (Exception ex)
            {
                Root.LogException("Nvr7k: " + ex);
            }
            return analy;
        }

        /// <summary>
        /// HandleProcessCorruptedStateExceptions lets the catch block below receive access
        /// violations raised inside the native call on .NET Framework instead of the process
        /// ending.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static int analy_set_callback(IntPtr analy_id, FCN_ANALY_OUT_CALLBACK fcn, IntPtr contex)
        {
            // Stays 0 when the handle is zero or the native call throws.
            int result = 0;// AVOID DLL CALL ERROR
            try
            {
                if (analy_id == IntPtr.Zero)
                    return 0;

                var aa = Marshal.GetFunctionPointerForDelegate(fcn).ToInt64();

                // Whatever context the caller passed is replaced here, so the callback always
                // receives IntPtr.Zero as contex.
                contex = IntPtr.Zero; // Biến mặc định theo code mẫu, nếu dùng giá trị khác sẽ bị lỗi phá khối lập bộ nhớ -> crash

                if (Environment.Is64BitProcess)
                {
                    result = FrameDLLx64.analy_set_callback(analy_id, fcn, contex);
                }
                else
                    result = FrameDLLx86.analy_set_callback(analy_id, fcn, contex);
            }
            catch (Exception ex)
            {
                Root.LogException("Nvr7k: " + ex);
            }
            return result;
        }

        /// <summary>
        /// The disposed flag lets a caller keep calling after it has released the handle: the
        /// method returns 0 without touching native code. Unlike the other wrappers, exceptions
        /// here are swallowed without logging.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static int analy_input(IntPtr analy_id, byte[] buf_in, int len, bool disposed)
        {
            if (disposed == true)
                return 0;
            else
            {
                int resault = 0;
                try
                {
                    if (analy_id == IntPtr.Zero)
                        return 0;
                    
                    if (Environment.Is64BitProcess)
                        resault = FrameDLLx64.analy_input(analy_id, buf_in, len);
                    else
                        resault = FrameDLLx86.analy_input(analy_id, buf_in, len);
                }
                catch (Exception)
                {
                }
                return resault;
            }
        }

        /// <summary>
        /// Has no zero-handle check; width and height keep their incoming values if the native call
        /// throws before writing them, and 0 is returned.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static int get_video_format(IntPtr analy_id, ref int width, ref int height)
        {
            int resault = 0;

            try
            {
                if (Environment.Is64BitProcess)
                    resault = FrameDLLx64.get_video_format(analy_id, ref width, ref height);
                else
                    resault = FrameDLLx86.get_video_format(analy_id, ref width, ref height);
            }
            catch (Exception)
            {
            }
            return resault;
        }
        
        /// <summary>
        /// Returns 0 without a native call for a zero handle, so calling it twice is harmless only
        /// if the caller clears its handle after the first call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static int analy_destroy(IntPtr analy_id)
        {
            int result = 0; // AVOID DLL CALL ERROR
            try
            {
                if (analy_id == IntPtr.Zero)
                    return 0;
                if (Environment.Is64BitProcess)
                    result = FrameDLLx64.analy_destroy(analy_id);
                else
                    result = FrameDLLx86.analy_destroy(analy_id);
            }
            catch (Exception ex)
            {
                Root.LogException("Nvr7k: " + ex);
            }
            return result;
        }

        /// <summary>
        /// Tries each byte position from offset while at least 40 bytes (Marshal.SizeOf of
        /// FrameHeader) remain, stopping at the first position whose head matches. On success
        /// offset is moved past the header; on failure it becomes the start offset plus 40 and the
        /// last non-matching header read, or a default one if nothing was read, is returned.
        /// </summary>
        public static FrameHeader FindHeader(byte[] data, ref int offset)
        {
            var header = default(FrameHeader);
            int startOffset = offset;
            while (data.Length - offset >= Marshal.SizeOf(typeof(FrameHeader)))
            {
                header = ByteArrayToStruct<FrameHeader>(data, offset);
                if (header.IsCorrect)
                    break;
                offset++;
            }
            // Advancing by HeaderLen from the header start leaves offset on the frame payload: a
            // header found at 10 with HeaderLen 24 gives offset 34.
            if (header.IsCorrect)
                offset += header.HeaderLen;
            else
                offset = startOffset + Marshal.SizeOf(typeof(FrameHeader));
            return header;
        }

        /// <summary>
        /// With a positive offset the tail of the array is copied into a new buffer first; if fewer
        /// bytes than the struct size remain, default(T) is returned instead of reading past the
        /// end.
        /// </summary>
        public static T ByteArrayToStruct<T>(byte[] array, int offset = 0)
        {
            var buffer = array;
            if (offset > 0)
            {
                buffer = new byte[array.Length - offset];
                Array.Copy(array, offset, buffer, 0, buffer.Length);
            }
            if (Marshal.SizeOf(typeof(T)) > buffer.Length)
                return default(T);

            // The buffer is pinned so PtrToStructure reads from an address the garbage collector
            // cannot move.
            var handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            var result = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            handle.Free();
            return result;
        }

        /// <summary>
        /// Copies the struct into unmanaged memory sized by Marshal.SizeOf and then back into a
        /// managed array of the same length.
        /// </summary>
        public static byte[] StructureToByteArray(object obj)
        {
            int size = Marshal.SizeOf(obj);
            var bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(obj, ptr, true);
            Marshal.Copy(ptr, bytes, 0, size);
            Marshal.FreeHGlobal(ptr);
            return bytes;
        }

        /// <summary>
        /// Fields are read in declared order, giving 40 bytes: head 0, headerLen 4, frametype 6,
        /// frameLen 12, alghoritm 22, time_msec 28, time_sec 32. Multi-byte fields take the byte
        /// order of the running machine.
        /// </summary>
        public struct FrameHeader
        {
            private UInt32 head;
            private Int16 headerLen; // Ö¡Í·³¤¶È£¬¹Ì¶¨Îª24×Ö½Ú  
            private Int16 frametype; //Ö¡ÀàµÄËãÊý×Ö¶Î£¬³¤¶ÈÎª1×Ö½Ú  
            //				1.×îµÍÁ½Î»±íÊ¾Ö¡¸ñÊ½
            //				1.1ÒôÆµÖ¡£ºÎªÁË°æ±¾¼æÈÝ£¬ÒôÆµÖ¡µÄ×îµÍÁ½Î»Îª00(ÊÓÆµÖ¡ÎªI/P/B×îµÍÁ½Î»·Ö±ðÎª01/02/03)
            //				1.2ÊÓÆµÖ¡£ºI/P/B Ö¡¸ñÊ½·Ö±ðÎª01/02/03
            //				2.¸ßËÄÎ»ÎªÊý¾Ý¿éËã·¨£ºÍ¨ÓÃÒôÊÓÆµÊý¾Ý¿éËã·¨²»Í¬£¨ÒôÆµÎª00£¬ÊÓÆµÎª01£©
            private UInt32 reserved1; // 4¸ö±£Áô×Ö½Ú
            private UInt32 frameLen; // Ö¡Êý¾Ý³¤¶È£¬²»°üÀ¨Ö¡Í·³¤¶È  
            private UInt32 reserved2; // 4¸ö±£Áô×Ö½Ú
            private Int16 reserved3; // ×îµÍ°ËÎ»:ÊÇ·ñÊÓÆµºÏ³ÉÐÅºÅÔ´(1£ºÊÓÆµºÏ³ÉÐÅºÅÔ´£»0£ºÊµ¼ÊÉãÏñÍ·)
            private Int16 alghoritm; // Ë«×Ö½Ú£¨16±ÈÌØ£©ËãÊý×Ö¶Î£¬³¤¶ÈÎª2×Ö½Ú
            private UInt32 reserved4;
            private UInt32 time_msec;
            private UInt32 time_sec;
            private UInt32 reserved5;

            /// <summary>
            /// Determines whether this instance is correct.
            /// </summary>
            /// <returns>
            ///   <c>true</c> if this instance is correct; otherwise, <c>false</c>.
            /// </returns>
            public bool IsCorrect
            {
                // Only the first four bytes decide validity, compared as one UInt32 against a
                // fixed constant.
                get { return head == 0xff620068; }
            }
            /// <summary>
            /// Adds time_sec seconds to 1970-01-01 and then only the sub-second part of time_msec,
            /// so 1250 adds 250 ms. The result has DateTimeKind.Unspecified.
            /// </summary>
            public DateTime Time
            {
                get
                {
                    var sec = TimeSpan.FromSeconds(time_sec);
                    var date = new DateTime(1970, 1, 1) + sec;
                    return date.AddMilliseconds(TimeSpan.FromMilliseconds(time_msec).Milliseconds);
                }
            }
            /// <summary>
            /// time_msec is reduced the same way as in Time, so the returned value is always 0 to
            /// 999.
            /// </summary>
            public Frametime TimeUnix
            {
                get
                {
                    return new Frametime
                    {
                        time_msec = (uint)TimeSpan.FromMilliseconds(time_msec).Milliseconds,
                        time_sec = time_sec
                    };
                }
            }
            /// <summary>
            /// Keeps bits 0–1: frametype 0x12 gives 2, FRAME_VIDEO_P.
            /// </summary>
            public FrameType FrameType
            {
                get
                {
                    return (FrameType)(frametype & 0x03);
                }
            }
            public int Algorithm
            {
                get
                {
                    return CalculateAlgoritm();
                }
            }
            /// <summary>
            /// Keeps the low 24 bits, so a stored 0x01000400 reads as 0x400, 1024 bytes.
            /// </summary>
            public int FrameLen
            {
                get { return (int)frameLen & 0xffffff; }
            }
            public int HeaderLen
            {
                get
                {
                    return headerLen;
                }
            }

            /// <summary>
            /// Calculates the algoritm.
            /// </summary>
            /// <returns></returns>
            private int CalculateAlgoritm()
            {
                // Bits 4–7 of frametype select the codec together with the frame type: 0x20 is
                // audio with 2 and returns 7 (G711U), 0x21 is video with 2 and returns 9
                // (H265_GENERAL). Any other pairing returns -1.
                var x = ((frametype >> 4) & 0xf);
                if (FrameType == FrameType.FRAME_AUDIO)
                {
                    if (x == 0) return 1;
                    if (x == 2) return 7;

                }
                else
                {
                    if (x == 1) return 3;
                    if (x == 2) return 9;
                }
                return -1;
            }
        }


        /// <summary>
        /// Explicit 8-byte layout with seconds at offset 0 and milliseconds at offset 4, passed by
        /// value to the native callback.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct Frametime
        {
            [FieldOffset(0)]
            public UInt32 time_sec;          // Ö¡Ê±¼ä£¬time(NULL)
            [FieldOffset(4)]
            public UInt32 time_msec;
        }
    }
}

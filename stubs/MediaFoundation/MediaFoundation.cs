// Stands in for the managed Media Foundation wrapper (namespaces MediaFoundation, MediaFoundation.Transform,
// MediaFoundation.Misc) that the AAC encoder is written against; the wrapper is not served here. Only the
// COM interfaces, structures and Mfplat.dll calls that the encoder uses are declared, as Windows has them
// (interface slots the encoder doesn't call are skipped with _VtblGap). Media Foundation is Windows-only:
// under Mono there is no Mfplat.dll, so MFStartup throws DllNotFoundException and no encoder is created.
using System;
using System.Runtime.InteropServices;
using System.Security;
using MediaFoundation.Misc;
using MediaFoundation.Transform;

namespace MediaFoundation
{
    public enum HResult
    {
        S_OK = 0,
        S_FALSE = 1,
        E_FAIL = unchecked((int)0x80004005),
        MF_E_TRANSFORM_NEED_MORE_INPUT = unchecked((int)0xC00D6D72),
        MF_E_NO_MORE_TYPES = unchecked((int)0xC00D36B9)
    }

    public enum MFStartup
    {
        Full = 0,
        Lite = 1,
        NoSocket = 1
    }

    public static class MFMediaType
    {
        public static readonly Guid Audio = new Guid("73647561-0000-0010-8000-00AA00389B71");
        public static readonly Guid PCM = new Guid("00000001-0000-0010-8000-00AA00389B71");
        public static readonly Guid AAC = new Guid("00001610-0000-0010-8000-00AA00389B71");
    }

    public static class MFAttributesClsid
    {
        public static readonly Guid MF_MT_MAJOR_TYPE = new Guid("48eba18e-f8c9-4687-bf11-0a74c9f96a8f");
        public static readonly Guid MF_MT_SUBTYPE = new Guid("f7e34c9a-42e8-4714-b74b-cb29d72c35e5");
        public static readonly Guid MF_MT_AUDIO_NUM_CHANNELS = new Guid("37e48bf5-645e-4c5b-89de-ada9e29b696a");
        public static readonly Guid MF_MT_AUDIO_SAMPLES_PER_SECOND = new Guid("5faeeae7-0290-4c31-9e8a-c534f68d9dba");
        public static readonly Guid MF_MT_AUDIO_AVG_BYTES_PER_SECOND = new Guid("1aab75c8-cfef-451c-ab95-ac034b8e1731");
        public static readonly Guid MF_MT_AUDIO_BITS_PER_SAMPLE = new Guid("f2deb57f-40fa-4764-aa33-ed4f2d1ff669");
        public static readonly Guid MF_MT_AAC_PAYLOAD_TYPE = new Guid("bfbabe79-7434-4d1c-94f0-72a3b9e17188");
        public static readonly Guid MFT_FRIENDLY_NAME_Attribute = new Guid("314ffbae-5b41-4c95-9c19-4e7d586face3");
        public static readonly Guid MFT_TRANSFORM_CLSID_Attribute = new Guid("6821c42b-65a4-4e82-99bc-9a88205ecd0c");
    }

    /// <summary>IMFAttributes: slots 0-29 (GetItem ... CopyAllItems).</summary>
    [ComImport, SuppressUnmanagedCodeSecurity, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("2cd2d921-c447-44a7-a13c-4adabfc247e3")]
    public interface IMFAttributes
    {
        void _VtblGap1_4();

        [PreserveSig]
        HResult GetUINT32([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, out int punValue);

        void _VtblGap2_2();

        [PreserveSig]
        HResult GetGUID([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, out Guid pguidValue);

        void _VtblGap3_2();

        [PreserveSig]
        HResult GetAllocatedString([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, [MarshalAs(UnmanagedType.LPWStr)] out string ppwszValue, out int pcchLength);

        void _VtblGap4_7();

        [PreserveSig]
        HResult SetUINT32([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, int unValue);

        void _VtblGap5_2();

        [PreserveSig]
        HResult SetGUID([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, [In, MarshalAs(UnmanagedType.LPStruct)] Guid guidValue);
    }

    [ComImport, SuppressUnmanagedCodeSecurity, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("44ae0fa8-ea31-4109-8d2e-4cae4997c555")]
    public interface IMFMediaType : IMFAttributes
    {
        new void _VtblGap1_4();

        [PreserveSig]
        new HResult GetUINT32([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, out int punValue);

        new void _VtblGap2_2();

        [PreserveSig]
        new HResult GetGUID([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, out Guid pguidValue);

        new void _VtblGap3_2();

        [PreserveSig]
        new HResult GetAllocatedString([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, [MarshalAs(UnmanagedType.LPWStr)] out string ppwszValue, out int pcchLength);

        new void _VtblGap4_7();

        [PreserveSig]
        new HResult SetUINT32([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, int unValue);

        new void _VtblGap5_2();

        [PreserveSig]
        new HResult SetGUID([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, [In, MarshalAs(UnmanagedType.LPStruct)] Guid guidValue);
    }

    /// <summary>IMFActivate: the IMFAttributes slots, then ActivateObject (slot 30).</summary>
    [ComImport, SuppressUnmanagedCodeSecurity, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("7FEE9E9A-4A89-47a6-899C-B6A53A70FB67")]
    public interface IMFActivate : IMFAttributes
    {
        new void _VtblGap1_4();

        [PreserveSig]
        new HResult GetUINT32([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, out int punValue);

        new void _VtblGap2_2();

        [PreserveSig]
        new HResult GetGUID([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, out Guid pguidValue);

        new void _VtblGap3_2();

        [PreserveSig]
        new HResult GetAllocatedString([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, [MarshalAs(UnmanagedType.LPWStr)] out string ppwszValue, out int pcchLength);

        new void _VtblGap4_7();

        [PreserveSig]
        new HResult SetUINT32([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, int unValue);

        new void _VtblGap5_2();

        [PreserveSig]
        new HResult SetGUID([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, [In, MarshalAs(UnmanagedType.LPStruct)] Guid guidValue);

        void _VtblGap6_8();

        [PreserveSig]
        HResult ActivateObject([In, MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppv);
    }

    [ComImport, SuppressUnmanagedCodeSecurity, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("045FA593-8799-42b8-BC8D-8968C6453507")]
    public interface IMFMediaBuffer
    {
        [PreserveSig]
        HResult Lock(out IntPtr ppbBuffer, out int pcbMaxLength, out int pcbCurrentLength);

        [PreserveSig]
        HResult Unlock();

        [PreserveSig]
        HResult GetCurrentLength(out int pcbCurrentLength);

        [PreserveSig]
        HResult SetCurrentLength(int cbCurrentLength);
    }

    /// <summary>IMFSample: the IMFAttributes slots, then the sample's own (SetSampleTime is slot 33).</summary>
    [ComImport, SuppressUnmanagedCodeSecurity, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("c40a00f2-b93a-4d80-ae8c-5a1c634f58e4")]
    public interface IMFSample
    {
        void _VtblGap1_33();

        [PreserveSig]
        HResult SetSampleTime(long hnsSampleTime);

        void _VtblGap2_1();

        [PreserveSig]
        HResult SetSampleDuration(long hnsSampleDuration);

        void _VtblGap3_3();

        [PreserveSig]
        HResult AddBuffer([In, MarshalAs(UnmanagedType.Interface)] IMFMediaBuffer pBuffer);
    }

    /// <summary>The UINT32 attribute calls with unsigned values.</summary>
    public static class IMFAttributesExtensions
    {
        public static HResult SetUINT32(IMFAttributes attributes, Guid guidKey, uint value)
        {
            return attributes.SetUINT32(guidKey, unchecked((int)value));
        }

        public static HResult GetUINT32(IMFAttributes attributes, Guid guidKey, out uint value)
        {
            HResult hr = attributes.GetUINT32(guidKey, out int v);
            value = unchecked((uint)v);
            return hr;
        }
    }

    public static class MFError
    {
        public static void ThrowExceptionForHR(HResult hr)
        {
            if (hr < 0)
                Marshal.ThrowExceptionForHR((int)hr);
        }
    }

    /// <summary>The Mfplat.dll functions (Windows only).</summary>
    public static class MFExtern
    {
        [DllImport("MFPlat.dll", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
        public static extern HResult MFStartup(int Version, MFStartup dwFlags);

        [DllImport("MFPlat.dll", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
        public static extern HResult MFShutdown();

        [DllImport("MFPlat.dll", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
        public static extern HResult MFCreateMediaType(out IMFMediaType ppMFType);

        [DllImport("MFPlat.dll", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
        public static extern HResult MFInitMediaTypeFromWaveFormatEx([In] IMFMediaType pMFType, [In] WaveFormatEx pWaveFormat, int cbBufSize);

        [DllImport("MFPlat.dll", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
        public static extern HResult MFCreateMemoryBuffer(int cbMaxLength, out IMFMediaBuffer ppBuffer);

        [DllImport("MFPlat.dll", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
        public static extern HResult MFCreateSample(out IMFSample ppIMFSample);

        [DllImport("MFPlat.dll", EntryPoint = "MFTEnumEx", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
        private static extern HResult MFTEnumExNative([In, MarshalAs(UnmanagedType.Struct)] Guid guidCategory, MFT_EnumFlag Flags,
            [In] MFTRegisterTypeInfo pInputType, [In] MFTRegisterTypeInfo pOutputType, out IntPtr pppMFTActivate, out int pcMFTActivate);

        /// <summary>The activation objects of the registered transforms of a category.</summary>
        public static HResult MFTEnumEx(Guid guidCategory, MFT_EnumFlag Flags, MFTRegisterTypeInfo pInputType, MFTRegisterTypeInfo pOutputType,
            out IMFActivate[] pppMFTActivate, out int pcMFTActivate)
        {
            pppMFTActivate = null;
            HResult hr = MFTEnumExNative(guidCategory, Flags, pInputType, pOutputType, out IntPtr array, out pcMFTActivate);
            if (hr != HResult.S_OK || array == IntPtr.Zero)
                return hr;
            pppMFTActivate = new IMFActivate[pcMFTActivate];
            for (int i = 0; i < pcMFTActivate; i++)
            {
                IntPtr unknown = Marshal.ReadIntPtr(array, i * IntPtr.Size);
                pppMFTActivate[i] = (IMFActivate)Marshal.GetObjectForIUnknown(unknown);
                Marshal.Release(unknown);
            }
            Marshal.FreeCoTaskMem(array);
            return hr;
        }
    }
}

namespace MediaFoundation.Misc
{
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public class WaveFormatEx
    {
        public short wFormatTag;
        public short nChannels;
        public int nSamplesPerSec;
        public int nAvgBytesPerSec;
        public short nBlockAlign;
        public short wBitsPerSample;
        public short cbSize;
    }
}

namespace MediaFoundation.Transform
{
    [Flags]
    public enum MFT_EnumFlag
    {
        None = 0,
        SyncMFT = 0x1,
        AsyncMFT = 0x2,
        Hardware = 0x4,
        FieldOfUse = 0x8,
        LocalMFT = 0x10,
        TranscodeOnly = 0x20,
        SortAndFilter = 0x40,
        All = 0x3F
    }

    public enum MFTSetTypeFlags
    {
        None = 0,
        TestOnly = 0x1
    }

    public enum MFTMessageType
    {
        CommandFlush = 0,
        CommandDrain = 1,
        NotifyBeginStreaming = 0x10000000,
        NotifyEndStreaming = 0x10000001,
        NotifyEndOfStream = 0x10000002,
        NotifyStartOfStream = 0x10000003
    }

    [Flags]
    public enum MFTProcessOutputFlags
    {
        None = 0
    }

    [Flags]
    public enum ProcessOutputStatus
    {
        None = 0,
        NewStreams = 0x100
    }

    public static class MFTransformCategory
    {
        public static readonly Guid MFT_CATEGORY_AUDIO_ENCODER = new Guid("91c64bd0-f91e-4d8c-9276-db248279d975");
    }

    [StructLayout(LayoutKind.Sequential)]
    public class MFTRegisterTypeInfo
    {
        public Guid guidMajorType;
        public Guid guidSubtype;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MFTOutputStreamInfo
    {
        public int dwFlags;
        public int cbSize;
        public int cbAlignment;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MFTOutputDataBuffer
    {
        public int dwStreamID;
        [MarshalAs(UnmanagedType.Interface)]
        public IMFSample pSample;
        public int dwStatus;
        public IntPtr pEvents;
    }

    /// <summary>IMFTransform: GetOutputStreamInfo is slot 4, the type calls 10-13, the streaming calls 20-22.</summary>
    [ComImport, SuppressUnmanagedCodeSecurity, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("bf94c121-5b05-4e6f-8000-ba598961414d")]
    public interface IMFTransform
    {
        void _VtblGap1_4();

        [PreserveSig]
        HResult GetOutputStreamInfo(int dwOutputStreamID, out MFTOutputStreamInfo pStreamInfo);

        void _VtblGap2_5();

        [PreserveSig]
        HResult GetInputAvailableType(int dwInputStreamID, int dwTypeIndex, out IMFMediaType ppType);

        [PreserveSig]
        HResult GetOutputAvailableType(int dwOutputStreamID, int dwTypeIndex, out IMFMediaType ppType);

        [PreserveSig]
        HResult SetInputType(int dwInputStreamID, [In] IMFMediaType pType, MFTSetTypeFlags dwFlags);

        [PreserveSig]
        HResult SetOutputType(int dwOutputStreamID, [In] IMFMediaType pType, MFTSetTypeFlags dwFlags);

        void _VtblGap3_6();

        [PreserveSig]
        HResult ProcessMessage(MFTMessageType eMessage, IntPtr ulParam);

        [PreserveSig]
        HResult ProcessInput(int dwInputStreamID, [In] IMFSample pSample, int dwFlags);

        [PreserveSig]
        HResult ProcessOutput(MFTProcessOutputFlags dwFlags, int cOutputBufferCount,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] MFTOutputDataBuffer[] pOutputSamples, out ProcessOutputStatus pdwStatus);
    }
}

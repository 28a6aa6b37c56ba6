namespace Quasaren.Devices.Hunt.HuntIP.Enums
{
    /// <summary>
    /// Values of the data type byte in DataHeader.
    /// </summary>
    public enum DataType
    {
        SYSTEM = 0,	//System Header Info
        MPEG4_I = 1,	//Video I Frames
        MPEG4_P = 2,	//Video P Frames
        MPEG4_B = 3,	//Video B Frames
        JPEG = 4,	//JPEG Frames
        AUDIO = 5,	//Audio Frames		
        MOTION = 6,	//Motion Detection Events
        ALARM = 7,	//Alarm Input Events
        VIDEOLOSS = 8, //Video Loss Detection Events
        ONLINE = 9,	//The maximum number of online clients is exceeded		
        DVR = 10,	//DVR instructions data	(DVR instructions message needs acknowledgement)	
        Chatting = 11, //Two-way voice talk, control the communication between devices	
        BackupDevice = 12, //Command the stand-by device to start-up a reply
        PcToIPcamCommand = 13 //Inform device to connect to a special PC
    }

    /// <summary>
    /// Four-bit video code in SystemHeader; 0 and values above 4 have no name here.
    /// </summary>
    public enum VideoType
    {
        MPEG4	= 1,   // NVSS_MPEG4
        JPEG	= 2,   // NVSS_JPEG
        H264	= 3,   // NVSS_H264
        H265	= 4,
    };

    /// <summary>
    /// Eight-bit audio code in SystemHeader; 3 has no name here.
    /// </summary>
    public enum AudioType
    {
        PCM			= 1,
        ULAW		= 2,
        MS_ADPCM	= 4,
        IMA_ADPCM	= 5,
    }

    /// <summary>
    /// Codes for the 7-bit audio rate field; SystemHeader replaces them with the frequency in Hz.
    /// </summary>
    public enum AudioRate
    {
        Freq8K = 0,
        Freq16K = 1,
        Freq22_05K = 2,
        Freq32K = 3,
        Freq44_1K = 4,
        Freq48K = 5,
    }

    /// <summary>
    /// Model codes are not sequential, so a cast from a raw byte can produce a value with no name;
    /// Unknown is 0.
    /// </summary>
    public enum CameraType
    {
        Unknown			= 0x00,

        HLC_83V_OLD		= 0x3C,
        HLT_86F			= 0x3D,
        HLC_81I			= 0x3E,
        HWS_01HD		= 0x3F,
        HLV_1CI			= 0x43,
        HLC_83M			= 0x44,
        HVT_01HT		= 0x45,
        HLC_83V			= 0x47,
        HLC_36F			= 0x48,
        HLC_81M			= 0x49,
        HLC_36N			= 0x4A,
        HLV_1CM			= 0x4B,
        HLV_1CV			= 0x4D,
        HLC_36V			= 0x4E,
        HLC_81V			= 0x4F,
        HLT_87Z			= 0x51,
        HLC_7RG			= 0x53,
        HLC_15G			= 0x59,
        HLC_15M			= 0x79,
        HLC_15V			= 0x7A,
        HLC_84M			= 0x7D,
        HLC_84V			= 0x7E,
        HLC_79I			= 0x7F,
        HLC_49C			= 0x80,
        HLC_49G			= 0x81,
        HLC_49S			= 0x82,
        HLC_79M			= 0x84,
        HLC_81NP		= 0xA1,
        HLC_ATM			= 0xAE,
        /// <summary>
        /// These two are listed out of numeric order among the other codes.
        /// </summary>
        DeviceTypeAA	= 0xAA,
        DeviceTypeAB	= 0xAB,
    };
}

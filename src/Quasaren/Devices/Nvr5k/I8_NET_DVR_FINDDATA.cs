using System.Runtime.InteropServices;

namespace Quasaren.Devices.Nvr5k
{
  /* 录像查询返回的信息 */
  // typedef struct
  // {
  //      char sFileName[100]; //文件名
  //      I8_NET_DVR_TIME struStartTime;  //录像文件开始时间
  //     I8_NET_DVR_TIME struStopTime;	//录像文件结束时间
  //     DWORD dwFileSize;	//文件大小
  //	 char sCardNum[32]; // 卡号 //char sCardNum[12]; 此项已使用sFileName中的预留位，因此属性放到后面。                   
  //     BYTE  byLocked;     //文件是否被锁定 1- 被锁定，0-正常
  //     BYTE byFileType;	// 文件类型，参考NET_DVR_FILE_TYPE 
  //     BYTE byRes[4];
  // }I8_NET_DVR_FINDDATA_V30, *LPI8_NET_DVR_FINDDATA_V30;  


    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct I8_NET_DVR_FINDDATA
    {
        /// <summary>
        /// ByValTStr reads a fixed 100-byte text field and stops at the first zero byte, so shorter
        /// names come back trimmed.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]

        public string sFileName;
        public I8_NET_DVR_TIME struStartTime;
        public I8_NET_DVR_TIME struStopTime;
        /// <summary>
        /// The file size is kept as a signed int, so a size above int.MaxValue reads back negative.
        /// </summary>
        public int dwFileSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sCardNum;
        public byte byLocked;
        public byte byFileType;
        /// <summary>
        /// Four reserved bytes are read, matching the native layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] byRes;


        /// <summary>
        /// Casts the raw file-type byte straight to RecordsType; a value with no named member still
        /// converts, to an unnamed enum value.
        /// </summary>
        public RecordsType RecordType { get { return (RecordsType)byFileType; } }
    }
}

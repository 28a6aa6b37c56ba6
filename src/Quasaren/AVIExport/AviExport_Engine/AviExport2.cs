using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;
using Seldelor.Utilities.IO;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Calculate;
using Quasaren.Common.VideoExportHelpers;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.NvrVss.Enums;
using Quasaren.Video;
using Quasaren.Vss.Enums;

namespace Quasaren.AVIExport.AviExport_Engine
{
    using static Quasaren.Common.Root;


    public partial class AviExport2 : IAviExport, IInit
    {

        /// <summary>
        /// True when the camera has no local record folder (null or empty). ConnectIfDisconnected
        /// then treats its recordings as held on the device.
        /// </summary>
        public static bool DeviceHasRemoteRecords(ICamera cam)
        {
            // Only null and the empty string count as having no local folder. A path made of
            // spaces counts as a local folder, so ConnectIfDisconnected then skips the connection
            // attempt for that camera.
            return cam.Record.RootFolder == null || cam.Record.RootFolder == "";
        }

        #region private struct

        /// <summary>
        /// Field offsets overlay the four-character codes with their bytes, so each code can be set
        /// byte by byte. The fields after them follow the 56-byte strh layout.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct AVIStreamHeader
        {
            /// <summary>
            /// fccType shares offsets 0–3 with its four byte fields, so setting the bytes fills the
            /// Int32 in file byte order. The header builders set only the byte fields and never
            /// assign the Int32 itself, which keeps the code independent of how an int would be
            /// packed.
            /// </summary>
            [FieldOffset(0)]
            public Int32 fccType;

            [FieldOffset(0)]
            public Byte fccTypeBytes_0;

            [FieldOffset(1)]
            public Byte fccTypeBytes_1;

            [FieldOffset(2)]
            public Byte fccTypeBytes_2;

            [FieldOffset(3)]
            public Byte fccTypeBytes_3;

            /// <summary>
            /// fccHandler overlays offsets 4–7 in the same way. It holds the codec or handler code,
            /// which the builders copy byte by byte from one of the four-byte arrays.
            /// </summary>
            [FieldOffset(4)]
            public Int32 fccHandler;

            [FieldOffset(4)]
            public Byte fccHandlerBytes_0;

            [FieldOffset(5)]
            public Byte fccHandlerBytes_1;

            [FieldOffset(6)]
            public Byte fccHandlerBytes_2;

            [FieldOffset(7)]
            public Byte fccHandlerBytes_3;

            [FieldOffset(8)]
            public Int32 dwFlags;

            /// <summary>
            /// Priority and Language are 16-bit fields that together fill the single 32-bit slot at
            /// offset 12, which keeps dwInitialFrames at offset 16.
            /// </summary>
            [FieldOffset(12)]
            public Int16 Priority;

            [FieldOffset(14)]
            public Int16 Language;

            [FieldOffset(16)]
            public Int32 dwInitialFrames;

            [FieldOffset(20)]
            public Int32 dwScale;

            [FieldOffset(24)]
            public Int32 dwRate;

            [FieldOffset(28)]
            public Int32 dwStart;

            [FieldOffset(32)]
            public Int32 dwLength;

            [FieldOffset(36)]
            public Int32 dwSuggestedBufferSize;

            [FieldOffset(40)]
            public Int32 dwQuality;

            [FieldOffset(44)]
            public Int32 dwSampleSize;

            /// <summary>
            /// The four position fields are 16-bit and form the frame rectangle. The video header
            /// puts width and height into right and bottom through a cast to short, so a dimension
            /// above 32767 would wrap to a negative value in the file.
            /// </summary>
            [FieldOffset(48)]
            public Int16 dwPositionLeft;

            [FieldOffset(50)]
            public Int16 dwPositionTop;

            [FieldOffset(52)]
            public Int16 dwPositionRight;

            /// <summary>
            /// This field ends at byte 56, so Marshal.SizeOf reports 56 for the struct. That is the
            /// size each builder writes after its strh tag, followed by the 56 body bytes.
            /// </summary>
            [FieldOffset(54)]
            public Int16 dwPositionBotton;

        };

        /// <summary>
        /// The size is fixed at 40 bytes, which is the value written into biSize and the strf size
        /// field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 40)]
        private struct BITMAPINFOHEADER
        {
            /// <summary>
            /// With sequential layout the fields add up to 4 + 4 + 4 + 2 + 2 + 4 + 4 × 5 = 40
            /// bytes, which matches the declared Size, so marshalling adds no padding and the bytes
            /// follow declaration order.
            /// </summary>
            public int biSize;
            public int biWidth;
            public int biHeight;
            public short biPlanes;
            public short biBitCount;
            /// <summary>
            /// The compression code is held as four separate bytes in file order, so the builders
            /// can copy a four-character code into it without packing it into an int first.
            /// </summary>
            public byte biCompression_0;
            public byte biCompression_1;
            public byte biCompression_2;
            public byte biCompression_3;
            public int biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public int biClrUsed;
            public int biClrImportant;
        }

        /// <summary>
        /// One entry of the idx1 index. Its offset is relative to the 'movi' fourcc. The tag
        /// defaults to dc, which is the video chunk id.
        /// </summary>
        public class IdxEntry
        {
            /// <summary>
            /// Each array is the four-byte chunk id for one IndexEntryTag value. They are static,
            /// so every entry shares the same arrays, and GetBytes only reads them and never
            /// changes them.
            /// </summary>
            private static Byte[] OOdc = new Byte[4] { 0x30, 0x30, 0x64, 0x63 };
            private static Byte[] OOdb = new Byte[4] { 0x30, 0x30, 0x64, 0x62 };
            private static Byte[] O1wb = new Byte[4] { 0x30, 0x31, 0x77, 0x62 };
            private static Byte[] O2tx = new Byte[4] { 0x30, 0x32, 0x74, 0x78 };

            /// <summary>
            /// The audio writers and the audio padding set this to wb after construction. Every
            /// other entry keeps dc, including the placeholder video frames.
            /// </summary>
            private IndexEntryTag tag = IndexEntryTag.dc;
            private int flag = 0;
            /// <summary>
            /// Callers compute the offset as fileOut.Position − 2048 − 8 just before writing the
            /// chunk, so it points at the chunk's id measured from the movi fourcc.
            /// </summary>
            private int offset = 0;
            private int sizeFrame = 0;

            /// <summary>
            /// Leaves flag, offset and size at zero and the tag at dc.
            /// </summary>
            public IdxEntry()
            {
            }

            /// <summary>
            /// Parameters are taken in the order flag, offset, size. The tag stays dc until it is
            /// changed through Tag.
            /// </summary>
            public IdxEntry(int _flag, int _offset, int _size)
            {
                flag = _flag;
                offset = _offset;
                sizeFrame = _size;
            }

            public IndexEntryTag Tag
            {
                get { return tag; }
                set { tag = value; }
            }

            public int Flag
            {
                get { return flag; }
                set { flag = value; }
            }

            public int Offset
            {
                get { return offset; }
                set { offset = value; }
            }

            public int SizeFrame
            {
                get { return sizeFrame; }
                set { sizeFrame = value; }
            }

            /// <summary>
            /// Serialises one 16-byte idx1 entry: tag, flags, offset and size. GetIDX1List relies
            /// on each entry being exactly 16 bytes.
            /// </summary>
            public byte[] GetBytes()
            {
                // The flag is serialised first but ends up after the tag, because the tag array is
                // put in front of it below. The result holds 16 bytes only when
                // Serialize.RawSerialize returns four bytes for each int.
                byte[] ret = Serialize.RawSerialize(flag);
                Byte[] temp = null;

                switch (tag)
                {
                    case IndexEntryTag.dc:
                        temp = OOdc;
                        break;

                    case IndexEntryTag.db:
                        temp = OOdb;
                        break;

                    case IndexEntryTag.wb:
                        temp = O1wb;
                        break;

                    case IndexEntryTag.tx:
                        temp = O2tx;
                        break;

                    // A tag value outside the four named members, which only a cast could produce,
                    // falls back to the video chunk id.
                    default:
                        temp = OOdc;
                        break;
                }

                // Each ArraySum call allocates a new array, so the entry grows from 8 to 12 and
                // then 16 bytes: tag and flag, then offset, then size.
                Byte[] c = ArraySum(temp, ret);

                ret = Serialize.RawSerialize(offset);

                c = ArraySum(c, ret);

                ret = Serialize.RawSerialize(sizeFrame);
                c = ArraySum(c, ret);

                return c;
            }
        }

        /// <summary>
        /// A plain C# struct is laid out sequentially, so its fourteen Int32 fields marshal to 56
        /// bytes in declaration order. GetAviHeader leaves NumberOfInitialFrames, TimeScale,
        /// DataRate, StartTime and DataLength at zero.
        /// </summary>
        struct MainAVIHeader
        {
            public Int32 TimeBetweenFrames;
            public Int32 MaximumDataRate;
            public Int32 PaddingGranularity;

            public Int32 Flags;
            public Int32 TotalNumberOfFrames;
            public Int32 NumberOfInitialFrames;
            public Int32 NumberOfStreams;

            public Int32 SuggestedBufferSize;
            public Int32 Width;
            public Int32 Height;
            public Int32 TimeScale;
            public Int32 DataRate;
            public Int32 StartTime;
            public Int32 DataLength;
        }

        /// <summary>
        /// db is the first member, so default(IndexEntryTag) is db. The field initializer in
        /// IdxEntry is what makes dc the default tag of a new entry.
        /// </summary>
        public enum IndexEntryTag
        {
            db,
            dc,
            wb,
            tx
        }

        /// <summary>
        /// The alias members share the values of the first three, so AudioAndVideo and Merged
        /// behave exactly like VideoAndAudio, OnlyVideo like Video and OnlyAudio like Audio in
        /// every comparison and switch.
        /// </summary>
        public enum ExportStreamType
        {
            VideoAndAudio,
            Video,
            Audio,
            AudioAndVideo = VideoAndAudio,
            OnlyVideo = Video,
            OnlyAudio = Audio,
            Merged = VideoAndAudio
        }

        #endregion private struct

        #region file header tags

        /// <summary>
        /// While this reference is non-null, IsRuning reports true and the guarded setters ignore
        /// new values. StopExport joins it for up to 1 s and clears it only when the join times
        /// out.
        /// </summary>
        private Thread thr;

        /// <summary>
        /// The open AVI output. Its Position is the source of every index offset and of the movi
        /// size, and the finally block of ExportProcess2 closes it and sets it to null.
        /// </summary>
        FileStream fileOut;
        /// <summary>
        /// The companion text output for the current AVI. It is not created for audio-only exports,
        /// so every write to it in the export loop sits behind a check that the option is not
        /// Audio.
        /// </summary>
        StreamWriter fileOutTxt;

        public int AudioFrameSize { get; set; }
        /// <summary>
        /// Filled by SetWaveformat from the first audio frame of each file. The audio stream header
        /// builders read it when the file is closed, and both audio gap estimates read its rate,
        /// bit depth and channel count.
        /// </summary>
        public WAVEFORMAT waveFormat;

        /// <summary>
        /// All header data must fit before this offset. Frame chunks start 12 bytes after it, and
        /// SetAviFileHeader pads the header area up to it with a JUNK chunk.
        /// </summary>
        const int StartMoviPosition = 2048;

        /// <summary>
        /// Null or empty makes FileName build a default from the prefix, device name and camera
        /// name instead.
        /// </summary>
        string fileName;
        /// <summary>
        /// Used only on the Setup.NewVideoExport path. The catch block of ExportProcess2 completes
        /// and then aborts it whenever it has been created.
        /// </summary>
        public VideoExportEngine.VideoExport<VideoExportEngine.VideoExportEngine> tinyMp4Export;

        ICamera selectCameraChanel;
        IVirtualCamera virtualCamera;
        Day oneDay;
        DateTime selectedDay;
        Sec[] seconds;
        DateTime recordFrom;
        DateTime recordTo;
        DateTime exportTo;

        /// <summary>
        /// Selects which streams are written. On the AVI path, video chunks are skipped for Audio
        /// and audio chunks are skipped for Video, while the external engine path rejects Audio
        /// outright.
        /// </summary>
        public ExportStreamType ExportAudioVideoOptions = ExportStreamType.VideoAndAudio;

        /// <summary>
        /// Holds the reason for the last failure. It is set by the failure paths, by StopExport and
        /// by VideoExportEvent, and at the end of ExportProcess2 it gets the no-data text only when
        /// it is still empty.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Counts only the placeholder video frames written by AddEmptyFrames over the whole run.
        /// Real video frames do not change it, and it is reset only at the start of the AVI path.
        /// </summary>
        public int TotalVideoFramesAdded { get; private set; }

        /// <summary>
        /// Counts the silent audio chunks written by AddEmptyFramesWave. It is reset at the start
        /// of the run and again for each new file.
        /// </summary>
        public int TotalAudioFramesAdded { get; private set; }

        /// <summary>
        /// Zero means no message boxes and no disk-space retry prompt. StartExport sets it from its
        /// argument before the export begins.
        /// </summary>
        IntPtr windowHandle = IntPtr.Zero;

        #endregion file header tags

        #region private byte[]

        /// <summary>
        /// Each array is a chunk or list identifier written verbatim into the file, so each must
        /// stay exactly four bytes. The header builders also copy some of them byte by byte into
        /// the stream header structs.
        /// </summary>
        readonly Byte[] riff = { 82, 73, 70, 70 };
        readonly Byte[] avi = { 65, 86, 73, 32 };
        readonly Byte[] list = { 76, 73, 83, 84 };
        readonly Byte[] hdrl = { 104, 100, 114, 108 };
        readonly Byte[] avih = { 97, 118, 105, 104 };
        readonly Byte[] vids = { 118, 105, 100, 115 };
        readonly Byte[] strh = { 115, 116, 114, 104 };
        readonly Byte[] MPGI = { 77, 80, 71, 73 };
        readonly Byte[] strl = { 115, 116, 114, 108 };
        readonly Byte[] strf = { 115, 116, 114, 102 };
        readonly Byte[] movi = { 109, 111, 118, 105 };
        readonly Byte[] OOdc = { 0x30, 0x30, 0x64, 0x63 };
        readonly Byte[] O1dc = { 0x30, 0x31, 0x64, 0x63 };
        readonly Byte[] JUNK = { 0x4A, 0x55, 0x4E, 0x4B };
        readonly Byte[] XVID = { 0x58, 0x56, 0x49, 0x44 };
        readonly Byte[] MJPG = { 0x4D, 0x4A, 0x50, 0x47 };
        readonly Byte[] H264 = { 0x48, 0x32, 0x36, 0x34 };
        readonly Byte[] H265 = { 0x48, 0x45, 0x56, 0x43 };
        readonly Byte[] rec_ = { 0x72, 0x65, 0x63, 0x20 };
        /// <summary>
        /// This field is the index chunk id. GetIDX1List and SetAviFileHeader declare locals of the
        /// same name for the index body, so this.idx1 is needed there to reach the id, and the
        /// rollover test in the main loop uses this field's length of 4.
        /// </summary>
        readonly Byte[] idx1 = { 0x69, 0x64, 0x78, 0x31 };
        readonly Byte[] O2nv = { 0x30, 0x32, 0x6E, 0x76 };
        readonly Byte[] auds = { 0x61, 0x75, 0x64, 0x73 };
        readonly Byte[] txts = { 0x74, 0x78, 0x74, 0x73 };
        readonly Byte[] O1wb = { 0x30, 0x31, 0x77, 0x62 };
        readonly Byte[] O2tx = { 0x30, 0x32, 0x74, 0x78 };
        readonly Byte[] ULAW = { 0x55, 0x4C, 0x41, 0x57 };
        readonly Byte[] ALAW = { 0x41, 0x4C, 0x41, 0x57 };
        readonly Byte[] PCM = { 0x50, 0x43, 0x4D, 0x20 };
        readonly Byte[] G726 = { 0x67, 0x37, 0x32, 0x36 };

        #endregion private byte[]

        #region private int

        /// <summary>
        /// Only AVIF_HASINDEX and AVIF_ISINTERLEAVED reach the file, combined into the main
        /// header's Flags in GetAviHeader.
        /// </summary>
        int AVIF_HASINDEX = 0x10;
        int AVIF_MUSTUSEINDEX = 0x20;
        int AVIF_ISINTERLEAVED = 0x100;
        int AVIF_WASCAPTUREFILE = 0x10000;
        int AVIF_COPYRIGHTED = 0x20000;

        /// <summary>
        /// Read once by the constructor for reverseFPS and reverseFPSFORHEADER, and read directly
        /// by the stream headers, the video gap estimate, the text file timing and the progress
        /// total.
        /// </summary>
        public int FramePerSecond = 60;

        /// <summary>
        /// Seconds per frame. AddEmptyFrames adds it to the running timestamp after each
        /// placeholder frame.
        /// </summary>
        float reverseFPS = 0;
        /// <summary>
        /// Microseconds per frame, rounded up into the main header's TimeBetweenFrames.
        /// </summary>
        float reverseFPSFORHEADER = 0;

        #endregion private int

        #region private enum

        /// <summary>
        /// Set from the first full frame of each segment and read when the file is closed. The mpeg
        /// value and any other unmatched value fall to the default case in the video header
        /// builders, which writes the XVID code.
        /// </summary>
        public CodekType typeC = CodekType.mpeg;

        /// <summary>
        /// Selects the strh handler code for the audio stream. SetWaveformat overwrites it from the
        /// first audio frame of each file.
        /// </summary>
        private CodekType audioCodec = CodekType.ulaw;

        public CodekType AudioCodec
        {
            get { return audioCodec; }
            set { audioCodec = value; }
        }

        /// <summary>
        /// Index entries of the open file, in write order. GetIDX1List serialises them when the
        /// file is closed, and they are cleared when a new file starts.
        /// </summary>
        List<IdxEntry> listOfIdx = new List<IdxEntry>();

        #endregion private enum

        #region private

        /// <summary>
        /// Frame dimensions of the current segment, taken from its first full frame and read by the
        /// header builders when the file is closed.
        /// </summary>
        int width = 0;
        int height = 0;
        /// <summary>
        /// Video frames in the current file, real and placeholder. It drives both video stream
        /// lengths, the video gap estimate and the text file's timestamps, and it is reset for each
        /// file.
        /// </summary>
        int frameCount = 0;
        /// <summary>
        /// Video frames written across the whole run, placeholders included. Only the progress
        /// figure reads it.
        /// </summary>
        int totalCurrentFrames = 0;
        /// <summary>
        /// Audio bytes written to the current file, real and silent. The audio gap estimates
        /// subtract it from the bytes expected by a given timestamp, so whatever is added here is
        /// not padded again.
        /// </summary>
        int bytesAudioWrite = 0;

        /// <summary>
        /// Set to the timestamp of each segment's first full frame.
        /// </summary>
        DateTime startClockStamp = DateTime.MaxValue;

        string exportInfo = "";

        /// <summary>
        /// Set by StopExport. The AVI loop runs while it is false, and after the loop a true value
        /// turns a run that wrote frames into an abort result.
        /// </summary>
        bool isBrake = false;

        /// <summary>
        /// Incremented by CloseAviFile for each stream it flushes, so one AVI with its text file
        /// adds 2.
        /// </summary>
        int exportedFilesCount = 0;
        /// <summary>
        /// Receives both the AVI path and the text path of every file the loop opens, added before
        /// the files are checked or created, and on the engine path the engine's own file list.
        /// </summary>
        List<string> fileList = new List<string>();

        #endregion private

        #region private in header file

        /// <summary>
        /// Audio chunks written to the current file, real and silent. It becomes the audio stream's
        /// dwLength.
        /// </summary>
        int totalAudioFrames = 0;
        /// <summary>
        /// Real audio frames written to the current file. Padding chunks do not count here.
        /// </summary>
        int audioFramesReadFromFile = 0;

        #endregion private in header file

        public int rozrzut = 0;
        /// <summary>
        /// Holds frames between the reader and the writer. ExportProcess2 clears and configures it
        /// at the start of every run, so nothing from an earlier run is written.
        /// </summary>
        DecoderBuffer buffer = new DecoderBuffer();

        #region head AVI

        /// <summary>
        /// The default split size is 650 × 1024 × 1024 = 681574400 bytes.
        /// </summary>
        private const int minBytesSize = 50000000;
        /// <summary>
        /// Files are rolled over once the write position nears this size, and DiskCheck requires
        /// this much free space plus a margin before each file. The setter accepts any value.
        /// </summary>
        private int maxBytesSize = 650 * 1024 * 1024;

        private string fileNamePrefix = "";

        #endregion

        IAviExport_GUI aviExport_GUI = null;

        /// <summary>
        /// The frame being processed. InitializeReader leaves the first full frame here,
        /// ExportProcess2 moves it into the buffer, and a continue that fires while it is set
        /// carries the same frame into the next pass.
        /// </summary>
        IDataItem data = null;

        /// <summary>
        /// Polled after each frame on the external engine path. StopExport and a disk-space error
        /// event set it, and that path clears it before feeding starts.
        /// </summary>
        bool _breakExport = false;

        /// <summary>
        /// When true, InitializeVirtualCamera falls back to a playback channel for a camera whose
        /// export channel is empty.
        /// </summary>
        bool useRemoteRecord = false;

        int selectHour = -1;
        int selectedMin = -1;
        int selectedSec = -1;

        string folderPath = "";
        string filePathTxt = "";
        string filePath = "";

        int minuteCount = 0;

        /// <summary>
        /// Decides whether the headers include an audio stream. The AVI loop only ever sets it to
        /// true, on the first audio frame it writes, so it stays true for every later file of the
        /// same run.
        /// </summary>
        bool addAudioStream = false;

        /// <summary>
        /// Set true when the AVI path starts and false on its setup failures. RunProcess exposes it
        /// to callers.
        /// </summary>
        bool runProcess = false;

        bool isPause = false;

        /// <summary>
        /// Percent complete. It is written by the AVI loop and by the engine's progress callback,
        /// and set to 100 only when the run reaches the end of ExportProcess2 without returning
        /// early.
        /// </summary>
        double procent = 0;

        /// <summary>
        /// Frame timing values are derived from FramePerSecond here only. Changing FramePerSecond
        /// afterwards leaves reverseFPS and the header frame time unchanged.
        /// </summary>
        public AviExport2()
        {
            // The (float) cast makes this a floating division; 1 / 60 in integers would be 0. At
            // the default 60 fps the value is about 0.016667.
            reverseFPS = (float)1 / FramePerSecond;

            // About 16666.67 at 60 fps, which GetAviHeader rounds up.
            reverseFPSFORHEADER = reverseFPS * 1000000;
        }

        /// <summary>
        /// A missing file counts as deleted. A failed delete is logged with the path and reported
        /// as false, which makes that path unusable for output.
        /// </summary>
        private bool DeleteFile(FileInfo fi)
        {
            if (fi.Exists)
            {
                try
                {
                    fi.Delete();
                }
                catch (Exception ex)
                {
                    LogSystemObject.AddLogException("AviExport2: function " + ex.TargetSite +
                        " " + StaticTexts.text_cantDeleteFile + ": " + fi.FullName + "\n" + ex.ToString());
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Rejects null, empty and anything whose extension is not .avi. The extension comparison
        /// is ordinal, so .AVI is rejected too. An existing file at the path is deleted.
        /// </summary>
        private bool InitializeFilePath()
        {
            if (filePath == null)
                return false;

            if (filePath == "")
                return false;

            FileInfo fi1 = new FileInfo(filePath);

            if (fi1.Extension != ".avi")
                return false;

            if (!DeleteFile(fi1))
                return false;

            return true;
        }

        /// <summary>
        /// Applies the same rules as InitializeFilePath to the .txt companion path.
        /// </summary>
        private bool InitializeFilePathTxt()
        {
            if (filePathTxt == null)
                return false;

            if (filePathTxt == "")
                return false;

            FileInfo fi1 = new FileInfo(filePathTxt);

            if (fi1.Extension != ".txt")
                return false;

            if (!DeleteFile(fi1))
                return false;

            return true;
        }

        /// <summary>
        /// Accepts the extension with or without the dot. Fails on an empty path, a different
        /// extension, or an existing file that cannot be deleted.
        /// </summary>
        private bool CheckFile(ref string _filePath, string _extension)
        {
            if (string.IsNullOrWhiteSpace(_filePath))
                return false;

            FileInfo fi1 = new FileInfo(_filePath);

            // For example, an extension of avi becomes .avi, and a path ending in .avi then
            // passes, while one ending in .AVI does not, because the comparison below is
            // case-sensitive.
            if (!_extension.Contains("."))
                _extension = "." + _extension;

            if (fi1.Extension != _extension)
                return false;

            if (!DeleteFile(fi1))
                return false;

            return true;
        }

        /// <summary>
        /// Opens the recordings of the selected camera for reading through its export channel: the
        /// local recordings, or the device's own when there are none. A camera whose recordings are
        /// on its recorder (UseRemoteRecord) and that has no export channel of its own is read
        /// through its playback channel, as the player reads it; a remote QUASAREN's camera through
        /// the export's channel of its playback server, as the record export reads it. False when
        /// there is none.
        /// </summary>
        private bool InitializeVirtualCamera()
        {
            // Assigning through the property releases the camera this object held before, so a
            // second call does not leave the first channel open.
            VirtualCamera = SelectCameraChanel.CreateExportChannel();
            if (useRemoteRecord && virtualCamera is Quasaren.Devices.VirtualCamera.EmptyVirtualCamera)
                VirtualCamera = SelectCameraChanel.Device is IQuasarenDevice ? new Quasaren.Net.PlaybackServer.PlaybackCamera.PlaybackChannel(SelectCameraChanel, 100, true) : SelectCameraChanel.CreatePlaybackChannel();
            // An empty export channel is still reported as success when UseRemoteRecord is false;
            // only null fails here.
            return virtualCamera != null;
        }

        private bool InitializeReader(DateTime from)
        {
            // Positions the reader at the first recording at or after `from`. Returns false if
            // there is none or if the reader fails to initialise.
            if (virtualCamera != null)
            {
                virtualCamera.PlayableFillDay(from, false);
                // A result of MinValue or MaxValue from GetNextRecord means there is no recording
                // at or after from, and the reader is not touched.
                DateTime date = virtualCamera.GetNextRecord(from);

                if (date != DateTime.MinValue && date != DateTime.MaxValue)
                    from = date;
                else
                    return false;

                // The reader is positioned at the adjusted start, passed as the date plus its
                // hour, minute and second.
                virtualCamera.Reader.Initialize(from, from.Hour, from.Minute, from.Second);

                if (!virtualCamera.Reader.IsInitialize)
                    return false;

                data = virtualCamera.Reader.GetNextFullVideo(from);

                // For local recordings, when the first full frame falls after `from`, the reader
                // steps back to the previous full frame if it lies within 5 s. Older frames are
                // ignored and `from` is kept.
                if (!VirtualCamera.IsRemotePlayer && data != null && Date.ClipToSecond(data.DataTimeStamp) > Date.ClipToSecond(from))
                {
                    DataFrame df = virtualCamera.Reader.GetPrevFullFrame(from);

                    DateTime date_pos = from;

                    if (df != null)
                    {
                        // For example, with from at 12:00:10, a previous full frame at 12:00:06 is
                        // within 5 s and becomes the position; one at 12:00:04 is older, so from
                        // is kept.
                        if (df.DataTimeStamp.AddSeconds(5) < from)
                            date_pos = from;
                        else
                            date_pos = df.DataTimeStamp;
                    }

                    data = virtualCamera.Reader.GetNextFullVideo(date_pos);
                }

                // Success does not require a frame: data may still be null here, and the caller
                // then starts with an empty buffer.
                return true;
            }
            else
                return false;
        }

        private bool CreateAviFileStream()
        {
            try
            {
                FileInfo fi = new FileInfo(filePath);
                // A missing output folder is created first, so the stream below can open the file.
                if (!fi.Directory.Exists)
                    Directory.CreateDirectory(fi.DirectoryName);
                // OpenOrCreate does not truncate. CheckFile deletes any existing file first, so
                // the stream starts empty.
                fileOut = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private bool CreateTxtFileStream()
        {
            try
            {
                // Audio-only exports have no companion text file, so no writer is created.
                if (ExportAudioVideoOptions == ExportStreamType.Audio)
                    return true;

                // append is false, so an existing text file at the path is overwritten.
                fileOutTxt = new StreamWriter(filePathTxt, false);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The destination must have room from destinationStartIndex onward. Nothing is checked
        /// here.
        /// </summary>
        public static void ArrayCopy(Byte[] source, Byte[] destination, int destinationStartIndex)
        {
            // A destination that is too short raises IndexOutOfRangeException part-way through,
            // after the earlier bytes have already been copied.
            for (int i = 0; i < source.Length; i++)
            {
                destination[destinationStartIndex + i] = source[i];
            }
        }

        /// <summary>
        /// Either input may be null and is then treated as empty. Returns null when both inputs are
        /// empty, so callers must pass at least one non-empty array.
        /// </summary>
        public static Byte[] ArraySum(Byte[] b0, Byte[] b1)
        {
            int size1 = 0;
            if (b0 != null)
                size1 = b0.Length;
            int size2 = 0;
            if (b1 != null)
                size2 = b1.Length;

            int size = size1 + size2;
            if (size <= 0)
                return null;
            // For example, {1, 2} and {3} give {1, 2, 3}. Each call allocates a new array, so a
            // long chain of calls copies the earlier bytes again each time.
            Byte[] ret = new Byte[size];

            int i2 = 0;
            if (b0 != null)
            {
                for (int i = 0; i < b0.Length; i++)
                {
                    ret[i2] = b0[i];
                    i2++;
                }
            }
            if (b1 != null)
            {
                for (int i = 0; i < b1.Length; i++)
                {
                    ret[i2] = b1[i];
                    i2++;
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the body of the header LIST: the list type from the hdrl field, the avih chunk,
        /// the video strl list and, when addAudioStream is set, the audio strl list.
        /// SetAviFileHeader writes the LIST tag and size in front of it.
        /// </summary>
        private Byte[] GetHeaderList()
        {
            Byte[] aviheader = GetAviHeader();
            Byte[] videoStreamHeader = GetVideoStreamHeader();

            Byte[] audioStreamHeader = new Byte[0];

            if (addAudioStream)
            {
                audioStreamHeader = GetAudioStreamHeader();
            }

            // The local shadows the field, so this.hdrl is the list type. Starting from an empty
            // array keeps the first ArraySum from ever receiving two empty inputs.
            Byte[] hdrl = new Byte[0];
            hdrl = ArraySum(hdrl, this.hdrl);
            hdrl = ArraySum(hdrl, aviheader);
            hdrl = ArraySum(hdrl, videoStreamHeader);
            // When there is no audio stream this adds an empty array and leaves the result
            // unchanged.
            hdrl = ArraySum(hdrl, audioStreamHeader);

            return hdrl;
        }

        private Byte[] GetAviHeader()
        {
            // One video stream is always declared; a second is declared only when audio has been
            // seen or requested.
            int NumberOfStreams = 1;
            if (addAudioStream)
            {
                NumberOfStreams++;
            }

            MainAVIHeader aviHeader = new MainAVIHeader();

            // Microseconds per frame: 1 / 60 × 1e6 = 16666.67, rounded up to 16667.
            aviHeader.TimeBetweenFrames = (Int32)Math.Ceiling(reverseFPSFORHEADER);
            aviHeader.MaximumDataRate = 63000;
            aviHeader.PaddingGranularity = 0;
            // The main header declares an idx1 index and interleaved streams, matching the single
            // movi list with a trailing index.
            aviHeader.Flags = AVIF_HASINDEX | AVIF_ISINTERLEAVED;
            // The frame count includes placeholder frames but no audio chunks.
            aviHeader.TotalNumberOfFrames = frameCount;
            aviHeader.SuggestedBufferSize = 0;
            aviHeader.Width = width;
            aviHeader.Height = height;
            aviHeader.NumberOfStreams = NumberOfStreams;

            // For the 56-byte struct this produces the tag, then the size 56, then the 56 body
            // bytes.
            int aviHeaderSize = Marshal.SizeOf(aviHeader);
            Byte[] sizeB = Serialize.RawSerialize(aviHeaderSize);
            Byte[] aviheader = ArraySum(avih, sizeB);

            sizeB = Serialize.RawSerialize(aviHeader);
            Byte[] aviheader2 = ArraySum(aviheader, sizeB);

            return aviheader2;
        }

        private Byte[] GetVideoSTRH()
        {
            AVIStreamHeader vidstreamheader = new AVIStreamHeader();

            vidstreamheader.fccTypeBytes_0 = vids[0];
            vidstreamheader.fccTypeBytes_1 = vids[1];
            vidstreamheader.fccTypeBytes_2 = vids[2];
            vidstreamheader.fccTypeBytes_3 = vids[3];

            switch (typeC)
            {
                case CodekType.mpjg:
                    vidstreamheader.fccHandlerBytes_0 = MJPG[0];
                    vidstreamheader.fccHandlerBytes_1 = MJPG[1];
                    vidstreamheader.fccHandlerBytes_2 = MJPG[2];
                    vidstreamheader.fccHandlerBytes_3 = MJPG[3];
                    break;

                case CodekType.h264:
                    vidstreamheader.fccHandlerBytes_0 = H264[0];
                    vidstreamheader.fccHandlerBytes_1 = H264[1];
                    vidstreamheader.fccHandlerBytes_2 = H264[2];
                    vidstreamheader.fccHandlerBytes_3 = H264[3];
                    break;

                case CodekType.h265:
                    vidstreamheader.fccHandlerBytes_0 = H265[0];
                    vidstreamheader.fccHandlerBytes_1 = H265[1];
                    vidstreamheader.fccHandlerBytes_2 = H265[2];
                    vidstreamheader.fccHandlerBytes_3 = H265[3];
                    break;

                default:
                    vidstreamheader.fccHandlerBytes_0 = XVID[0];
                    vidstreamheader.fccHandlerBytes_1 = XVID[1];
                    vidstreamheader.fccHandlerBytes_2 = XVID[2];
                    vidstreamheader.fccHandlerBytes_3 = XVID[3];
                    break;
            }


            vidstreamheader.dwFlags = 0;
            vidstreamheader.Priority = 0;
            vidstreamheader.Language = 0;
            vidstreamheader.dwInitialFrames = 0;
            // The rate over the scale gives the frame rate: 60 / 1 = 60 frames per second at the
            // default.
            vidstreamheader.dwScale = 1;
            vidstreamheader.dwRate = FramePerSecond;
            vidstreamheader.dwStart = 0;
            vidstreamheader.dwLength = frameCount;
            vidstreamheader.dwSuggestedBufferSize = 20000;
            // The video and text headers use Int32.MaxValue for quality, while the audio header
            // uses -1.
            vidstreamheader.dwQuality = Int32.MaxValue;
            vidstreamheader.dwSampleSize = 0;
            vidstreamheader.dwPositionTop = 0;
            vidstreamheader.dwPositionLeft = 0;
            // Right and bottom hold the frame size, while left and top stay 0.
            vidstreamheader.dwPositionRight = (short)width;
            vidstreamheader.dwPositionBotton = (short)height;

            int aviStreamHeaderSize = Marshal.SizeOf(vidstreamheader);
            Byte[] sizeB = Serialize.RawSerialize(aviStreamHeaderSize);
            Byte[] VidstreamHeader = ArraySum(strh, sizeB);

            sizeB = Serialize.RawSerialize(vidstreamheader);
            Byte[] VidstreamHeader2 = ArraySum(VidstreamHeader, sizeB);

            return VidstreamHeader2;
        }

        private Byte[] GetVideoSTRF()
        {
            BITMAPINFOHEADER bmi = new BITMAPINFOHEADER();
            // Marshal.SizeOf returns 40 here because of the Size attribute on the struct.
            bmi.biSize = Marshal.SizeOf(bmi);
            bmi.biWidth = width;
            bmi.biHeight = height;
            bmi.biPlanes = 1;
            // 24 bits per pixel is declared whatever the codec is, and the image size below is
            // computed from it.
            bmi.biBitCount = 24;

            switch (typeC)
            {
                case CodekType.mpjg:
                    bmi.biCompression_0 = MJPG[0];
                    bmi.biCompression_1 = MJPG[1];
                    bmi.biCompression_2 = MJPG[2];
                    bmi.biCompression_3 = MJPG[3];
                    break;

                case CodekType.h264:
                    bmi.biCompression_0 = H264[0];
                    bmi.biCompression_1 = H264[1];
                    bmi.biCompression_2 = H264[2];
                    bmi.biCompression_3 = H264[3];
                    break;

                case CodekType.h265:
                    bmi.biCompression_0 = H265[0];
                    bmi.biCompression_1 = H265[1];
                    bmi.biCompression_2 = H265[2];
                    bmi.biCompression_3 = H265[3];
                    break;

                default:
                    bmi.biCompression_0 = XVID[0];
                    bmi.biCompression_1 = XVID[1];
                    bmi.biCompression_2 = XVID[2];
                    bmi.biCompression_3 = XVID[3];
                    break;
            }

            // The image size uses bits, not bytes, per pixel. For example, 640 × 24 × 480 =
            // 7372800.
            bmi.biSizeImage = width * bmi.biBitCount * height;

            int bmhSize = Marshal.SizeOf(bmi);
            Byte[] sizeB = Serialize.RawSerialize(bmhSize);
            Byte[] frmt = ArraySum(strf, sizeB);

            sizeB = Serialize.RawSerialize(bmi);
            Byte[] formatheader = ArraySum(frmt, sizeB);

            return formatheader;
        }

        private Byte[] GetVideoStreamHeader()
        {
            int streamChunkSize = 0;

            Byte[] vidstreamheader = GetVideoSTRH();
            Byte[] vidformatheader = GetVideoSTRF();

            // The LIST size counts the 'strl' fourcc (4 bytes) plus the strh and strf chunks.
            streamChunkSize = vidstreamheader.Length + vidformatheader.Length + 4;

            // For example, a 64-byte strh chunk and a 48-byte strf chunk give a LIST size of 64 +
            // 48 + 4 = 116.
            Byte[] sizeB = Serialize.RawSerialize(streamChunkSize);
            Byte[] streamheader1 = ArraySum(list, sizeB);
            Byte[] streamheader2 = ArraySum(streamheader1, strl);
            Byte[] streamheader3 = ArraySum(streamheader2, vidstreamheader);
            Byte[] streamheader = ArraySum(streamheader3, vidformatheader);

            return streamheader;
        }

        /// <summary>
        /// Builds the audio strh chunk from waveFormat and AudioCodec, so SetWaveformat must have
        /// run for the file before the header is written.
        /// </summary>
        private Byte[] GetAudioSTRH()
        {
            AVIStreamHeader AUDstreamheader = new AVIStreamHeader();

            AUDstreamheader.fccTypeBytes_0 = auds[0];
            AUDstreamheader.fccTypeBytes_1 = auds[1];
            AUDstreamheader.fccTypeBytes_2 = auds[2];
            AUDstreamheader.fccTypeBytes_3 = auds[3];

            // alaw, ulaw and g726adpcm get their own handler codes; every other codec, including
            // imaadpcm and mspcm, gets the PCM code.
            switch (this.AudioCodec)
            {
                case CodekType.alaw:
                    AUDstreamheader.fccHandlerBytes_0 = ALAW[0];
                    AUDstreamheader.fccHandlerBytes_1 = ALAW[1];
                    AUDstreamheader.fccHandlerBytes_2 = ALAW[2];
                    AUDstreamheader.fccHandlerBytes_3 = ALAW[3];
                    break;

                case CodekType.ulaw:
                    AUDstreamheader.fccHandlerBytes_0 = ULAW[0];
                    AUDstreamheader.fccHandlerBytes_1 = ULAW[1];
                    AUDstreamheader.fccHandlerBytes_2 = ULAW[2];
                    AUDstreamheader.fccHandlerBytes_3 = ULAW[3];
                    break;

                case CodekType.g726adpcm:
                    AUDstreamheader.fccHandlerBytes_0 = G726[0];
                    AUDstreamheader.fccHandlerBytes_1 = G726[1];
                    AUDstreamheader.fccHandlerBytes_2 = G726[2];
                    AUDstreamheader.fccHandlerBytes_3 = G726[3];
                    break;

                default:
                    AUDstreamheader.fccHandlerBytes_0 = PCM[0];
                    AUDstreamheader.fccHandlerBytes_1 = PCM[1];
                    AUDstreamheader.fccHandlerBytes_2 = PCM[2];
                    AUDstreamheader.fccHandlerBytes_3 = PCM[3];
                    break;
            }

            AUDstreamheader.dwFlags = 0;
            AUDstreamheader.Priority = 0;
            AUDstreamheader.Language = 0;
            AUDstreamheader.dwInitialFrames = 0;

            // Audio timing uses block-align units: the rate is samples per second and the scale is
            // bytes per sample frame.
            AUDstreamheader.dwScale = waveFormat.nBlockAlign;
            // For example, 8000 Hz μ-law mono has a block align of 1, so scale 1 and rate 8000
            // describe 8000 blocks per second.
            AUDstreamheader.dwRate = waveFormat.nSamplesPerSec;
            AUDstreamheader.dwStart = 0;
            // The length is the count of audio chunks in the file, real and silent, as counted by
            // totalAudioFrames.
            AUDstreamheader.dwLength = totalAudioFrames;
            AUDstreamheader.dwSuggestedBufferSize = 20000;
            AUDstreamheader.dwQuality = -1;
            AUDstreamheader.dwSampleSize = 0;
            AUDstreamheader.dwPositionTop = 0;
            AUDstreamheader.dwPositionLeft = 0;
            AUDstreamheader.dwPositionRight = 0;
            AUDstreamheader.dwPositionBotton = 0;

            int AUDstreamheadersize = Marshal.SizeOf(AUDstreamheader);
            Byte[] sizeB = Serialize.RawSerialize(AUDstreamheadersize);
            Byte[] AUDstreamheader1 = ArraySum(strh, sizeB);

            sizeB = Serialize.RawSerialize(AUDstreamheader);
            Byte[] AUDstreamheader2 = ArraySum(AUDstreamheader1, sizeB);

            return AUDstreamheader2;
        }

        /// <summary>
        /// The strf body is the raw waveFormat struct, and its size field is whatever
        /// Marshal.SizeOf reports for WAVEFORMAT.
        /// </summary>
        private Byte[] GetAudioSTRF()
        {
            int bmhSize = Marshal.SizeOf(waveFormat);
            Byte[] sizeB = Serialize.RawSerialize(bmhSize);
            Byte[] frmt = ArraySum(strf, sizeB);

            sizeB = Serialize.RawSerialize(waveFormat);
            Byte[] formatheader = ArraySum(frmt, sizeB);

            return formatheader;
        }

        private Byte[] GetAudioStreamHeader()
        {
            int streamChunkSize = 0;

            Byte[] audstreamheader = GetAudioSTRH();
            Byte[] audformatheader = GetAudioSTRF();

            // As for video, the LIST size adds 4 for the strl fourcc to the lengths of the two
            // chunks.
            streamChunkSize = audstreamheader.Length + audformatheader.Length + 4;

            Byte[] sizeB = Serialize.RawSerialize(streamChunkSize);
            Byte[] streamheader1 = ArraySum(list, sizeB);
            Byte[] streamheader2 = ArraySum(streamheader1, strl);
            Byte[] streamheader3 = ArraySum(streamheader2, audstreamheader);
            Byte[] streamheader = ArraySum(streamheader3, audformatheader);

            return streamheader;
        }

        /// <summary>
        /// Builds a strh chunk for a text stream with a zero handler code, the video frame rate and
        /// a fixed length of 100.
        /// </summary>
        private Byte[] GetTXTS_STRH()
        {
            AVIStreamHeader TXTSstreamheader = new AVIStreamHeader();

            TXTSstreamheader.fccTypeBytes_0 = txts[0];
            TXTSstreamheader.fccTypeBytes_1 = txts[1];
            TXTSstreamheader.fccTypeBytes_2 = txts[2];
            TXTSstreamheader.fccTypeBytes_3 = txts[3];

            TXTSstreamheader.fccHandlerBytes_0 = 0;
            TXTSstreamheader.fccHandlerBytes_1 = 0;
            TXTSstreamheader.fccHandlerBytes_2 = 0;
            TXTSstreamheader.fccHandlerBytes_3 = 0;

            TXTSstreamheader.dwFlags = 0;
            TXTSstreamheader.Priority = 0;
            TXTSstreamheader.Language = 0;
            TXTSstreamheader.dwInitialFrames = 0;
            TXTSstreamheader.dwScale = 1;
            TXTSstreamheader.dwRate = FramePerSecond;
            TXTSstreamheader.dwStart = 0;
            TXTSstreamheader.dwLength = 100;
            TXTSstreamheader.dwSuggestedBufferSize = 20000;
            TXTSstreamheader.dwQuality = Int32.MaxValue;
            TXTSstreamheader.dwSampleSize = 0;
            TXTSstreamheader.dwPositionTop = 0;
            TXTSstreamheader.dwPositionLeft = 0;
            TXTSstreamheader.dwPositionRight = 0;
            TXTSstreamheader.dwPositionBotton = 0;

            int aviStreamHeaderSize = Marshal.SizeOf(TXTSstreamheader);
            Byte[] sizeB = Serialize.RawSerialize(aviStreamHeaderSize);
            Byte[] VidstreamHeader = ArraySum(strh, sizeB);

            sizeB = Serialize.RawSerialize(TXTSstreamheader);
            Byte[] VidstreamHeader2 = ArraySum(VidstreamHeader, sizeB);

            return VidstreamHeader2;
        }

        private Byte[] GetTXTS_StreamHeader()
        {
            int streamChunkSize = 0;

            Byte[] vidstreamheader = GetTXTS_STRH();

            // This list has no strf chunk, so its size is the strh chunk plus the 4-byte strl
            // fourcc.
            streamChunkSize = vidstreamheader.Length + 4;

            Byte[] sizeB = Serialize.RawSerialize(streamChunkSize);
            Byte[] streamheader1 = ArraySum(list, sizeB);
            Byte[] streamheader2 = ArraySum(streamheader1, strl);
            Byte[] streamheader3 = ArraySum(streamheader2, vidstreamheader);

            return streamheader3;
        }

        /// <summary>
        /// Returns an array of exactly 16 bytes per index entry. If serialising fails, the partly
        /// filled array is returned after the error is logged.
        /// </summary>
        private Byte[] GetIDX1List()
        {
            int size = 0;
            Byte[] idx1 = null;
            try
            {
                // For example, 3 entries give a 48-byte index, with entry i copied to offset i ×
                // 16.
                size = listOfIdx.Count * 16;
                idx1 = new Byte[size];
                for (int i = 0; i < listOfIdx.Count; i++)
                {
                    IdxEntry ie = listOfIdx[i];
                    Byte[] temp = ie.GetBytes();
                    ArrayCopy(temp, idx1, i * 16);
                }
            }
            catch (Exception ex)
            {
                LogSystemObject.AddLogException("AviExport2: function " + ex.TargetSite +
                    " Size: " + size.ToString() + " \n" + ex.ToString());
            }

            return idx1;
        }

        private bool SetAviFileHeader()
        {
            // On the first rollover pass no file is open yet, and this returns false without
            // writing anything.
            if (fileOut == null)
                return false;

            // The movi data runs from StartMoviPosition to the current position, which is where
            // the idx1 chunk will be appended. The 8 subtracted bytes are the LIST tag and its
            // size field, so size counts from the 'movi' fourcc onward.
            int pos = Convert.ToInt32(fileOut.Position);
            // For example, with the position at 3060 after 1000 bytes of chunks, size is 3060 −
            // 2048 − 8 = 1004: the 4-byte movi fourcc plus the chunks. Position is converted to
            // int, so a file longer than Int32.MaxValue bytes throws OverflowException here.
            int size = pos - StartMoviPosition - 8;
            Byte[] size2B;
            // The index is built before seeking, from the entries of this file only.
            Byte[] idx1 = GetIDX1List();

            // Seeking to 0 overwrites the reserved header area; the frame data from byte 2060 on
            // is left as written.
            fileOut.Position = 0;

            fileOut.Write(riff, 0, riff.Length);

            // The RIFF size excludes the 8-byte RIFF tag and size field. The index chunk adds its
            // own 8-byte header, so pos + idx1.Length equals the whole file length minus 8.
            size2B = Serialize.RawSerialize(pos + idx1.Length);
            // For example, pos 3060 and a 48-byte index give 3108, and the finished file is 3060 +
            // 8 + 48 = 3116 bytes.
            fileOut.Write(size2B, 0, size2B.Length);

            fileOut.Write(avi, 0, avi.Length);
            fileOut.Write(list, 0, list.Length);

            // The header list is built now, after all frames, so it carries this file's final
            // frame counts, dimensions and formats.
            Byte[] hdrl = GetHeaderList();
            // The LIST size is the body length, which already includes the hdrl fourcc that
            // GetHeaderList puts first.
            size2B = Serialize.RawSerialize(hdrl.Length);
            fileOut.Write(size2B, 0, size2B.Length);

            fileOut.Write(hdrl, 0, hdrl.Length);
            fileOut.Write(JUNK, 0, JUNK.Length);

            // The JUNK chunk pads the header area so that the movi LIST always starts at byte
            // 2048. Its size is whatever is left after the JUNK size field. If the header list
            // grows past 2048 bytes, this value goes negative.
            int tempSize = (int)(StartMoviPosition - (fileOut.Position + 4));

            // For example, if the JUNK size field starts at byte 500, the value is 2048 − 504 =
            // 1544, which covers bytes 504 to 2047.
            size2B = Serialize.RawSerialize(tempSize);
            fileOut.Write(size2B, 0, size2B.Length);

            // The padding is skipped by seeking rather than by writing. The bytes it covers are
            // whatever the stream already holds there.
            fileOut.Position = fileOut.Position + tempSize;

            fileOut.Write(list, 0, list.Length);
            size2B = Serialize.RawSerialize(size);
            fileOut.Write(size2B, 0, size2B.Length);
            fileOut.Write(movi, 0, movi.Length);

            // The index goes immediately after the last written chunk, so the movi size computed
            // above stays valid.
            fileOut.Position = pos;

            // this.idx1 is the chunk id; the local idx1 is the index body, and its length becomes
            // the chunk size written next.
            fileOut.Write(this.idx1, 0, this.idx1.Length);

            size2B = Serialize.RawSerialize(idx1.Length);
            fileOut.Write(size2B, 0, size2B.Length);

            fileOut.Write(idx1, 0, idx1.Length);

            return true;
        }

        /// <summary>
        /// Each stream that flushes successfully adds one to exportedFilesCount. If the AVI flush
        /// fails, the method returns before the text stream is flushed.
        /// </summary>
        private bool CloseAviFile()
        {
            if (fileOut != null)
            {
                try
                {
                    // Each stream's own finally block closes it even when its flush throws.
                    fileOut.Flush();
                    exportedFilesCount++;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    fileOut.Close();
                }
            }
            if (fileOutTxt != null)
            {
                try
                {
                    fileOutTxt.Flush();
                    exportedFilesCount++;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    fileOutTxt.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Writes count placeholder video frames to close a gap in the recording clock and, after
        /// each one, pads audio up to the byte count expected by the new time.
        /// </summary>
        private void AddEmptyFrames(double count, DateTime strTime, IDataItem _lastAudioFrame, DateTime _beginTime)
        {
            if (count <= 0)
                return;

            // Each placeholder video frame is a single-byte chunk. Because its length is odd, a
            // pad byte follows it.
            Byte[] dataToWrite = { 0x7F };
            Byte[] size = Serialize.RawSerialize(dataToWrite.Length);

            DateTime subDateTime = new DateTime();
            double subSeconds = 0;
            int subAudioSize = 0;

            for (double i = 0; i < count; i++)
            {
                // Index offsets are relative to the 'movi' fourcc at byte 2056 (2048 + 8). For
                // example, the first chunk, written at 2060, gets offset 4.
                IdxEntry ie = new IdxEntry(0, (int)(fileOut.Position - StartMoviPosition - 8), dataToWrite.Length);
                // The offset is taken before the chunk is written, so it points at this
                // placeholder's id.
                listOfIdx.Add(ie);

                // Each placeholder is written as id, size and payload, the same layout as a real
                // video chunk.
                fileOut.Write(OOdc, 0, OOdc.Length);
                fileOut.Write(size, 0, size.Length);
                fileOut.Write(dataToWrite, 0, dataToWrite.Length);
                int tempSize = dataToWrite.Length;
                // RIFF chunks must start on even offsets, so an odd-length payload gets one zero
                // pad byte. The size field still holds the unpadded length.
                if ((tempSize & 1) != 0)
                {
                    fileOut.WriteByte(0);
                }
                // frameCount rises with each placeholder, so the next gap estimate against the
                // file's begin time comes out smaller by the same amount.
                frameCount++;
                totalCurrentFrames++;

                // AddSeconds receives reverseFPS, which is a fraction of a second, so strTime
                // advances by about 1/60 s per frame at 60 fps.
                strTime = strTime.AddSeconds(reverseFPS);

                TotalVideoFramesAdded++;

                try
                {
                    // If strTime lies before _beginTime, AddTicks goes below DateTime.MinValue and
                    // throws ArgumentOutOfRangeException, which sends control to the catch below.
                    subDateTime = strTime.AddTicks(-_beginTime.Ticks);
                    // This is the audio bytes expected up to strTime: ticks / 1e7 × rate × bits ×
                    // channels / 8, folded into the factor 1.25e-8. For example, 1 s of 8000 Hz,
                    // 8-bit mono gives 8000 bytes. Bytes already written are subtracted to get the
                    // gap.
                    subSeconds = subDateTime.Ticks * waveFormat.nSamplesPerSec * waveFormat.wBitsPerSample * waveFormat.nChannels * 0.0000000125;
                    // Convert.ToInt32 rounds to the nearest integer. A zero or negative value
                    // means audio is already level or ahead, and AddEmptyFramesWave then writes
                    // nothing.
                    subAudioSize = Convert.ToInt32(subSeconds - bytesAudioWrite);
                    AddEmptyFramesWave(subAudioSize, _lastAudioFrame);
                }
                catch (Exception)
                {
                    // The fallback asks for 1 byte, which is below the length of any non-empty
                    // last audio frame, so no chunk is written.
                    AddEmptyFramesWave(1, _lastAudioFrame);
                }
            }
        }

        /// <summary>
        /// Pads the audio stream with silent chunks shaped like the last real audio frame. Nothing
        /// is written without an audio stream, a positive count and a last frame that is a
        /// DataFrame.
        /// </summary>
        private void AddEmptyFramesWave(int count, IDataItem _lastAudioFrame)
        {
            if (!addAudioStream)
                return;

            if (count <= 0)
                return;

            if (_lastAudioFrame == null)
                return;

            DataFrame _df_lastAudioFrame = _lastAudioFrame as DataFrame;

            if (_df_lastAudioFrame != null)
            {
                // The padding chunk is all zeros and has the length of the last real audio frame.
                Byte[] dataToWrite = new Byte[_df_lastAudioFrame.data.Length];
                Byte[] size = Serialize.RawSerialize(dataToWrite.Length);

                // Padding is written only in whole chunks the size of the last audio frame. The
                // count is rounded, so a gap smaller than one chunk writes nothing.
                if (count > _df_lastAudioFrame.data.Length)
                {
                    // For example, a 3000-byte gap with 1000-byte chunks writes 3 chunks; 1400
                    // bytes gives 1.4, which rounds to 1; 1600 bytes gives 1.6, which rounds to 2
                    // and writes 2000 bytes. Math.Round rounds halves to even, so 2500 bytes gives
                    // 2.
                    double ile = (double)count / _df_lastAudioFrame.data.Length;
                    ile = Math.Round(ile);

                    for (int i = 0; i < ile; i++)
                    {
                        // Padding entries take the wb tag and flag 0, the same as real audio
                        // entries.
                        IdxEntry ie = new IdxEntry(0, (int)(fileOut.Position - StartMoviPosition - 8), dataToWrite.Length);
                        ie.Tag = IndexEntryTag.wb;
                        listOfIdx.Add(ie);

                        fileOut.Write(O1wb, 0, O1wb.Length);
                        fileOut.Write(size, 0, size.Length);
                        fileOut.Write(dataToWrite, 0, dataToWrite.Length);

                        int tempSize = dataToWrite.Length;
                        if ((tempSize & 1) != 0)
                        {
                            fileOut.WriteByte(0);
                        }

                        // Adding the padding to bytesAudioWrite keeps later estimates from asking
                        // for the same gap again.
                        bytesAudioWrite += dataToWrite.Length;
                        TotalAudioFramesAdded++;
                        // Padding chunks count toward the audio stream's dwLength like real ones.
                        totalAudioFrames++;
                    }
                }
            }
        }

        /// <summary>
        /// The frame number is divided by FramePerSecond using integer division, so partial seconds
        /// are dropped. For example, 7265 frames at 60 fps gives 121 s, which prints as "00:02:01".
        /// </summary>
        private string FrameToTime(int nrFrame)
        {
            double secound = nrFrame / FramePerSecond;

            int hour = 0;
            int minute = 0;
            int sec = 0;

            double secoundTmp = secound;

            if (secoundTmp > 3600)
            {
                hour = (int)(secoundTmp / 3600);
                secoundTmp = secoundTmp - (hour * 3600);
            }

            if (secoundTmp > 60)
            {
                minute = (int)(secoundTmp / 60);
                secoundTmp = secoundTmp - (minute * 60);
            }

            if (secoundTmp > 0)
            {
                sec = (int)secoundTmp;
                secoundTmp = secoundTmp - sec;
            }

            // Each field is formatted with at least two digits; 100 hours or more prints three.
            string ret = hour.ToString("00") + ":" + minute.ToString("00") + ":" + sec.ToString("00");

            return ret;
        }

        public string ExportInfo
        {
            get { return exportInfo; }
        }

        /// <summary>
        /// The free space needed is maxBytesSize + 10 MB, plus 300 MB more on drive C:. With the
        /// default 650 MB that is 660 MB, or 960 MB on C:.
        /// </summary>
        private bool DiskCheck(string filePath)
        {
            // For example, a root of d:\ becomes D:, which is the form compared with C: below.
            string driveInfo = Directory.GetDirectoryRoot(filePath).Replace("\\", "").ToUpper();
            // The free space is compared directly against the byte count below and divided by 1024
            // × 1024 only for the MB figure shown in the prompt.
            double freeSizeParam = DiskSize.GetDiskSize(driveInfo);
            double needSizeParam = maxBytesSize + (10 * 1024 * 1024); //10MB

            if (driveInfo == "C:")
            {
                needSizeParam += 300 * 1024 * 1024;
            }

            double freeSize = freeSizeParam / (1024 * 1024);
            double needSize = needSizeParam / (1024 * 1024);

            // Without a window handle there is no prompt and the check fails at once. With a
            // window, the user can retry until there is enough space or cancel.
            while (freeSizeParam < needSizeParam)
            {
                if (windowHandle == IntPtr.Zero)
                {
                    return false;
                }

                if (Setup.ExportLogInfo)
                    LogSystemObject.AddLogException("Not enough disk space, path: " + filePath + " disc: " + driveInfo + " freeSizeParam: " + freeSizeParam.ToString() + " needSizeParam: " + needSizeParam.ToString() + " Disc ID: " + DiskSize.GetDriveName(filePath).ToString());
                Quasaren.Forms.NBase_GUI.Forms.NMessageBox mb = new Quasaren.Forms.NBase_GUI.Forms.NMessageBox();
                // The prompt shows the needed size in MB, formatted with at least two digits.
                System.Windows.Forms.DialogResult dr = mb.Show(StaticTexts.text_notEnoughDiskSpaceToExport + needSize.ToString("00") + " [MB]" + "." + StaticTexts.text_provideEnoughDiskSpace, StaticTexts.text_CaptionInformation, Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.RetryCancel);
                if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }

                // Only the free space is read again on retry; the needed size stays fixed.
                freeSizeParam = DiskSize.GetDiskSize(driveInfo);
                freeSize = freeSizeParam / (1024 * 1024);
            }

            return true;
        }

        public int ExportedFilesCount
        {
            get { return exportedFilesCount; }
            set { exportedFilesCount = value; }
        }

        public List<string> FileList
        {
            get { return fileList; }
        }

        public string FileNamePrefix
        {
            get
            {
                return fileNamePrefix;
            }
            set
            {
                fileNamePrefix = value;
            }
        }

        public string FileName
        {
            get
            {
                // The default name is the prefix, the device name and the camera name, each made
                // safe for file names.
                if (string.IsNullOrEmpty(fileName))
                    return IOConverter.GetSafeFileName(FileNamePrefix) + IOConverter.GetSafeFileName(VirtualCamera.BaseCamera.Device.Name) + "_" + IOConverter.GetSafeFileName(VirtualCamera.CameraName);
                else
                    return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        /// <summary>
        /// Runs one export on the calling thread. On the AVI path it opens, fills and closes files
        /// in a loop until the range ends or the buffer drains, and returns true only when frames
        /// were written and no stop was requested.
        /// </summary>
        private bool ExportProcess2()
        {
            // Counts frames written across all files of the run, video and audio. Zero at the end
            // means failure, and it also gates the 5-frame start wait and the 10 s gap split.
            int AviFileFrameCount = 0;

            // The decoder buffer is reset for every run. It must not drop frames when overloaded,
            // and it recalculates timestamps, which the video path relies on (see the check on
            // CalculateTimeStamp below).
            buffer.FlushOverloadingOn = false;
            buffer.Clear();
            buffer.Delay = 2000;
            buffer.CalculateTimeStamp = true;

            // Once set, no more frames are read, and the loop ends when the buffer has drained.
            bool FinishingFileSet = false;

            try
            {

                // This path hands frames to the external export engine and returns before any of
                // the AVI-writing code below runs.
                if (Setup.NewVideoExport)
                {
                    if (!ConnectIfDisconnected(SelectCameraChanel))
                    {
                        Message = StaticTexts.text_aviExportErrorCannotConnectWithDevice;
                        return false;
                    }

                    if (!InitializeVirtualCamera())
                        return false;

                    if (!InitializeReader(ExportFrom))
                        return false;

                    // The flag is cleared before feeding, so a stop from an earlier run does not
                    // end this one at once.
                    _breakExport = false;

                    // The engine gets a fixed μ-law, H.264 and AVI output, a file name made of
                    // FileName, the start time and the current tick count, a range widened by 2 s
                    // before the start and 1 s after the end, a progress callback that writes
                    // procent, and VideoExportEvent for its events.
                    this.tinyMp4Export = new VideoExportEngine.VideoExport<VideoExportEngine.VideoExportEngine>(new VideoExportEngine.OutputConfiguration
                    {
                        AudioCodec = VideoExportEngine.Enums.AudioCodec.mulaw,
                        VideoCodec = VideoExportEngine.Enums.VideoCodec.h264,
                        Container = VideoExportEngine.Enums.Container.avi,
                        FileName = this.FileName + "_" + exportFrom.ToString("yyyy_MM_dd_HH_mm_ss") + "_" + DateTime.Now.Ticks.ToString(),
                        FilePath = folderPath
                    }, exportFrom.AddSeconds(-2), ExportTo.AddSeconds(1), (double progress) => procent = progress, false, "", VideoExportEvent);

                    IDataItem currentVideoFrame = null;

                    DateTime lastExportedFrameTime = DateTime.MinValue;

                    // The device is looked up once by its id and marked in use on every pass of
                    // the feeding loop.
                    IDevice dev_Cyclic = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetDeviceById((selectCameraChanel.Device as IDevice).QuasarenId);

                    // The check comes before each read, so the first frame stamped after ExportTo
                    // is still fed before the loop stops.
                    while (exportTo >= lastExportedFrameTime)
                    {
                        dev_Cyclic.SetDeviceInUseTimeStamp();

                        // The first read has to be a full frame so the engine starts on a
                        // decodable picture. Later reads take any frame.
                        if (currentVideoFrame == null)
                            currentVideoFrame = virtualCamera.Reader.GetNextFullVideo(DateTime.MinValue);
                        else
                            currentVideoFrame = virtualCamera.Reader.GetNextFrame(DateTime.MinValue);

                        if (currentVideoFrame != null)
                        {
                            DataFrame currentDataFrame = currentVideoFrame as DataFrame;
                            lastExportedFrameTime = currentDataFrame.DataTimeStamp;

                            if (currentDataFrame != null)
                            {
                                switch (this.ExportAudioVideoOptions)
                                {
                                    case ExportStreamType.VideoAndAudio:

                                        if (currentDataFrame.IsVideoFrame)
                                            this.tinyMp4Export
                                                .Feed(new QuasarenVideoExportFrame(currentDataFrame));

                                        if (currentDataFrame.IsAudioFrame)
                                            this.tinyMp4Export
                                                .Feed(new QuasarenAudioExportFrame(currentDataFrame));

                                        break;

                                    case ExportStreamType.Video:

                                        if (currentDataFrame.IsVideoFrame)
                                            this.tinyMp4Export
                                                .Feed(new QuasarenVideoExportFrame(currentDataFrame));

                                        break;

                                    case ExportStreamType.Audio:

                                        Message = StaticTexts.text_unsupportedFunction;
                                        return false;

                                    default:

                                        break;
                                }
                            }
                        }

                        // A null frame ends this path as "no data". There is no reconnect attempt
                        // here.
                        if (currentVideoFrame == null)
                        {
                            this.tinyMp4Export.Abort();
                            Console.WriteLine("Export aborted because IFrame is null");
                            Message = StaticTexts.text_noAudiovisualData;
                            return false;
                        }

                        if (this._breakExport)
                        {
                            this.tinyMp4Export.Abort();

                            return false;
                        }
                    }

                    // Reached only when a frame past ExportTo ends the loop; null frames and stops
                    // return earlier.
                    this.tinyMp4Export.CompleteExportProcess();

                    // This waits 2 s after completion before the engine's file list is collected.
                    Thread.Sleep(2000);

                    // The engine's own files go into FileList, not the AVI and text paths that the
                    // other path lists.
                    FileList.AddRange(this.tinyMp4Export.FileList);

                    return true;
                }

                // exportInfo restarts here and gets the stop time appended at the end.
                exportInfo = "Start export process: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine;

                LogSystemObject.AddLogDevice
                (
                    LogType.EXPORT, Priority.High,
                    DevTypes.RECORD, Confirm.HIGH, BaseQuasarenRoot.CurrentLogin, SelectCameraChanel.Device,
                    SelectCameraChanel, StaticTexts.text_aviExportStarted
                    + VideoExportHelper.Details(ExportFrom, ExportTo, FolderPath, true)
                );

                if (!ConnectIfDisconnected(SelectCameraChanel))
                {
                    Message = StaticTexts.text_aviExportErrorCannotConnectWithDevice;
                    return false;
                }

                // Per-run counters are reset here; the per-file ones are reset again when the
                // first file is opened.
                listOfIdx.Clear();

                procent = 0;
                frameCount = 0;
                bytesAudioWrite = 0;
                runProcess = true;
                isBrake = false;

                bool keepRunning = true;
                bool newFileNeeded = true;

                HeadFrameAudio lastAudioheader = null;
                HeadFrameVideo previousVideoFrameHeader = null;
                DataFrame previousAudioDataFrame = null;

                TotalAudioFramesAdded = 0;
                TotalVideoFramesAdded = 0;

                // False until a full video frame starts a segment. While it is false, frames of
                // every stream type are taken from the buffer and dropped.
                bool exportFlag = false;

                // True until the first video chunk of the current file is written. It holds back
                // gap padding and JUNK chunks until then.
                bool FirstVideoFrameOfFile = true;

                DateTime time = ExportFrom;
                DateTime lastTxtTime = time;
                data = null;

                // Clock time of the last written video frame, passed as the start of each
                // placeholder run.
                DateTime lastVideoClockTime = DateTime.Now;

                // MinValue marks a file with no begin stamp yet; the first full frame of the file
                // sets it.
                DateTime fileBeginStamp = DateTime.MinValue;

                TimeSpan subDate = ExportTo - ExportFrom;
                // For example, a 10-minute range at 60 fps expects 600 × 60 = 36000 frames, the
                // total progress is measured against.
                double allFrameCount = subDate.TotalSeconds * FramePerSecond;
                totalCurrentFrames = 0;

                long lastFrameId = 0;

                bool movementDetect = false;

                totalAudioFrames = 0;
                TotalAudioFramesAdded = 0;
                audioFramesReadFromFile = 0;

                if (!InitializeVirtualCamera())
                    return false;

                #region reader inization and export info write on file

                // In overwrite playback mode, output names get an "_overwrite" suffix.
                bool convertToOverwriteMode = false;

                if (Windows.PlayerControl != null)
                {
                    VirtualCamera.OverwriteMode = Windows.PlayerControl.OverwritePlayback;
                    convertToOverwriteMode = VirtualCamera.OverwriteMode;
                }

                if (!InitializeReader(ExportFrom))
                {
                    if (windowHandle != IntPtr.Zero)
                        Quasaren.Common.Static.Messager.ShowMessage(StaticTexts.text_failedToInitializeReader);
                    Message = StaticTexts.text_failedToInitializeReader;
                    runProcess = false;
                    keepRunning = false;
                    return false;
                }

                // Frame count at which the next timestamp line is due, and the running number of
                // the next subtitle block, starting at 1.
                int nextFlushInfoFrame = 0;
                int txtCounter = 1;

                time = ExportFrom;
                DateTime lastFrameTime = time;

                //CheckForPOS
                {
                    // Subtitle data for transaction exports is prepared for the whole range before
                    // writing starts. If that fails, the export returns without creating a file.
                    if (BaseQuasarenRoot.UserManager.CurrentGroup != null)
                    {
                        if (BaseQuasarenRoot.UserManager.CurrentGroup.Pos
                            || BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.deviceGroup)
                        {
                            // Transaction exports need subtitle data prepared for the range first.
                            // For a group without transaction data, the subtitle engine is told
                            // this is not a transaction export.
                            if (PosssEngine != null && PosssEngine.ExportIsTransactionExport())
                                if (!PosssEngine.UpdateCameraSubtitlesToAVIExport(SelectCameraChanel.QuasarenId, ExportFrom, ExportTo))
                                {
                                    return false;
                                }
                        }
                        else
                        {
                            if (PosssEngine != null)
                                PosssEngine.SetExportIsNotTransactionExport();
                        }
                    }
                    else
                    {
                        if (PosssEngine != null && PosssEngine.ExportIsTransactionExport())
                            if (!PosssEngine.UpdateCameraSubtitlesToAVIExport(SelectCameraChanel.QuasarenId, ExportFrom, ExportTo))
                            {
                                return false;
                            }
                    }
                }
                //EndCheckForPOS

                #endregion reader inization and export info write on file

                DateTime msStart = DateTime.Now;
                double msCount = 0;
                double lastInMilisecSize = 0;
                double currentSize = 0;

                double baudRateInByte = 3000000;

                bool useBaudRate = false;

                // Throttling applies only when there is a current group that is not a device
                // group; with no group there is no limit.
                if (BaseQuasarenRoot.UserManager.CurrentGroup != null &&
                    BaseQuasarenRoot.UserManager.CurrentGroup.GroupType != GroupType.deviceGroup)
                {
                    useBaudRate = true;
                    // ExportBaudrate is treated as megabytes per second and converted to bytes
                    // here.
                    baudRateInByte = BaseQuasarenRoot.UserManager.CurrentGroup.ExportBaudrate * 1024 * 1024;
                    // The MB/s rate is turned into a byte budget per 100 ms at 90 %. For example,
                    // 10 MB/s becomes 10 × 1048576 / 10 × 0.9 ≈ 943718 bytes.
                    baudRateInByte = baudRateInByte / 10 * 0.9;
                }

                double inMilisecSizeWithBaudRateControl = 0;

                // The first full frame found by InitializeReader is buffered before any reading,
                // so it is not lost.
                if (data != null)
                    buffer.AddFrame(data);

                data = null;

                // Consecutive passes on which the buffer gave no frame, checked by
                // MaxAttemptsOfReaderInitReached.
                int countOfFailedInitializeReaderInARow = 0;

                // Time of the last pass on which the device was connected. The disconnection
                // timeout is measured from it.
                DateTime lastReadStamp = DateTime.Now;

                // Reading ends at the last recording before ExportTo. If there is none, ExportTo
                // itself is used.
                DateTime endOfExport = VirtualCamera.GetPrevRecord(ExportTo);
                if (endOfExport == DateTime.MinValue || endOfExport == DateTime.MaxValue)
                    endOfExport = ExportTo;

                while (!isBrake)
                {
                    // The device is looked up on each pass and marked in use, and its connection
                    // state decides whether lastReadStamp moves forward.
                    IDevice dev = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetDeviceById((selectCameraChanel.Device as IDevice).QuasarenId);
                    dev.SetDeviceInUseTimeStamp();

                    if (dev != null && dev is IDeviceIP && ((IDeviceIP)dev).IsConnected)
                        lastReadStamp = DateTime.Now;

                    #region pick next file

                    // The file is rolled over when a new file is requested, when no file is open
                    // yet, or when the write position plus 64 bytes (idx1.Length × 16) reaches
                    // maxBytesSize.
                    if (newFileNeeded || fileOut == null || fileOut.Position + idx1.Length * 16 >= maxBytesSize)
                    {
                        // With the default limit, a rollover happens once the position reaches
                        // 681574400 − 64 = 681574336.
                        newFileNeeded = false;
                        // This finalises and closes the previous file before the paths are
                        // replaced. On the first pass fileOut is null and nothing is written.
                        SetHeaderAndCloseFile();

                        fileBeginStamp = DateTime.MinValue;

                        // Files are named after time, which follows the last written video frame,
                        // so after a long gap the new file carries the timestamp of the frame that
                        // caused the split.
                        filePath = IOConverter.GetSafeFileName(FileName) + "_" + time.ToString("yyyy_MM_dd_HH_mm_ss");
                        if (convertToOverwriteMode)
                            filePath += "_overwrite";

                        filePath += ".avi";

                        filePath = IOConverter.GetSafeDirectoryPathOrName(filePath);

                        // The folder and the file name are joined with a backslash.
                        filePath = folderPath + @"\" + filePath;

                        // The companion text file shares the AVI path and differs only in its
                        // extension.
                        filePathTxt = filePath.Replace(".avi", ".txt");

                        // A failed disk check ends the export; the previous file was already
                        // finalised above.
                        if (!DiskCheck(filePath))
                        {
                            Message = StaticTexts.text_DiskIsFull;
                            return false;
                        }

                        fileList.Add(filePath);
                        fileList.Add(filePathTxt);

                        // Index entries, frame counts and audio byte totals are per file. They are
                        // reset here so header sizes and padding estimates start fresh for each
                        // new file.
                        listOfIdx.Clear();

                        frameCount = 0;
                        nextFlushInfoFrame = 0;

                        bytesAudioWrite = 0;

                        totalAudioFrames = 0;
                        TotalAudioFramesAdded = 0;
                        audioFramesReadFromFile = 0;

                        previousVideoFrameHeader = null;
                        lastAudioheader = null;

                        // A new file starts writing only at the next full video frame, which also
                        // sets its codec, resolution and begin stamp.
                        exportFlag = false;
                        FirstVideoFrameOfFile = true;

                        // CheckFile deletes an existing file of the same name, so the stream
                        // opened next starts empty.
                        if (!CheckFile(ref filePath, ".avi"))
                        {
                            if (windowHandle != IntPtr.Zero)
                                Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_errorInOutputFile + " " + filePath);
                            runProcess = false;
                            keepRunning = false;
                            return false;
                        }

                        if (!CreateAviFileStream())
                        {
                            if (windowHandle != IntPtr.Zero)
                                Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_errorInitializingAviFile + " ");
                            runProcess = false;
                            keepRunning = false;
                            return false;
                        }

                        if (ExportAudioVideoOptions != ExportStreamType.Audio)
                            if (!CreateTxtFileStream())
                            {
                                if (windowHandle != IntPtr.Zero)
                                    Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_errorInitializingOutputFile + " " + filePathTxt);
                                runProcess = false;
                                keepRunning = false;
                                return false;
                            }

                        // Frame chunks start at 2048 + 12 = 2060: the LIST tag, the size field and
                        // the 'movi' fourcc are reserved here and filled in later by
                        // SetAviFileHeader when the file is closed.
                        fileOut.Position = StartMoviPosition + 4 * 2 + 4;

                        if (PosssEngine != null && ExportAudioVideoOptions != ExportStreamType.Audio)
                            if (!PosssEngine.ExportIsTransactionExport())
                            {
                                string camMac = "00:00:00: " + StaticTexts.text_camera + "=" + selectCameraChanel.ToString() + " " + StaticTexts.text_device + "=" + selectCameraChanel.Device.ToString();
                                // The camera line starts with a zero time so it lines up with the
                                // timestamp lines that follow.
                                fileOutTxt.WriteLine(camMac);
                            }

                        // The first timestamp line in the text file is due once frameCount reaches
                        // 20 + FramePerSecond. After that, one line is written per FramePerSecond
                        // frames.
                        nextFlushInfoFrame = 20 + FramePerSecond;
                    }

                    #endregion pick next file

                    bool isFull = false;
                    // isFull is always false at this point, so a frame is read on every pass until
                    // FinishingFileSet is set.
                    if ((!buffer.IsFull || !isFull) && !FinishingFileSet)
                    {

                        // A null from the reader skips the buffer step, and the loop then takes
                        // whatever the buffer still holds.
                        IDataItem currentVideoFrame = virtualCamera.Reader.GetNextFrame(DateTime.MinValue);

                        // Frames stamped before the current export time are discarded. This
                        // happens after the reader is re-initialised at `time`, where it can
                        // return older frames again.
                        while (currentVideoFrame != null && time > currentVideoFrame.DataTimeStamp)
                        {
                            Console.WriteLine("Skipped frame: " + currentVideoFrame.DataTimeStamp.ToString("HH: mm:ss.ffff"));
                            currentVideoFrame = virtualCamera.Reader.GetNextFrame(DateTime.MinValue);
                        }

                        if (currentVideoFrame != null)
                        {
                            DateTime videoFrameStamp = currentVideoFrame.DataTimeStamp;

                            // A frame more than 5 s before ExportFrom, or at or after the last
                            // record before ExportTo, ends reading. The loop keeps running until
                            // the buffer drains, and then it breaks.
                            if (videoFrameStamp.AddSeconds(5) < ExportFrom || videoFrameStamp >= endOfExport)
                            {
                                FinishingFileSet = true;
                                continue;
                            }

                            // Every frame read is buffered, even while output is still held back
                            // by the checks below.
                            buffer.AddFrame(currentVideoFrame);

                            // Output is held back until the decoder buffer reports ready. The
                            // buffer was configured with a 2000 delay and recalculated timestamps.
                            if (!buffer.IsReady)
                            {
                                continue;
                            }

                            // Before anything has been written, at least 5 buffered video frames
                            // are required, so the first file does not start on a thin buffer.
                            if (AviFileFrameCount < 1 && buffer.VideoBuffer.Count < 5)
                                continue;

                            // Setting isFull has no later effect, because it is declared as false
                            // again on the next pass.
                            isFull = true;
                        }
                    }
                    else if (FinishingFileSet && buffer.Count == 0)
                    {
                        break;
                    }

                    double fps = buffer.VideoBuffer.CurrentFPS;

                    // data is kept across iterations when a `continue` fires after it was taken.
                    // The same frame is then processed again in the next file instead of being
                    // lost.
                    if (data == null)
                        data = buffer.NextFrame();

                    // Returns from the export when too many passes in a row found no frame.
                    if (MaxAttemptsOfReaderInitReached(data, ref countOfFailedInitializeReaderInARow, time))
                        return false;

                    if (data != null)
                    {
                        // The frame's buffer size is counted toward the throttle before the frame
                        // is processed.
                        inMilisecSizeWithBaudRateControl += data.BuffSize;

                        // A jump of more than 10 s between frames, once something has been
                        // written, starts a new file named after the new timestamp instead of
                        // padding the gap.
                        if (lastFrameTime.AddSeconds(10) < data.DataTimeStamp && AviFileFrameCount > 0)
                        {
                            // For example, with lastFrameTime at 12:00:00 and a frame at 12:00:15,
                            // the current file is closed and the next one is named after 12:00:15.
                            time = data.DataTimeStamp;
                            lastFrameTime = data.DataTimeStamp;

                            newFileNeeded = true;

                            if (Setup.ExportLogInfo)
                                LogSystemObject.AddLogException("lastFrameTime- new file created");
                            continue;
                        }

                        lastFrameTime = data.DataTimeStamp;

                        // The direct cast throws InvalidCastException for any item that is not a
                        // DataFrame.
                        DataFrame df = (DataFrame)data;

                        // CalculateTimeStamp is set at the start of every run, so this copy runs
                        // only if that setting is changed.
                        if (!buffer.CalculateTimeStamp)
                            df.head.TimeStamp = data.DataTimeStamp;

                        // A motion flag on any frame, of any stream type, marks the next timestamp
                        // line.
                        if (df.IsMotionDetectedFrame)
                        {
                            movementDetect = true;
                        }

                        if (df.IsVideoFrame)
                        {
                            // A video frame whose id is not consecutive with the previous one
                            // stops writing until the next full frame. Delta frames are not
                            // written against a missing reference.
                            if (Math.Abs(lastFrameId - df.head.Id) != 1)
                                exportFlag = false;

                            // For example, ids 41 then 42 keep writing, 41 then 43 stop it, and 42
                            // then 41 also pass because the difference is taken as an absolute
                            // value. Audio frames do not change lastFrameId.
                            lastFrameId = df.head.Id;
                        }

                        // Only full video frames can start a segment or change the stream
                        // parameters.
                        if (data.IsFullFrame && data.IsVideoFrame)
                        {
                            HeadFrameVideo pfVideo = df.head as HeadFrameVideo;

                            if (pfVideo != null)
                            {
                                if (previousVideoFrameHeader != null)
                                {
                                    // A resolution or codec change needs a new header, so a new
                                    // file is started. The current frame stays in data for that
                                    // file.
                                    if (VideoResolutionOrCodecChanged((HeadFrameVideo)df.head, previousVideoFrameHeader))
                                    {
                                        newFileNeeded = true;

                                        if (Setup.ExportLogInfo)
                                            LogSystemObject.AddLogException("videoResolution or codec changed, new file created");
                                        continue;
                                    }
                                }

                                // This block runs once per continuous segment. It takes the stream
                                // parameters from the first full frame, and those go into the
                                // header when the file closes.
                                if (!exportFlag)
                                {
                                    // Resetting the id here lets the delta frames that follow
                                    // count as consecutive.
                                    lastFrameId = df.head.Id;

                                    width = pfVideo.Resolution.Width;
                                    height = pfVideo.Resolution.Height;

                                    // JPEG maps to mpjg, the listed MPEG-4 types to h264, the
                                    // listed HEVC types to h265, and every other type to mpeg.
                                    if (pfVideo.FrameType == FrameType.jpeg)
                                    {
                                        typeC = CodekType.mpjg;
                                    }
                                    else if (pfVideo.FrameType == FrameType.mpeg4pos_1_5
                                            || pfVideo.FrameType == FrameType.mpeg4pos_600_1000
                                            || pfVideo.FrameType == FrameType.mpeg4pos_75_150
                                            || pfVideo.FrameType == FrameType.mpeg4metadata_600_1000)
                                    {
                                        typeC = CodekType.h264;
                                    }
                                    else if (pfVideo.FrameType == FrameType.hevcpos_1_5
                                            || pfVideo.FrameType == FrameType.hevcpos_600_1000
                                            || pfVideo.FrameType == FrameType.hevcpos_75_150
                                            || pfVideo.FrameType == FrameType.hevcmetadata_600_1000)
                                    {
                                        typeC = CodekType.h265;
                                    }
                                    else
                                    {
                                        typeC = CodekType.mpeg;
                                    }

                                    exportFlag = true;

                                    startClockStamp = data.DataTimeStamp;

                                    // fileBeginStamp is set only once per file. Later segments in
                                    // the same file keep the original base for gap padding.
                                    if (fileBeginStamp == DateTime.MinValue)
                                        fileBeginStamp = df.head.TimeStamp;
                                }

                                // The header of the last full frame is kept, so the change check
                                // always compares full frames.
                                previousVideoFrameHeader = pfVideo;
                            }
                        }

                        if (exportFlag)
                        {
                            switch (df.head.StreamType)
                            {
                                case StreamType.video:
                                    if (df.data != null)
                                    {
                                        // time follows the last written video frame. It names new
                                        // files, positions the reader on a restore and stamps the
                                        // text lines.
                                        time = data.DataTimeStamp;

                                        DateTime forClockTime = df.head.TimeStamp;

                                        // The first video frame of a file has no reference time,
                                        // so gap padding starts with the second frame.
                                        if (!FirstVideoFrameOfFile)
                                        {
                                            try
                                            {
                                                DateTime ts = forClockTime.AddTicks(-fileBeginStamp.Ticks);
                                                // This is the number of frames the file should hold
                                                // by this timestamp at FramePerSecond. For example,
                                                // 2 s after fileBeginStamp is 2e7 ticks × 60 / 1e7 =
                                                // 120 frames. The shortfall against frameCount is
                                                // filled with placeholder frames, which keeps
                                                // playback time aligned with the recording clock.
                                                double sek = ts.Ticks * this.FramePerSecond / 10000000.0;
                                                // Convert.ToInt32 rounds, so 119.6 expected frames
                                                // against 118 written gives 2 placeholders. A zero
                                                // or negative shortfall writes nothing.
                                                int i = Convert.ToInt32(sek - frameCount);
                                                AddEmptyFrames(i, lastVideoClockTime, previousAudioDataFrame, fileBeginStamp);
                                            }
                                            catch (Exception ex)
                                            {
                                                LogSystemObject.AddLogException("AviExport2: function " + ex.TargetSite +
    " \n" + ex.ToString());
                                            }
                                        }

                                        Byte[] dataSize = Serialize.RawSerialize(df.data.Length);
                                        int idxFlag = 0;

                                        if (data.IsFullFrame)
                                        {
                                            idxFlag = 0x10;
                                        }

                                        // Flag 0x10 marks a key frame in the idx1 entry. Only full
                                        // frames get it, so players can seek to them.
                                        IdxEntry ie = new IdxEntry(idxFlag, (int)(fileOut.Position - StartMoviPosition - 8), df.data.Length);

                                        int filePos = df.data.Length;

                                        // The index entry, the payload and the pad byte are written
                                        // only for the options that include video.
                                        if (ExportAudioVideoOptions == ExportStreamType.VideoAndAudio
                                            || ExportAudioVideoOptions == ExportStreamType.Video)
                                        {
                                            listOfIdx.Add(ie);

                                            // The chunk is written as id, size and payload, and an
                                            // odd payload gets one pad byte below.
                                            fileOut.Write(OOdc, 0, OOdc.Length);
                                            fileOut.Write(dataSize, 0, dataSize.Length);
                                            fileOut.Write(df.data, 0, df.data.Length);

                                            Console.WriteLine("Buffor state: " + buffer.Count.ToString() + " current timestamp: " + time.ToString("HH: mm:ss.ffff") + " current frame time: " + df.DataTimeStamp.ToString("HH: mm:ss.ffff"));

                                            if ((filePos & 1) != 0)
                                            {
                                                fileOut.WriteByte(0);
                                            }
                                        }

                                        // With the Audio option the chunk is skipped above, but
                                        // these counters still advance, so gap padding and the
                                        // success check behave as if video were written.
                                        frameCount++;
                                        totalCurrentFrames++;
                                        AviFileFrameCount++;

                                        FirstVideoFrameOfFile = false;
                                        lastVideoClockTime = forClockTime;

                                        if (ExportAudioVideoOptions != ExportStreamType.Audio)
                                        {
                                            if (PosssEngine != null)
                                            {
                                                // At 60 fps the first line is due at frame 80 (20 +
                                                // 60), then at 140, 200 and so on, one per second of
                                                // file time.
                                                if (!PosssEngine.ExportIsTransactionExport() && !(nextFlushInfoFrame > frameCount))
                                                {
                                                    // The elapsed time in the file is frameCount /
                                                    // FramePerSecond, held as DateTime ticks. For
                                                    // example, 120 frames at 60 fps is 2e7 ticks, which
                                                    // prints as 00:00:02.
                                                    long tmt = (frameCount * 10000000L) / FramePerSecond;
                                                    // new DateTime(ticks) holds the elapsed time so that
                                                    // HH:mm:ss prints it; past 24 hours the hours would
                                                    // wrap.
                                                    DateTime dtStart = new DateTime(tmt);

                                                    if (!PosssEngine.ExportIsTransactionExport())
                                                    {
                                                        string ss = dtStart.ToString("HH:mm:ss") + ":";
                                                        string ss2 = "";
                                                        if (movementDetect)
                                                            ss2 = " -Motion Detection";
                                                        // Each line holds the file time, the file name, the
                                                        // wall-clock time of the frame and, if motion was
                                                        // seen since the last line, a motion marker.
                                                        fileOutTxt.WriteLine(ss + " " + FileName + " " + time.ToString("yyyy-MM-dd HH:mm:ss") + ss2);
                                                    }

                                                    nextFlushInfoFrame = frameCount + FramePerSecond;

                                                    // Motion is reset with each line, so the marker
                                                    // covers only frames since the previous line.
                                                    movementDetect = false;
                                                }

                                                if (BaseQuasarenRoot.UserManager !=null)
                                                {
                                                    if (BaseQuasarenRoot.UserManager.CurrentGroup != null)
                                                    {
                                                        // Subtitles are written for a device group, or for a
                                                        // standard group with transaction data enabled.
                                                        if (BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.deviceGroup
                                                        || (BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.STANDARDVERSION && BaseQuasarenRoot.UserManager.CurrentGroup.Pos))
                                                            if (PosssEngine.ExportIsTransactionExport() && !(lastTxtTime.Second == time.Second))
                                                            {
                                                                long tmt = (frameCount * 10000000L) / FramePerSecond;
                                                                DateTime dtStart = new DateTime(tmt);

                                                                try
                                                                {
                                                                    string s = PosssEngine.GetExportedLine(time, PosssEngine.ExportIsPosnet());
                                                                    if (s != null)
                                                                    {
                                                                        try
                                                                        {
                                                                            fileOutTxt.WriteLine(txtCounter);
                                                                            DateTime start = PosssEngine.GetExportActualTime();
                                                                            DateTime duration = PosssEngine.GetNextSubtitleTime(time);
                                                                            // Differences between times are held as DateTime
                                                                            // ticks from zero, so they format as elapsed
                                                                            // hh:mm:ss. A negative difference throws, and the
                                                                            // empty catch skips that subtitle.
                                                                            duration = new DateTime(duration.Ticks - start.Ticks);
                                                                            // For example, with dtStart at 00:00:10, a 2 s
                                                                            // distance and a 3 s duration, the timing line reads
                                                                            // 00:00:12,000 --> 00:00:15,000.
                                                                            DateTime diff;
                                                                            // diff is the absolute distance between time and
                                                                            // start, whichever comes first.
                                                                            if (time < start)
                                                                                diff = new DateTime(start.Ticks - time.Ticks);
                                                                            else
                                                                                diff = new DateTime(time.Ticks - start.Ticks);

                                                                            // Each subtitle is written as an SRT-style block:
                                                                            // counter, "start --> end" and text, followed by a
                                                                            // blank line.
                                                                            fileOutTxt.WriteLine(dtStart.AddTicks(diff.Ticks).ToString("HH:mm:ss,fff")
                                                                                + " --> " + dtStart.AddTicks(diff.Ticks + duration.Ticks).ToString("HH:mm:ss,fff"));

                                                                            // The value of ExportIsPosnet selects the parser for
                                                                            // the subtitle text. Values other than 0–4 write
                                                                            // only the counter and the timing line.
                                                                            if (PosssEngine.ExportIsPosnet() == 1)
                                                                            {
                                                                                string[] lines = s.Split('\n');

                                                                                string ret = "";

                                                                                foreach (string subLine in lines)
                                                                                {
                                                                                    // Each line of the text is parsed on its own, and
                                                                                    // the results are joined with newlines.
                                                                                    ret += PosssEngine.Pos_parser(subLine) + "\n";
                                                                                }

                                                                                fileOutTxt.WriteLine(ret);
                                                                            }
                                                                            else if (PosssEngine.ExportIsPosnet() == 0)
                                                                                fileOutTxt.WriteLine(s);
                                                                            else if (PosssEngine.ExportIsPosnet() == 2)
                                                                            {
                                                                                // Thermal and ANPR results are flattened to one line
                                                                                // by replacing newlines with spaces.
                                                                                fileOutTxt.WriteLine(PosssEngine.Thermal_parser(s).Replace('\n', ' '));
                                                                            }
                                                                            else if (PosssEngine.ExportIsPosnet() == 3)
                                                                            {
                                                                                fileOutTxt.WriteLine(PosssEngine.ANPRParser_forExport(s).Replace('\n', ' '));
                                                                            }
                                                                            else if (PosssEngine.ExportIsPosnet() == 4)
                                                                            {
                                                                                List<string> _measureList = PosssEngine.VideoAnalytics_Parser(s);

                                                                                for (int i_parser = 0; i_parser < _measureList.Count; i_parser++)
                                                                                {
                                                                                    // Each measurement goes on its own line, with inner
                                                                                    // newlines replaced by spaces.
                                                                                    fileOutTxt.WriteLine(_measureList[i_parser].Replace('\n', ' '));
                                                                                }
                                                                            }

                                                                            // The blank line closes the block, and the counter
                                                                            // moves on only after a block was written.
                                                                            fileOutTxt.WriteLine("");
                                                                            txtCounter++;
                                                                        }
                                                                        catch (Exception) { }
                                                                    }
                                                                }
                                                                catch (Exception) { }

                                                                // These are reset even when no text came back or
                                                                // writing failed, so the next attempt waits for the
                                                                // next second.
                                                                nextFlushInfoFrame = frameCount + FramePerSecond;
                                                                movementDetect = false;
                                                                lastTxtTime = time;
                                                            }
                                                    }
                                                    else if (BaseQuasarenRoot.UserManager.CurrentGroup == null)
                                                    {
                                                        // Repeats the subtitle block above for a session
                                                        // with no current group, so a change to the subtitle
                                                        // format has to be made in both places.
                                                        if (PosssEngine.ExportIsTransactionExport() && !(lastTxtTime.Second == time.Second))
                                                        {
                                                            long tmt = (frameCount * 10000000L) / FramePerSecond;
                                                            DateTime dtStart = new DateTime(tmt);

                                                            try
                                                            {
                                                                string s = PosssEngine.GetExportedLine(time, PosssEngine.ExportIsPosnet());
                                                                if (s != null)
                                                                {
                                                                    try
                                                                    {
                                                                        fileOutTxt.WriteLine(txtCounter);
                                                                        DateTime start = PosssEngine.GetExportActualTime();
                                                                        DateTime duration = PosssEngine.GetNextSubtitleTime(time);
                                                                        duration = new DateTime(duration.Ticks - start.Ticks);
                                                                        DateTime diff;
                                                                        if (time < start)
                                                                            diff = new DateTime(start.Ticks - time.Ticks);
                                                                        else
                                                                            diff = new DateTime(time.Ticks - start.Ticks);

                                                                        fileOutTxt.WriteLine(dtStart.AddTicks(diff.Ticks).ToString("HH:mm:ss,fff")
                                                                            + " --> " + dtStart.AddTicks(diff.Ticks + duration.Ticks).ToString("HH:mm:ss,fff"));

                                                                        if (PosssEngine.ExportIsPosnet() == 1)
                                                                        {
                                                                            string[] lines = s.Split('\n');

                                                                            string ret = "";

                                                                            foreach (string subLine in lines)
                                                                            {
                                                                                ret += PosssEngine.Pos_parser(subLine) + "\n";
                                                                            }

                                                                            fileOutTxt.WriteLine(ret);
                                                                        }
                                                                        else if (PosssEngine.ExportIsPosnet() == 0)
                                                                            fileOutTxt.WriteLine(s);
                                                                        else if (PosssEngine.ExportIsPosnet() == 2)
                                                                        {
                                                                            fileOutTxt.WriteLine(PosssEngine.Thermal_parser(s).Replace('\n', ' '));
                                                                        }
                                                                        else if (PosssEngine.ExportIsPosnet() == 3)
                                                                        {
                                                                            fileOutTxt.WriteLine(PosssEngine.ANPRParser_forExport(s).Replace('\n', ' '));
                                                                        }
                                                                        else if (PosssEngine.ExportIsPosnet() == 4)
                                                                        {
                                                                            List<string> _measureList = PosssEngine.VideoAnalytics_Parser(s);

                                                                            for (int i_parser = 0; i_parser < _measureList.Count; i_parser++)
                                                                            {
                                                                                fileOutTxt.WriteLine(_measureList[i_parser].Replace('\n', ' '));
                                                                            }
                                                                        }

                                                                        fileOutTxt.WriteLine("");
                                                                        txtCounter++;
                                                                    }
                                                                    catch (Exception) { }
                                                                }
                                                            }
                                                            catch (Exception) { }

                                                            nextFlushInfoFrame = frameCount + FramePerSecond;
                                                            movementDetect = false;
                                                            lastTxtTime = time;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Progress is frames written against the expected total,
                                        // which is the range length × FramePerSecond. Padded
                                        // frames count too, so this can exceed 100 before it is
                                        // set to 100 at the end.
                                        procent = (totalCurrentFrames * 100) / allFrameCount;
                                    }
                                    break;

                                case StreamType.audio:
                                    // Audio is written only for the VideoAndAudio and Audio
                                    // options; for Video the frame is dropped.
                                    if (ExportAudioVideoOptions == ExportStreamType.VideoAndAudio || ExportAudioVideoOptions == ExportStreamType.Audio)
                                    {
                                        // addAudioStream is switched on by the first audio frame.
                                        // From then on, the header declares two streams.
                                        addAudioStream = true;
                                        // Frames with no data are dropped without touching the
                                        // audio state.
                                        if (df.data != null && addAudioStream)
                                        {
                                            if (lastAudioheader == null)
                                            {
                                                // The first audio frame of a file defines
                                                // waveFormat, which is written into the audio strf
                                                // chunk.
                                                SetWaveformat(df.head as HeadFrameAudio);
                                            }
                                            else
                                            {
                                                // A change in audio format, sample rate or bit depth
                                                // starts a new file, because the header holds only
                                                // one waveFormat.
                                                if (AudioCodecChanged(df.head as HeadFrameAudio, lastAudioheader))
                                                {
                                                    newFileNeeded = true;

                                                    if (Setup.ExportLogInfo)
                                                        LogSystemObject.AddLogException("audio changed, new file created");
                                                    continue;
                                                }

                                                try
                                                {
                                                    // previousAudioDataFrame is set together with
                                                    // lastAudioheader, so it is never null on this
                                                    // branch.
                                                    DateTime subDateTime = previousAudioDataFrame.head.TimeStamp.AddTicks(-fileBeginStamp.Ticks);
                                                    // This uses the same byte estimate as in
                                                    // AddEmptyFrames, measured to the previous audio
                                                    // frame's timestamp. Any shortfall is padded with
                                                    // silent chunks before the new audio is written.
                                                    double subSeconds = subDateTime.Ticks * waveFormat.nSamplesPerSec * waveFormat.wBitsPerSample * waveFormat.nChannels * 0.0000000125;
                                                    int subAudioSize = Convert.ToInt32(subSeconds - bytesAudioWrite);
                                                    AddEmptyFramesWave(subAudioSize, previousAudioDataFrame);
                                                }
                                                catch (Exception) { }
                                            }

                                            Byte[] dataSize = Serialize.RawSerialize(df.data.Length);

                                            // The offset is taken before the write, so it points
                                            // at this chunk's id.
                                            IdxEntry ie = new IdxEntry(0, (int)(fileOut.Position - StartMoviPosition - 8), df.data.Length);
                                            ie.Tag = IndexEntryTag.wb;
                                            listOfIdx.Add(ie);

                                            // Real audio bytes are added before writing, so the
                                            // next gap estimate already accounts for them.
                                            bytesAudioWrite += df.data.Length;

                                            fileOut.Write(O1wb, 0, O1wb.Length);
                                            fileOut.Write(dataSize, 0, dataSize.Length);
                                            fileOut.Write(df.data, 0, df.data.Length);

                                            int filePos = df.data.Length;
                                            if ((filePos & 1) != 0)
                                            {
                                                fileOut.WriteByte(0);
                                            }

                                            // The last audio frame also shapes the silent chunks
                                            // written during video gap padding.
                                            previousAudioDataFrame = df;
                                            lastAudioheader = df.head as HeadFrameAudio;

                                            totalAudioFrames++;
                                            audioFramesReadFromFile++;

                                            // Audio counts toward the written total, so an
                                            // audio-only run can succeed.
                                            AviFileFrameCount++;
                                        }
                                    }
                                    break;

                                default:
                                    // Frames of other stream types are kept as zero-filled JUNK
                                    // chunks of the same length. They carry no index entry, so
                                    // readers skip them.
                                    if (!FirstVideoFrameOfFile && df.data != null)
                                    {
                                        Byte[] size = null;
                                        Byte[] dataToWrite = null;

                                        dataToWrite = new Byte[df.data.Length];

                                        size = Serialize.RawSerialize(df.data.Length);

                                        fileOut.Write(JUNK, 0, JUNK.Length);
                                        fileOut.Write(size, 0, size.Length);
                                        fileOut.Write(dataToWrite, 0, dataToWrite.Length);

                                        int tempSize = dataToWrite.Length;
                                        if ((tempSize & 1) != 0)
                                        {
                                            fileOut.WriteByte(0);
                                        }
                                    }

                                    break;
                            }
                        }

                        // Clearing data marks the frame as consumed. Passes that leave through
                        // continue skip this and keep the frame for the next pass.
                        data = null;
                    }
                    else
                    {
                        // No frame is available and the device is connected, so the camera and
                        // reader are rebuilt from `time`. Playback resumes where the export
                        // stopped.
                        if (dev != null && dev is IDeviceIP && ((IDeviceIP)dev).IsConnected)
                        {
                            // Re-initialising at time restarts the reader at the last written
                            // video frame, and the skip loop above drops anything older that it
                            // returns again.
                            virtualCamera.Reader.Release();
                            virtualCamera.Release();
                            VirtualCamera = null;

                            bool cameraInitialized = InitializeVirtualCamera();
                            bool readerInitialized = InitializeReader(time);

                            Console.WriteLine("try to restore export, current time: " + time.ToString("HH: mm:ss.ffff") + " initialized from :" + time.ToString("HH: mm:ss.ffff"));
                            if (Setup.ExportLogInfo)
                                Quasaren.Common.Root.LogException("try to restore export, current time: " + time.ToString("HH: mm:ss.ffff") +
                                    " chn: " + VirtualCamera.CameraName);
                        }
                        else
                        {
                            // A disconnected device is waited on one second per pass. The export
                            // is abandoned once the last successful contact is older than the
                            // configured timeout.
                            if (DateTime.Now > lastReadStamp.AddMinutes(Setup.ExportedDeviceResponseTimeoutInMinutes))
                            {
                                Quasaren.Common.Root.LogException("Device disconnected for too long, export aborted! at:" + time.ToString("HH: mm:ss.ffff"));
                                Message = "Device disconnected for too long, export aborted!";
                                return false;
                            }
                            Console.WriteLine("waiting for connection");
                            if (Setup.ExportLogInfo)
                                Quasaren.Common.Root.LogException("Waiting for connection [export] at:" + time.ToString("HH: mm:ss.ffff") +
                                    " chn: " + VirtualCamera.CameraName);
                        }
                        // Both branches wait 1 s before the next pass.
                        Thread.Sleep(1000);
                        continue;
                    }

                    if (!keepRunning)
                    {
                        break;
                    }

                    #region calculate max speed per second

                    // Throttling to the group's export rate in 100 ms windows: if a window's
                    // budget is used up in under 100 ms, the thread sleeps for the remainder of
                    // the window.
                    if (useBaudRate)
                        if (inMilisecSizeWithBaudRateControl - lastInMilisecSize >
                            baudRateInByte - currentSize)
                        {
                            // For example, with a 943718-byte budget, 1000000 bytes within 60 ms
                            // sleeps 40 ms and carries 56282 bytes, so the next window triggers
                            // above 943718 − 56282 = 887436 bytes.
                            msCount = (DateTime.Now - msStart).TotalMilliseconds;
                            if (msCount < 100)
                            {
                                Console.WriteLine("milisecs: " + msCount.ToString()
                                    + " last lenght in byte: " + lastInMilisecSize.ToString());

                                Thread.Sleep(100 - (int)msCount);
                                // Bytes sent beyond the budget in this window are kept in
                                // currentSize, which lowers the budget for the next window.
                                currentSize = inMilisecSizeWithBaudRateControl - lastInMilisecSize - baudRateInByte;

                                lastInMilisecSize = inMilisecSizeWithBaudRateControl;
                                msStart = DateTime.Now;
                            }
                            else
                            {
                                // Reaching the budget after 100 ms or more starts a new window
                                // without sleeping, and any excess carried from earlier is kept.
                                lastInMilisecSize = inMilisecSizeWithBaudRateControl;
                                msStart = DateTime.Now;
                            }
                        }

                    #endregion calculate max speed per second
                }

                // The last file is finalised only on a normal exit from the loop. Early returns
                // leave the open streams to the finally block, which closes them without writing
                // the header.
                SetHeaderAndCloseFile();
            }
            catch (Exception ex)
            {
                // On the engine path an exception still completes and then aborts the engine's
                // output.
                if (Setup.NewVideoExport && tinyMp4Export != null)
                {
                    tinyMp4Export.CompleteExportProcess();
                    tinyMp4Export.Abort();
                }

                if (ex is IOException)
                {
                    IOException io = (IOException)ex;
                    // The HResult is read through the private field _HResult by reflection. Its
                    // low 16 bits are compared to 1127.
                    int hr = (int)io.GetType().GetField("_HResult", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(io);
                    if ((hr & 0xffff) == 1127)
                    {
                        LogSystemObject.AddLogApplication(StaticTexts.text_popupImg + "->" + StaticTexts.text_fileSavingError + "->" + StaticTexts.text_discOperationFailed, Priority.High, LogType.TRANSFERT_RESULT, BaseQuasarenRoot.CurrentLogin, null);
                    }
                }
                else
                {
                    LogSystemObject.AddLogDevice
                    (
                        LogType.EXPORT_ERROR, Priority.High,
                        DevTypes.RECORD, Confirm.HIGH, BaseQuasarenRoot.CurrentLogin, SelectCameraChanel.Device,
                        SelectCameraChanel, StaticTexts.text_aviExportBroken
                        + VideoExportHelper.Details(ExportFrom, ExportTo, FolderPath, false)
                    );
                }

                Quasaren.Common.Root.LogException("AviExport2: function " + ex.TargetSite +
                    " \n" + ex.ToString());
            }
            finally
            {
                // Assigning null through the property releases the current virtual camera.
                VirtualCamera = null;

                try
                {
                    if (fileOut != null)
                        fileOut.Close();
                    // fileOut is cleared so that a later header write sees no open file; the text
                    // stream is only closed.
                    fileOut = null;

                    if (fileOutTxt != null)
                        fileOutTxt.Close();
                }
                catch
                {
                }
            }

            // Only runs that reach this point get progress 100; early returns inside the try skip
            // it.
            procent = 100;

            exportInfo += "Stop export process: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // No written frames always counts as failure, even when the loop ended normally.
            if (AviFileFrameCount == 0)
            {
                if (string.IsNullOrEmpty(Message))
                    Message = StaticTexts.text_noAudiovisualData;
                return false;
            }
            else if (isBrake)
            {
                Message = StaticTexts.text_ExportAbortedByUser;
                return false;
            }
            else
            {
                LogSystemObject.AddLogDevice
                (
                    LogType.EXPORT, Priority.High,
                    DevTypes.RECORD, Confirm.HIGH, BaseQuasarenRoot.CurrentLogin, SelectCameraChanel.Device,
                    SelectCameraChanel, StaticTexts.text_aviExportFinished + VideoExportHelper.Details(ExportFrom, ExportTo, FolderPath, false) + " " + StaticTexts.text_path + " " + filePath
                );
            }
            return true;
        }

        /// <summary>
        /// A disk error from the export engine stops the feeding loop. An info event with the same
        /// code is only logged.
        /// </summary>
        private void VideoExportEvent(VideoExportEngine.EventCallback exportEvent)
        {
            if (exportEvent.Type == VideoExportEngine.Enums.EventType.Error
                && exportEvent.Code == VideoExportEngine.Enums.EventCode.NotEnoughSpaceOnHDD)
            {
                this._breakExport = true;
                this.Message = StaticTexts.text_notEnoughDiskSpace;
            }

            if (exportEvent.Type == VideoExportEngine.Enums.EventType.Info
                && exportEvent.Code == VideoExportEngine.Enums.EventCode.NotEnoughSpaceOnHDD)
            {
                LogSystemObject.AddLogDevice
                (
                    LogType.EXPORT, Priority.High,
                    DevTypes.RECORD, Confirm.HIGH, BaseQuasarenRoot.CurrentLogin, this.selectCameraChanel.Device,
                    this.selectCameraChanel, StaticTexts.text_toLowDiskSpace
                    + VideoExportHelper.Details(ExportFrom, ExportTo, FolderPath, false)
                );
            }
        }

        /// <summary>
        /// Only IP devices whose recordings are remote are connected here. Any other camera returns
        /// true without a connection attempt.
        /// </summary>
        public static bool ConnectIfDisconnected(ICamera cam)
        {
            // A non-IP device, or one that is already connected, skips all work and returns true.
            if (cam.Device is IDeviceIP)
                if (!(cam.Device as IDeviceIP).IsConnected)
                    if (DeviceHasRemoteRecords(cam))
                    {
                        // ConnectAndPlay is called with false, and any result other than Ok is
                        // logged and fails the check.
                        ReturnCode rc = DeviceIP.ConnectAndPlay((cam.Device as IDeviceIP), false);
                        if (!(rc == ReturnCode.Ok))
                        {
                            LogSystemObject.AddLogDevice
                            (
                                LogType.EXPORT, Priority.High,
                                DevTypes.RECORD, Confirm.HIGH, BaseQuasarenRoot.CurrentLogin, cam.Device,
                                cam, StaticTexts.text_aviExportErrorCannotConnectWithDevice
                            );
                            return false;
                        }
                    }
            return true;
        }

        /// <summary>
        /// Counts consecutive null frames and returns true once the count exceeds the configured
        /// restore limit. Any non-null frame resets the count.
        /// </summary>
        private bool MaxAttemptsOfReaderInitReached(IDataItem data, ref int countOfFailedInitializeReaderInARow, DateTime lastStamp)
        {
            // For example, with a limit of 3, the count reaches 4 after four empty passes, and the
            // fifth empty pass returns true.
            if (data == null)
            {
                if (countOfFailedInitializeReaderInARow > (Setup.ExportMaxAttemptsCountRestore))
                {
                    Message = "Error during restoring export, operation aborted!";
                    Quasaren.Common.Root.LogException("Error during restoring export, operation aborted! at:" + lastStamp.ToString("HH: mm:ss.ffff"));
                    return true;
                }
                countOfFailedInitializeReaderInARow++;
            }
            else
                countOfFailedInitializeReaderInARow = 0;
            return false;
        }

        /// <summary>
        /// Writes the header and index into the open file and then closes it. The close happens
        /// even if the header write fails.
        /// </summary>
        private bool SetHeaderAndCloseFile()
        {
            // The header must be written before the close, because it needs the stream positioned
            // at the end of the frame data.
            SetAviFileHeader();
            CloseAviFile();

            return true;
        }

        /// <summary>
        /// Opens the output pair for filePath and filePathTxt. Each failure sets _retValue to
        /// false, stops the process and records the reason in Message.
        /// </summary>
        private bool OpenNewAviFile(ref bool _retValue, bool newTxtFile)
        {
            if (!CheckFile(ref filePath, ".avi"))
            {
                if (windowHandle != IntPtr.Zero)
                    Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_errorInOutputFile + " " + filePath);
                runProcess = false;
                _retValue = false;
                Message = StaticTexts.text_errorInOutputFile + " " + filePath;
                return false;
            }

            if (newTxtFile)
            {
                // The text path is checked, and an existing file deleted, only when newTxtFile is
                // true.
                if (!CheckFile(ref filePathTxt, ".txt"))
                {
                    if (windowHandle != IntPtr.Zero)
                        Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_errorInOutputFile + " " + filePathTxt);
                    runProcess = false;
                    _retValue = false;
                    Message = StaticTexts.text_errorInOutputFile + " " + filePathTxt;
                    return false;
                }
            }

            if (!CreateAviFileStream())
            {
                if (windowHandle != IntPtr.Zero)
                    Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_errorInitializingAviFile + " ");
                runProcess = false;
                _retValue = false;
                Message = StaticTexts.text_errorInitializingAviFile;
                return false;
            }

            // The text writer is still created when newTxtFile is false, except for audio-only
            // exports, where CreateTxtFileStream creates nothing.
            if (!CreateTxtFileStream())
            {
                if (windowHandle != IntPtr.Zero)
                    Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_errorInitializingOutputFile + " " + filePathTxt);
                runProcess = false;
                _retValue = false;
                Message = StaticTexts.text_errorInitializingOutputFile + " " + filePathTxt;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes one chunk and its index entry. Video gets the key-frame flag 0x10 when it is a
        /// full frame, and audio adds to bytesAudioWrite for gap padding.
        /// </summary>
        private void WriteFrameToFile(byte[] _dataToWrite, bool _isVideoData, bool _isVideoFullFrame, ref int _indexEntryFlag)
        {
            Byte[] size = Serialize.RawSerialize(_dataToWrite.Length);

            IdxEntry ie;

            // _indexEntryFlag returns the flag chosen for video and is left unchanged for audio.
            if (_isVideoData)
            {
                if (_isVideoFullFrame)
                    _indexEntryFlag = 0x10;
                else
                    _indexEntryFlag = 0;

                // The entry is built before the tag is written, so its offset is the chunk's
                // start.
                ie = new IdxEntry(_indexEntryFlag, (int)(fileOut.Position - StartMoviPosition - 8), _dataToWrite.Length);
                fileOut.Write(OOdc, 0, OOdc.Length);
            }
            else
            {
                ie = new IdxEntry(0, (int)(fileOut.Position - StartMoviPosition - 8), _dataToWrite.Length);
                ie.Tag = IndexEntryTag.wb;
                bytesAudioWrite += _dataToWrite.Length;
                fileOut.Write(O1wb, 0, O1wb.Length);

            }
            fileOut.Write(size, 0, size.Length);
            fileOut.Write(_dataToWrite, 0, _dataToWrite.Length);

            // The entry is added after the payload; its offset was already fixed before writing.
            listOfIdx.Add(ie);

            int tempSize = _dataToWrite.Length;

            if ((tempSize & 1) != 0)
            {
                fileOut.WriteByte(0);
            }
        }

        private void SetWaveformat(HeadFrameAudio _audioFrameHeader)
        {
            // A null header leaves waveFormat and AudioCodec as they were, which can be the values
            // from an earlier file.
            if (_audioFrameHeader != null)
            {
                switch (_audioFrameHeader.FrameType)
                {
                    case FrameType.alaw_2B_per_1Sample:
                        AudioCodec = CodekType.alaw;
                        waveFormat.wFormatTag = ConvertRIFF.ToRIFFAudiEncoding(FrameType.alaw_2B_per_1Sample);
                        waveFormat.nChannels = (short)Convert.ToInt32(_audioFrameHeader.Channel);
                        waveFormat.nSamplesPerSec = Convert.ToInt32(_audioFrameHeader.SamplingFrequency);
                        waveFormat.wBitsPerSample = (short)Convert.ToInt32(_audioFrameHeader.BitsPerSample);
                        // Block align is bits × channels / 8. For example, 16-bit mono gives 2, so
                        // nAvgBytesPerSec for 8000 Hz is 16000.
                        waveFormat.nBlockAlign = (short)((waveFormat.wBitsPerSample * waveFormat.nChannels) * 0.125);
                        // The bits × channels × 0.125 product is truncated by the cast, so 12-bit
                        // mono gives 1.5 and becomes 1.
                        waveFormat.nAvgBytesPerSec = (waveFormat.nSamplesPerSec * waveFormat.nBlockAlign);
                        waveFormat.cbSize = 0;
                        break;

                    case FrameType.ulaw_1B_per_1Sample:
                        AudioCodec = CodekType.ulaw;
                        waveFormat.wFormatTag = ConvertRIFF.ToRIFFAudiEncoding(FrameType.ulaw_1B_per_1Sample);
                        waveFormat.nChannels = (short)Convert.ToInt32(_audioFrameHeader.Channel);
                        waveFormat.nSamplesPerSec = Convert.ToInt32(_audioFrameHeader.SamplingFrequency);
                        // μ-law is stored as 8 bits per sample whatever the header reports, so
                        // block align is 1 byte per channel.
                        waveFormat.wBitsPerSample = 8;
                        waveFormat.nBlockAlign = (short)((waveFormat.wBitsPerSample * waveFormat.nChannels) * 0.125);
                        waveFormat.nAvgBytesPerSec = (waveFormat.nSamplesPerSec * waveFormat.nBlockAlign);
                        waveFormat.cbSize = 0;
                        break;

                    case FrameType.g726_2B_per_1Sample_compress_to_1B:
                        AudioCodec = CodekType.g726adpcm;
                        waveFormat.wFormatTag = ConvertRIFF.ToRIFFAudiEncoding(FrameType.g726_2B_per_1Sample_compress_to_1B);
                        waveFormat.nChannels = (short)Convert.ToInt32(_audioFrameHeader.Channel);
                        waveFormat.nSamplesPerSec = Convert.ToInt32(_audioFrameHeader.SamplingFrequency);
                        waveFormat.wBitsPerSample = (short)Convert.ToInt32(_audioFrameHeader.BitsPerSample);
                        waveFormat.nBlockAlign = (short)((waveFormat.wBitsPerSample * waveFormat.nChannels) * 0.125);
                        waveFormat.nAvgBytesPerSec = (waveFormat.nSamplesPerSec * waveFormat.nBlockAlign);
                        waveFormat.cbSize = 0;
                        break;

                    case FrameType.dvi_adpcm_4B_compress_to_1B:
                        AudioCodec = CodekType.imaadpcm;
                        waveFormat.wFormatTag = ConvertRIFF.ToRIFFAudiEncoding(FrameType.dvi_adpcm_4B_compress_to_1B);
                        waveFormat.nChannels = (short)Convert.ToInt32(_audioFrameHeader.Channel);
                        waveFormat.nSamplesPerSec = Convert.ToInt32(_audioFrameHeader.SamplingFrequency);
                        waveFormat.wBitsPerSample = (short)Convert.ToInt32(_audioFrameHeader.BitsPerSample);
                        waveFormat.nBlockAlign = (short)((waveFormat.wBitsPerSample * waveFormat.nChannels) * 0.125);
                        waveFormat.nAvgBytesPerSec = (waveFormat.nSamplesPerSec * waveFormat.nBlockAlign);
                        waveFormat.cbSize = 0;
                        break;

                    case FrameType.MPEG2_2B_per_1Sample_without_compress:
                        AudioCodec = CodekType.mspcm;
                        waveFormat.wFormatTag = ConvertRIFF.ToRIFFAudiEncoding(FrameType.MPEG2_2B_per_1Sample_without_compress);
                        waveFormat.nChannels = (short)Convert.ToInt32(_audioFrameHeader.Channel);
                        waveFormat.nSamplesPerSec = Convert.ToInt32(_audioFrameHeader.SamplingFrequency);
                        waveFormat.wBitsPerSample = (short)Convert.ToInt32(_audioFrameHeader.BitsPerSample);
                        waveFormat.nBlockAlign = (short)((waveFormat.wBitsPerSample * waveFormat.nChannels) * 0.125);
                        waveFormat.nAvgBytesPerSec = (waveFormat.nSamplesPerSec * waveFormat.nBlockAlign);
                        waveFormat.cbSize = 0;
                        break;

                    default:
                        // Any other frame type is written as PCM with the header's own values.
                        AudioCodec = CodekType.pcm;
                        waveFormat.wFormatTag = ConvertRIFF.ToRIFFAudiEncoding(FrameType.pcm);
                        waveFormat.nChannels = (short)Convert.ToInt32(_audioFrameHeader.Channel);
                        waveFormat.nSamplesPerSec = Convert.ToInt32(_audioFrameHeader.SamplingFrequency);
                        waveFormat.wBitsPerSample = (short)Convert.ToInt32(_audioFrameHeader.BitsPerSample);
                        waveFormat.nBlockAlign = (short)((waveFormat.wBitsPerSample * waveFormat.nChannels) * 0.125);
                        waveFormat.nAvgBytesPerSec = (waveFormat.nSamplesPerSec * waveFormat.nBlockAlign);
                        waveFormat.cbSize = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Compares resolution and frame type. Either difference means the current header no longer
        /// describes the stream.
        /// </summary>
        private bool VideoResolutionOrCodecChanged(HeadFrameVideo _present, HeadFrameVideo _previous)
        {
            if (_present.Resolution != _previous.Resolution)
                return true;
            if (_present.FrameType != _previous.FrameType)
                return true;
            return false;
        }

        /// <summary>
        /// Returns false if either header is null, so a missing audio header never forces a new
        /// file.
        /// </summary>
        private bool AudioCodecChanged(HeadFrameAudio _present, HeadFrameAudio _previous)
        {
            if (_present != null && _previous != null)
            {
                // Channel count is not compared, so a channel change alone keeps the same file.
                if (_present.FrameType != _previous.FrameType || _present.BitsPerSample != _previous.BitsPerSample || _present.SamplingFrequency != _previous.SamplingFrequency)
                    return true;
            }
            return false;
        }

        #region public

        public bool UseRemoteRecord
        {
            get { return useRemoteRecord; }
            set { useRemoteRecord = value; }
        }

        public Quasaren.Common.Interfaces.Devices.ICamera SelectCameraChanel
        {
            get { return selectCameraChanel; }
            // Selection changes are ignored while a worker thread exists or an export runs. The
            // same applies to the guarded setters below.
            set
            {
                if (thr != null)
                    return;

                if (!IsRuning)
                {
                    selectCameraChanel = value;
                }
            }
        }

        public Quasaren.Common.Interfaces.Devices.IVirtualCamera VirtualCamera
        {
            get
            {
                return virtualCamera;
            }
            // The previous virtual camera is released before it is replaced, including when the
            // new value is null.
            set
            {
                if (virtualCamera != null)
                    virtualCamera.Release();

                virtualCamera = value;
            }
        }

        public Day OneDay
        {
            get { return oneDay; }
            set
            {
                if (thr != null)
                    return;

                oneDay = value;
            }
        }

        public int SelectHour
        {
            get { return selectHour; }
            set
            {
                if (thr != null)
                    return;

                selectHour = value;
            }
        }

        public int SelectedMin
        {
            get
            {
                return selectedMin;
            }
            set
            {
                if (thr != null)
                    return;

                selectedMin = value;
            }
        }

        public int SelectedSec
        {
            get
            {
                return selectedSec;
            }
            set
            {
                if (thr != null)
                    return;

                selectedSec = value;
            }
        }

        public DateTime SelectedDay
        {
            get
            {
                return selectedDay;
            }
            set
            {
                if (thr != null)
                    return;

                selectedDay = value;
            }
        }

        public Sec[] Seconds
        {
            get
            {
                return seconds;
            }
            set
            {
                if (thr != null)
                    return;

                seconds = value;
            }
        }

        public string FolderPath
        {
            get { return folderPath; }
            set
            {
                // Unlike the guarded path settings, this setter always stores the value, and the
                // AVI loop reads folderPath at every rollover.
                folderPath = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set
            {
                // The AVI loop overwrites filePath with a generated path for each file it opens.
                if (thr != null)
                    return;

                filePath = value;
            }
        }

        public int MinuteCount
        {
            get { return minuteCount; }
            set
            {
                if (thr != null)
                    return;
                minuteCount = value;
            }
        }

        public Quasaren.Common.Base.Accounts.User CurrentUser { get; set; }

        public DateTime RecordFrom
        {
            get { return recordFrom; }
            set
            {
                if (thr != null)
                    return;

                recordFrom = value;
            }
        }

        public DateTime RecordTo
        {
            get { return recordTo; }
            set
            {
                if (thr != null)
                    return;

                recordTo = value;
            }
        }

        /// <summary>
        /// Reading or writing this property throws, as do the other members below that throw the
        /// same exception.
        /// </summary>
        public int SecoundCount
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public bool AddDataTime
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public bool AddCameraDescription
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// Setting true before an export makes every file's header declare an audio stream even
        /// when no audio frame arrives, built from whatever waveFormat holds.
        /// </summary>
        public bool AddAudioStream
        {
            get
            {
                return addAudioStream;
            }
            set
            {
                addAudioStream = value;
            }
        }

        public bool AddMotionDetected
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public bool Rotate180
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public Font CurrentFont
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public bool RunProcess
        {
            get
            {
                return runProcess;
            }
        }

        /// <summary>
        /// Returns the last progress value, which is 100 after a run that reaches the end of
        /// ExportProcess2.
        /// </summary>
        public double Procent
        {
            get
            {
                return procent;
            }
        }

        public DateTime VideoFrameTime
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public int VideoFrameNr
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public string OperationDescription
        {
            // Returns the virtual camera's error text, or an empty string when no camera is held.
            get
            {
                if (virtualCamera != null)
                    return virtualCamera.ErrorMessage;
                return "";
            }
        }

        #region Bitmp from exporter to GUI

        public IAviExport_GUI AviExport_GUI
        {
            get
            {
                return aviExport_GUI;
            }
            set
            {
                aviExport_GUI = value;
            }
        }

        public Bitmap ActualyBitmap
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion Bitmp from exporter to GUI

        #region export control

        /// <summary>
        /// Runs without a window, so no dialog is shown and a low-disk check fails at once.
        /// </summary>
        public bool StartExport()
        {
            return StartExport(IntPtr.Zero);
        }

        public bool StartExport(IntPtr handle)
        {
            // A zero handle turns off message boxes and the disk-space retry prompt.
            windowHandle = handle;

            // The export runs on the calling thread, so this call blocks until it finishes.
            if (ExportProcess2())
            {
                return true;
            }
            else
            {
                // Every failure is logged here as a broken export, including a user stop and a run
                // with no data.
                LogSystemObject.AddLogDevice
                (
                    LogType.EXPORT_ERROR, Priority.High,
                    DevTypes.RECORD, Confirm.HIGH, BaseQuasarenRoot.CurrentLogin, SelectCameraChanel.Device,
                    SelectCameraChanel,
                        StaticTexts.text_aviExportBroken
                        + VideoExportHelper.Details(ExportFrom, ExportTo, FolderPath, false)
                );

                return false;
            }
        }

        /// <summary>
        /// Sets both stop flags and always returns false. If the worker thread does not finish
        /// within 1 s, it is interrupted and forgotten.
        /// </summary>
        public bool StopExport()
        {
            // _breakExport stops the engine path and isBrake stops the AVI loop; both are read on
            // each pass.
            this._breakExport = true;
            this.Message = StaticTexts.text_ExportAbortedByUser;

            isBrake = true;

            if (thr != null)
            {
                if (!thr.Join(1000))
                {
                    // Interrupt takes effect only while the thread sleeps, waits or joins, as the
                    // AVI loop does between retries.
                    thr.Interrupt();
                    thr = null;
                }
            }

            return false;
        }

        /// <summary>
        /// Pausing is not supported; the call does nothing and returns false.
        /// </summary>
        public bool PauseExport()
        {
            return false;
        }

        #endregion export control

        #region control of export from record ///////////////////////

        /// <summary>
        /// Clamps the start into the camera's recorded range. The end is moved up to the start only
        /// when the start was already inside that range.
        /// </summary>
        private void CheckExportFrom()
        {
            if (selectCameraChanel != null)
            {
                // For example, with recordings from 08:00 to 18:00, a start of 07:00 becomes 08:00
                // and 19:00 becomes 18:00, leaving the end unchanged; a start of 10:00 with an end
                // of 09:00 moves the end to 10:00.
                if (exportFrom < selectCameraChanel.Record.RecordFrom)
                {
                    exportFrom = selectCameraChanel.Record.RecordFrom;
                }
                else if (exportFrom > selectCameraChanel.Record.RecordTo)
                {
                    exportFrom = selectCameraChanel.Record.RecordTo;
                }
                else if (exportFrom > exportTo)
                    exportTo = new DateTime(exportFrom.Ticks);
            }
        }

        DateTime exportFrom;

        public DateTime ExportFrom
        {
            get
            {
                return exportFrom;
            }
            set
            {
                if (thr != null)
                    return;

                exportFrom = value;
            }
        }

        /// <summary>
        /// Clamps the end to the last recording, and otherwise to no earlier than the start.
        /// </summary>
        private void CheckExportTo()
        {
            if (selectCameraChanel != null)
            {
                // For example, with recordings ending at 18:00, an end of 19:00 becomes 18:00, and
                // an end before the start is moved up to the start.
                if (exportTo > selectCameraChanel.Record.RecordTo)
                {
                    exportTo = selectCameraChanel.Record.RecordTo;
                }
                else if (exportTo < exportFrom)
                {
                    // new DateTime(ticks) copies the time but not its Kind, which becomes
                    // Unspecified.
                    exportTo = new DateTime(exportFrom.Ticks);
                }
                else
                {
                }
            }
        }

        public DateTime ExportTo
        {
            get
            {
                return exportTo;
            }
            set
            {
                if (thr != null)
                    return;

                exportTo = value;
            }
        }

        public bool IsRuning
        {
            get
            {
                // Running means only that a worker thread reference is held; ExportProcess2
                // running on the caller's thread does not count.
                if (thr != null)
                    return true;
                else
                    return false;
            }
        }

        public DateTime LeaveTime
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public DateTime TimeFromBegin
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public Bitmap GetImage()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetTotalVideoFrame()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int MaxBytesSize
        {
            get
            {
                return maxBytesSize;
            }

            set
            {
                // The setter stores any value, including ones below minBytesSize, which is not
                // consulted here.
                maxBytesSize = value;
            }
        }

        /// <summary>
        /// Both IInit members throw when called.
        /// </summary>
        public string OpenInit(ICmd cmd)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string CloseInit(ICmd cmd)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion control of export from record

        #endregion public
    }
}

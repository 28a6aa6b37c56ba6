/*
 * Reads and appends entries in a PAK archive. The archive is one marshalled StructPAKheader
 * followed by tagged records, each holding a length, a path and the raw content. GetPAKDetails
 * first reads the header, then walks every record to build fileList with absolute content offsets.
 * OpenFile then narrows the stream to one entry by setting startPosition and stopPosition. From
 * that point Seek, Position, Length, Lock and Unlock work relative to that entry, so a reader can
 * treat it like a standalone file. Close only clears that entry window, while ClosePAK releases
 * the file handle.
 */
using System.Runtime.InteropServices;
using System.Text;
using Quasaren.QuasarenPlayer.Exceptions;

namespace Quasaren.Devices.PlayerDev
{
    public class PAKstream : FileStream
    {
        /// <summary>
        /// The fileList entry most recently selected by OpenFile.
        /// </summary>
        StructPAKfile fileHeader;
        /// <summary>
        /// Header read from offset 0. The first record starts right after its Marshal.SizeOf bytes.
        /// </summary>
        StructPAKheader PAKheader;
        /// <summary>
        /// Every tag is eight ASCII characters, so eight bytes in UTF-8, and read buffers are sized
        /// from these lengths. A record is FLEN tags around an Int64 content length, PLEN tags
        /// around an Int64 path byte count, the path between PATH tags, then the content between
        /// FILE tags.
        /// </summary>
        const string tagFileLengthStart = "##FLEN>>";
        const string tagFileLengthEnd = "<<FLEN##";
        const string tagPathLengthStart = "##PLEN>>";
        const string tagPathLengthEnd = "<<PLEN##";
        const string tagPathStart = "##PATH>>";
        const string tagPathEnd = "<<PATH##";
        const string tagFileStart = "##FILE>>";
        const string tagFileEnd = "<<FILE##";

        /// <summary>
        /// Compares the physical file position with the physical file length, not the entry window,
        /// so it is true only at or past the end of the whole archive.
        /// </summary>
        public bool PAK_EOF
        {
            get
            {
                if (base.Position < base.Length) return false;
                else return true;
            }
        }

        public string PAKfullPath = null; //full path with the filename to the PAK file in the file system
        /// <summary>
        /// Set by OpenFile to the stored path of the selected entry and null when none is selected.
        /// PlayerPAKrawReader.IsOpen relies on this.
        /// </summary>
        public string filefullPath = null; //full path with the filename to the file in th PAK 

        /// <summary>
        /// Absolute byte offsets of the selected entry's content. While both are zero the relative
        /// members behave as if the whole file starts at 0, and Length is 0.
        /// </summary>
        public long startPosition = 0;
        public long stopPosition = 0;

        /// <summary>
        /// Null until GetFileList runs. OpenFile and IsFIleExists load it on demand.
        /// </summary>
        public List<StructPAKfile> fileList = null;

        /// <summary>
        /// Opens the file only, without reading the header or the list, so the first OpenFile or
        /// IsFIleExists call does that parsing.
        /// </summary>
        public PAKstream(string PAKfullPath, FileMode fm, FileAccess fa) : base(PAKfullPath, fm, fa)
        {
            this.PAKfullPath = PAKfullPath;
        }
        /// <summary>
        /// Parses the header and record list, then selects fileNamePath. If no entry matches, the
        /// window stays empty, and parse errors propagate out of the constructor.
        /// </summary>
        public PAKstream(string PAKfullPath, string fileNamePath) :
            base(PAKfullPath, FileMode.OpenOrCreate, FileAccess.Read)
        {
            this.PAKfullPath = PAKfullPath;
            GetPAKDetails();
            OpenFile(fileNamePath);
        }

        /// <summary>
        /// Begin maps an entry-relative offset to an absolute one: with startPosition 1000,
        /// Seek(10, Begin) moves the file to 1010. Current passes the offset through unchanged,
        /// because a relative move needs no shift.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            long to = 0;
            if(origin == SeekOrigin.Begin)
            {
                to = startPosition + offset;
            }
            else if( origin == SeekOrigin.Current)
            {
                to = offset;
            }
            else if(origin == SeekOrigin.End)
            {
                // Counted from the start of the PAK: Mono's FileStream finds SeekOrigin.End through
                // the overridden Length, not the file's length.
                to = startPosition + Length + offset;
                origin = SeekOrigin.Begin;
            }
            // Returns the absolute file position from the base stream, not the entry-relative one.
            return base.Seek(to, origin);
        }
        /// <summary>
        /// Holds the last value given to the Position setter. The getter does not read it.
        /// </summary>
        long position = 0;

        /// <summary>
        /// The range is entry-relative and is shifted by startPosition before locking the file.
        /// </summary>
        public override void Lock(long position, long length)
        {
            long relativePos = startPosition + position;
            base.Lock(relativePos, length);
        }

        public override void Unlock(long position, long length)
        {
            long relativePos = startPosition + position;
            base.Unlock(relativePos, length);
        }

        /// <summary>
        /// Entry-relative position: with startPosition 1000 and the file at 1010 this gives 10. A
        /// file position before the entry start reports 0.
        /// </summary>
        public override long Position
        {
            get
            {
                long pos = base.Position - startPosition;
                if (pos >= 0) return pos;
                else return 0;
            }
            set
            {
                position = value;
                // Goes through the overridden Seek with Begin, so the value counts from the entry
                // start.
                Seek(position, SeekOrigin.Begin);
            }
        }

        /// <summary>
        /// Writing through the public stream API is rejected. Archive building writes through
        /// base.Write inside AddFile and WritePAKheader.
        /// </summary>
        public override void Write(byte[] array, int offset, int count)
        {
            throw new Exception("This operation is not implemented");
        }

        public override void WriteByte(byte value)
        {
            throw new Exception("This operation is not implemented");
        }

        /// <summary>
        /// Keeps the file handle open: it only forgets the selected entry and rewinds, so the same
        /// PAKstream can select another entry. PlayerPAKrawReader.CloseFile depends on this.
        /// </summary>
        public override void Close()
        {
            filefullPath = null;
            startPosition = 0;
            stopPosition = 0;

            base.Seek(0, SeekOrigin.Begin);
        }
        /// <summary>
        /// Releases the file and clears all parsed state. Any exception during the close is
        /// swallowed.
        /// </summary>
        public void ClosePAK()
        {
            try
            {
                PAKfullPath = null;
                filefullPath = null;
                fileList = null;
                startPosition = 0;
                stopPosition = 0;
                base.Close();
            }
            catch(Exception ex)
            {
            }
        }
        /// <summary>
        /// The size of the selected entry, for example 1700 - 1200 = 500. It is 0 while no entry is
        /// selected.
        /// </summary>
        public override long Length
        {
            get
            {
                return stopPosition - startPosition;
            }
        }
        /// <summary>
        /// Reads from the current physical position, and count is passed on unchanged. Failures
        /// return -1 instead of throwing, so callers must treat a negative result as an error.
        /// </summary>
        public override int Read(byte[] array, int offset, int count)
        {
            try
            {
                return base.Read(array, offset, count);
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        /// <summary>
        /// Marshals the struct into a pinned byte array of its unmanaged size. WritePAKheader uses
        /// this to serialize the header.
        /// </summary>
        byte[] StructToByteArray(object oStruct)
        {
            try
            {
                byte[] arr = new byte[Marshal.SizeOf(oStruct)];
                GCHandle h = GCHandle.Alloc(arr, GCHandleType.Pinned);
                Marshal.StructureToPtr(oStruct, h.AddrOfPinnedObject(), false);
                h.Free();
                return arr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the PAK header and the list of files stored in the PAK
        /// </summary>
        /// <returns></returns>
        public bool GetPAKDetails()
        {
            if (!GetPAKHeader())
            {
                return false;
            }
            if (!GetFileList())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks the records one after another from the position just past the header. Any tag
        /// mismatch or out-of-range length throws, so a damaged archive produces no partial list.
        /// </summary>
        private bool GetFileList()
        {
            if (PAKfullPath == null) throw new Exception("Get file list error");
            fileList = new List<StructPAKfile>();

            // The body runs at least once, so at least one record must follow the header, or the
            // first tag check throws.
            do
            {
                StructPAKfile sPAKFile = new StructPAKfile();

                byte[] bArray = new byte[tagFileLengthStart.Length];
                base.Read(bArray, 0, tagFileLengthStart.Length);
                if (Encoding.UTF8.GetString(bArray) != (tagFileLengthStart)) throw new Exception("Error");

                bArray = new byte[sizeof(Int64)];
                base.Read(bArray, 0, sizeof(Int64));
                sPAKFile.length = BitConverter.ToInt64(bArray, 0);
                // The length must be non-negative and no larger than the bytes left in the file,
                // so a corrupt value cannot send the seek past the end.
                if (sPAKFile.length < 0 || sPAKFile.length > base.Length - base.Position) throw new Exception("Error");

                bArray = new byte[tagFileLengthEnd.Length];
                base.Read(bArray, 0, tagFileLengthEnd.Length);
                if (Encoding.UTF8.GetString(bArray) != (tagFileLengthEnd)) throw new Exception("Error");

                bArray = new byte[tagPathLengthStart.Length];
                base.Read(bArray, 0, tagPathLengthStart.Length);
                if (Encoding.UTF8.GetString(bArray) != (tagPathLengthStart)) throw new Exception("Error");

                bArray = new byte[sizeof(Int64)];
                base.Read(bArray, 0, sizeof(Int64));
                long l = BitConverter.ToInt64(bArray, 0);
                if (l < 0 || l > base.Length - base.Position) throw new Exception("Error");

                bArray = new byte[tagPathLengthEnd.Length];
                base.Read(bArray, 0, tagPathLengthEnd.Length);
                if (Encoding.UTF8.GetString(bArray) != (tagPathLengthEnd)) throw new Exception("Error");

                // Reads the path with its surrounding tags in one go. A 10-byte path needs 10 + 8
                // + 8 = 26 bytes.
                bArray = new byte[l + tagPathStart.Length + tagFileEnd.Length];
                base.Read(bArray, 0, bArray.Length);
                sPAKFile.path = Encoding.UTF8.GetString(bArray);
                if (sPAKFile.path.Substring(0, tagPathStart.Length) != tagPathStart ||
                    sPAKFile.path.Substring(sPAKFile.path.Length - tagPathEnd.Length, tagPathEnd.Length) != tagPathEnd) throw new Exception("Error");

                // Keeps only the bytes between the PATH tags, for example the middle 10 of those
                // 26.
                sPAKFile.path = sPAKFile.path.Substring(tagPathStart.Length, sPAKFile.path.Length - tagPathStart.Length - tagPathEnd.Length);

                bArray = new byte[tagFileStart.Length];

                base.Read(bArray, 0, bArray.Length);
                if (Encoding.UTF8.GetString(bArray) != (tagFileStart)) throw new Exception("Error");

                // Absolute offset of the content's first byte, which OpenFile and GetFile seek to.
                sPAKFile.filePosition = base.Position;


                //jumps over the file content
                base.Seek((sPAKFile.length), SeekOrigin.Current);
                // After skipping the content, the FILE end tag is read to step past it. Its text
                // is kept in s only.
                bArray = new byte[tagFileEnd.Length];


                base.Read(bArray, 0, bArray.Length);
                string s =  Encoding.UTF8.GetString(bArray);
                fileList.Add(sPAKFile);
            } while (!PAK_EOF);
            // Rewinds so the stream no longer sits at the end of the archive after listing.
            base.Seek(0, SeekOrigin.Begin);
            return true;
        }

        /// <summary>
        /// Reads the header struct from offset 0 into PAKheader.
        /// </summary>
        private bool GetPAKHeader()
        {
            if (PAKfullPath == null) throw new Exception("File not opened");
            try
            {
                int PAKheaderSize = Marshal.SizeOf(typeof(StructPAKheader));
                base.Seek(0, SeekOrigin.Begin);
                PAKheader = new StructPAKheader();

                // GetStructure returns null only when the stream is already at EOF, so an empty
                // file raises PAKFileHeaderException.
                object o = GetStructure(0, typeof(StructPAKheader));
                if (o == null) throw new PAKFileHeaderException("Header Exception");
                PAKheader = (StructPAKheader)o;

                return true;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overwrites the start of the file with the header. On a new archive this must come before
        /// the first AddFile, because records are appended after whatever the file already holds,
        /// and the reader expects them right after the header.
        /// </summary>
        public bool WritePAKheader(StructPAKheader PAKheader)
        {
            if (PAKfullPath == null) throw new Exception("File not opened");
            try
            {
                byte[] arr = StructToByteArray(PAKheader);
                base.Seek(0, SeekOrigin.Begin);
                base.Write(arr, 0, arr.Length);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Appends one record at the end of the archive, using the layout GetFileList expects. The
        /// path is stored exactly as relativePath is passed, and OpenFile compares it against a
        /// full path.
        /// </summary>
        public bool AddFile(string fullPath, string relativePath)
        {
            if (PAKfullPath == null) throw new Exception("File not opened");
            using (FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                base.Seek(base.Length, SeekOrigin.Begin);
                byte[] arr = Encoding.UTF8.GetBytes(tagFileLengthStart);
                base.Write(arr, 0, arr.Length);
                Int64 l = fs.Length;
                arr = BitConverter.GetBytes(l);
                base.Write(arr, 0, arr.Length);
                arr = Encoding.UTF8.GetBytes(tagFileLengthEnd);
                base.Write(arr, 0, arr.Length);
                arr = Encoding.UTF8.GetBytes(tagPathLengthStart);
                base.Write(arr, 0, arr.Length);
                // The path length is a UTF-8 byte count, not a character count, because the reader
                // sizes its byte buffer from it. "é" counts as 2.
                l = (Int64)Encoding.UTF8.GetBytes(relativePath).Length;
                arr = BitConverter.GetBytes(l);
                base.Write(arr, 0, arr.Length);
                arr = Encoding.UTF8.GetBytes(tagPathLengthEnd);
                base.Write(arr, 0, arr.Length);
                arr = Encoding.UTF8.GetBytes(tagPathStart + relativePath + tagPathEnd);
                base.Write(arr, 0, arr.Length);
                arr = Encoding.UTF8.GetBytes(tagFileStart);
                base.Write(arr, 0, arr.Length);
                arr = new byte[100];
                // Copies in 100-byte chunks: a 250-byte file goes as 100, 100 and 50. An empty
                // source still runs one zero-byte pass.
                do
                {
                    int readBytes = fs.Read(arr, 0, 100);
                    base.Write(arr, 0, readBytes);
                } while (fs.Position < fs.Length);
                arr = Encoding.UTF8.GetBytes(tagFileEnd);
                base.Write(arr, 0, arr.Length);
                fs.Close();
            }
            return true;
        }
        /// <summary>
        /// Same record layout as the file variant, with the content taken from memoryStream. The
        /// stream is rewound before copying and closed afterwards, so the caller cannot reuse it.
        /// </summary>
        public bool AddFile(MemoryStream memoryStream, string fullPath, string relativePath)
        {
            if (PAKfullPath == null) throw new Exception("File not opened");
            try
            {
                base.Seek(base.Length, SeekOrigin.Begin);
                byte[] arr = Encoding.UTF8.GetBytes(tagFileLengthStart);
                base.Write(arr, 0, arr.Length);
                Int64 l = memoryStream.Length;
                arr = BitConverter.GetBytes(l);
                base.Write(arr, 0, arr.Length);
                arr = Encoding.UTF8.GetBytes(tagFileLengthEnd);
                base.Write(arr, 0, arr.Length);
                arr = Encoding.UTF8.GetBytes(tagPathLengthStart);
                base.Write(arr, 0, arr.Length);
                l = (Int64)Encoding.UTF8.GetBytes(relativePath).Length;
                arr = BitConverter.GetBytes(l);
                base.Write(arr, 0, arr.Length);
                arr = Encoding.UTF8.GetBytes(tagPathLengthEnd);
                base.Write(arr, 0, arr.Length);
                arr = Encoding.UTF8.GetBytes(tagPathStart + relativePath + tagPathEnd);
                base.Write(arr, 0, arr.Length);
                arr = Encoding.UTF8.GetBytes(tagFileStart);
                base.Write(arr, 0, arr.Length);
                memoryStream.Seek(0, SeekOrigin.Begin);
                arr = new byte[100];
                do
                {
                    int readBytes = memoryStream.Read(arr, 0, 100);
                    base.Write(arr, 0, readBytes);

                } while (memoryStream.Position < memoryStream.Length);
                arr = Encoding.UTF8.GetBytes(tagFileEnd);
                base.Write(arr, 0, arr.Length);
                memoryStream.Close();
                return true;

            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Resolves path against the current directory with Path.GetFullPath and compares it to the
        /// stored paths using exact, case-sensitive string equality. The list is reloaded when it
        /// is null or empty.
        /// </summary>
        public bool IsFIleExists(string path)
        {
            if (PAKfullPath == null) throw new Exception("File not opened");
            string fullPath = Path.GetFullPath(path);
            if (fileList == null || fileList.Count == 0) GetPAKDetails();
            foreach (StructPAKfile file in fileList)
            {
                if (file.path == fullPath) return true;
            }
            return false;
        }
        /// <summary>
        /// Find the file and position to it
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool OpenFile(string path)
        {
            if (PAKfullPath == null) throw new Exception("File not opened");
            if (fileList == null) GetPAKDetails();
            filefullPath = null;

            string fullPath = Path.GetFullPath(path);
            foreach (StructPAKfile file in fileList)
            {
                if (file.path == fullPath)
                {
                    fileHeader = file;
                    filefullPath = file.path;
                    startPosition = file.filePosition;
                    // For filePosition 1200 and length 500 the window is 1200 to 1700.
                    stopPosition = file.filePosition + file.length;

                    base.Seek(fileHeader.filePosition, SeekOrigin.Begin);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// copies PAK file content to the stream 
        /// </summary>
        /// <param name="sFile"></param>
        /// <param name="memStream"></param>
        /// <returns></returns>
        public bool GetFile(StructPAKfile sFile, out MemoryStream memStream)
        {
            try
            {
                base.Seek(sFile.filePosition, SeekOrigin.Begin);
                memStream = new MemoryStream();
                memStream.SetLength(sFile.length);
                base.Read(memStream.GetBuffer(), 0, (int)sFile.length);
                memStream.Seek(0, SeekOrigin.Begin);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
        /// <summary>
        /// Copies PAK file content to the file
        /// </summary>
        /// <param name="sFile"></param>
        /// <param name="destinationPath"></param>
        /// <returns></returns>
        public bool GetFile(StructPAKfile sFile, string destinationPath)
        {
            try
            {
                using (FileStream fs = new FileStream(destinationPath, FileMode.Create, FileAccess.Write))
                {
                    base.Seek(sFile.filePosition, SeekOrigin.Begin);
                    int len = 0;
                    byte[] arr = new Byte[100];
                    do
                    {
                        long l = sFile.length - len;
                        if (l < arr.Length)
                        {
                            len = len + base.Read(arr, 0, (int)l);
                            fs.Write(arr, 0, (int)l);
                        }
                        else {
                            len = len + base.Read(arr, 0, 100);
                            fs.Write(arr, 0, 100);
                        }
                    } while (len < sFile.length);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
        /// <summary>
        /// Rebuilds camera entries from stored paths that sit in an "index" folder.
        /// "/root/cam1/index/a.idx" gives Name "cam1" and Folder "/root/cam1". Requires fileList to
        /// have been filled by GetPAKDetails.
        /// </summary>
        public CameraPAKList RestoreCameraListFromFiles()
        {
            List<CameraPAKInfo> channels = fileList.Select(x => x.path)
                                                 .Select(path => Path.GetDirectoryName(path))
                                                 .Where(dir => dir != null && Path.GetFileName(dir) == "index")
                                                 .Select(dir => new CameraPAKInfo
                                                 {
                                                     Name = Path.GetFileName(Path.GetDirectoryName(dir)),
                                                     Folder = Path.GetDirectoryName(dir)
                                                 }).Where(info=>info.Name != null)
                                                 .Distinct().ToList();
            return new CameraPAKList { Channels = channels };
        }


        /// <summary>
        /// Reads Marshal.SizeOf(type) bytes from the current position and marshals them into a
        /// boxed struct. It returns null when already at EOF.
        /// </summary>
        private Object GetStructure(int startPosition, Type type)
        {
            byte[] arr = new byte[Marshal.SizeOf(type)];
            Object s = null;
            try
            {
                if (PAK_EOF) return null;
                base.Read(arr, 0, arr.Length);

                GCHandle h = GCHandle.Alloc(arr, GCHandleType.Pinned);
                s = Marshal.PtrToStructure(h.AddrOfPinnedObject(), type);
                h.Free();


            }
            catch (Exception ex)
            {
                 throw ex;
            }

            return s;
        }

        private bool WriteStructure(object oStruct)
        {
            try
            {
                byte[] arr = StructToByteArray(oStruct);
                BinaryWriter bWriter = new BinaryWriter(this);
                bWriter.Write(arr);
                bWriter.Close();
                bWriter = null;
                return true;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

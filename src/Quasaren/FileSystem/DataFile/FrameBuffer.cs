/*
 * Holds one file's worth of data frames in memory together with the HeadFile describing them. It
 * converts them to and from the on-disk layout: the file header, then every frame header, then
 * every frame's data in the same order. AddFrame keeps the header's frame count and time range in
 * step with the list and raises FrameAdded, plus overflow once the estimated size passes 4 MiB.
 * ReadFromFile goes through ReadHeadersFromFile to learn each frame's data length and then reads
 * the data block sequentially. Size, Clear and AddFrame take the public locker object; the
 * remaining members do not.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;

namespace Quasaren.FileSystem.DataFile
{
    public delegate void FrameBufferEventHandler(FrameBuffer sender);

    public class FrameBuffer
    {
        /// <summary>
        /// 4 * 1024 * 1024 = 4,194,304 bytes, compared against the Size estimate rather than any
        /// written file length.
        /// </summary>
        const long CAPACITY_IN_BYTES = (1024 * 1024) * 4;
        private HeadFile fileHead;

        /// <summary>
        /// Raised after a successful AddFrame whenever Size exceeds CAPACITY_IN_BYTES, so it fires
        /// again on every further add until frames are removed.
        /// </summary>
        public event FrameBufferEventHandler overflow;
        /// <summary>
        /// Raised while locker is held, so a handler must not wait on another thread that needs the
        /// lock.
        /// </summary>
        public event FrameBufferEventHandler FrameAdded;
        public object locker = new object();

        public FrameBuffer()
        {
            Init();
        }
        public FrameBuffer(string devName, DeviceType devTypeId, int channelNb)
        {
            Init();
            this.fileHead.DeviceName = devName;
            this.fileHead.DeviceType = devTypeId;
            this.fileHead.Channel = channelNb;
        }

        private void Init()
        {
            this.buff = new List<DataFrame>();
            this.fileHead = new HeadFile();
        }

        private List<DataFrame> buff;

        public List<DataFrame> DataBuffer
        {
            get { return buff; }
        }
        public int Count
        {
            get
            {
                return this.buff.Count;
            }
        }

        /// <summary>
        /// Estimate of the written size: each frame's data length plus 32 bytes, the same stride
        /// HeadersFromBinary uses per frame header. Example: two frames of 100 and 50 bytes give
        /// 214.
        /// </summary>
        public int Size
        {
            get
            {
                int size = 0;
                lock (locker)
                {
                    foreach (var item in buff)
                    {
                        size += item.data.Length;
                        size += 32;
                    }
                }
                return size;
            }
        }

        public HeadFile FileHead
        {
            get { return fileHead; }
            set
            {
                this.fileHead = value;
            }
        }

        /// <summary>
        /// Sum of each frame header's HeaderConstSize; WriteToFile adds it to the file header
        /// length to place the data offset.
        /// </summary>
        public int SizeOfHeaders
        {
            get
            {
                int size = 0;
               
                foreach (var item in this.DataBuffer)
                {
                    size += item.head.HeaderConstSize;
                }
                return size;
               
            }
        }

        public string DeviceName
        {
            get
            {
                return fileHead.DeviceName;
            }
            set
            {
                fileHead.DeviceName = value;
            }
        }

        /// <summary>
        /// Write-only; stamps the name into the header of every frame held right now, and frames
        /// added later keep their own value.
        /// </summary>
        public string FileName
        {
            set
            {
                foreach (var item in buff)
                {
                    item.head.FileName = value;
                }
            }
        }

        /// <summary>
        /// Tracks whether a frame has been added since construction or the last Clear, not the
        /// current Count.
        /// </summary>
        private bool bEmpty = true;
        public bool IsEmpty
        {
            get { return bEmpty; }
        }

        public DeviceType DeviceType
        {
            get { return fileHead.DeviceType; }
        }

        public int DeviceChannel
        {
            get { return fileHead.Channel; }
            set
            {
                fileHead.Channel = value;
            }
        }

        public string ChannelDescription
        {
            get
            {
                return "ch" + DeviceChannel.ToString();
            }
        }

        public void Clear()
        {
            lock (locker)
            {
                this.buff.Clear();
                this.bEmpty = true;
            }
        }

        /// <summary>
        /// Removes by index without taking locker and without changing the header's frame count or
        /// time range.
        /// </summary>
        public void RemoveFrame(int frame)
        {
            this.buff.RemoveAt(frame);
        }

        public bool AddFrame(HeadFrame hf, byte[] buff)
        {
            return this.AddFrame(new DataFrame(hf, buff));
        }

        /// <summary>
        /// DataLength is overwritten with the real payload length, so the header matches the data
        /// written later. The first frame sets TimeBegin and each later one moves TimeEnd, so with
        /// a single frame TimeEnd keeps its old value. FrameCount is stored as ushort, so counts
        /// above 65535 wrap. The method returns false if any step throws, for example when df.data
        /// is null, and the overflow check is then skipped.
        /// </summary>
        public bool AddFrame(DataFrame df)
        {
            try
            {
                df.head.DataLength = df.data.Length;
                lock (locker)
                {
                    buff.Add(df);
                    FileHead.FrameCount = (ushort)Count;
                    if (Count > 1)
                        FileHead.TimeEnd = df.head.TimeStamp;
                    else
                        FileHead.TimeBegin = df.head.TimeStamp;
                    
                    if (FrameAdded != null)
                        FrameAdded(this);
                }   
            }
            catch
            {
                return false;
            }

            // Size takes locker itself, so this check runs after the lock above is released.
            if (overflow != null && Size > CAPACITY_IN_BYTES)
                overflow(this);

            bEmpty = false;
            return true;
        }

        /// <summary>
        /// Parses frame headers at 32-byte steps from offset until hFrame.FromBinary returns false.
        /// One HeadFrame is refilled on each pass, so every stored entry is a Clone.
        /// </summary>
        public static List<HeadFrame> HeadersFromBinary(byte[] buff, int offset, int length)
        {
            HeadFrame hFrame = new HeadFrame();

            List<HeadFrame> result = new List<HeadFrame>();
            for (int i = offset; hFrame.FromBinary(buff, i); i += 32)
            {
                result.Add(hFrame.Clone());
            }

            return result;
        }

        /// <summary>
        /// Recomputes the header range from the first and last frame. An empty buffer makes the
        /// index throw, and the method returns false with neither time changed.
        /// </summary>
        public bool UpdateTimeRange()
        {
            try
            {
                this.FileHead.TimeBegin = this.DataBuffer[0].head.TimeStamp;
                this.FileHead.TimeEnd = this.DataBuffer[this.DataBuffer.Count - 1].head.TimeStamp;
            }
            catch {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Joins the absolute form of path with filename and writes there.
        /// </summary>
        public static bool WriteToFile(FrameBuffer buffToSave, string path, string filename)
        {
            return WriteToFile(buffToSave, System.IO.Path.Combine(System.IO.Path.GetFullPath(path), filename));
        }

        /// <summary>
        /// FileMode.Create replaces an existing file. Frame headers go out in list order and the
        /// data blocks follow in the same order, which is what ReadFromFile relies on when it reads
        /// each DataLength in sequence. Any exception is swallowed and false returned, possibly
        /// after part of the file was written.
        /// </summary>
        public static bool WriteToFile(FrameBuffer buffToSave, string path)
        {
            bool bResult = false;
            FileStream stream = new FileStream(path, FileMode.Create,
                FileAccess.ReadWrite, FileShare.None, buffToSave.Count, false);
            BinaryWriter bw = new BinaryWriter(stream);

            try
            {
                // The data starts after the file header and all frame headers.
                buffToSave.FileHead.Offset = buffToSave.FileHead.Length + buffToSave.SizeOfHeaders;
                // ToBinary runs after Offset is set because the offset bytes and the checksum
                // covering them are produced from the current fields.
                bw.Write(buffToSave.FileHead.ToBinary());

                int offset = 0;
                foreach (DataFrame df in buffToSave.DataBuffer)
                {
                    offset += df.head.DataLength;
                    bw.Write(df.head.ToBinary());
                }

                foreach (DataFrame df in buffToSave.DataBuffer)
                {
                    bw.Write(df.data);
                }

                bResult = true;
            }
            catch
            {

            }
            finally
            {
                if (bw != null)
                    bw.Close();
                if (stream != null)
                    stream.Close();
            }

            return bResult;
        }

        /// <summary>
        /// Read frame buffer from file
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static FrameBuffer ReadFromFile(string filename)
        {
            FrameBuffer result = new FrameBuffer();
            
            // Returns null when the file is missing, has the wrong type tag or version, fails its
            // checksum, or its frame headers cannot be read. Otherwise the header decoded from the
            // file replaces the default one.
            Headers fileHeaders = ReadHeadersFromFile(filename);

            if (fileHeaders == null)
                return null;

            result.FileHead = fileHeaders.HeadFile;

            FileStream stream = new FileStream(filename, FileMode.Open,
                FileAccess.Read, FileShare.Read);

            try
            {
                // fileHeaders.Length is the file header plus all frame headers, the position of
                // the first data byte. Data is then read frame by frame using each header's
                // DataLength. An error part way through is swallowed and the frames read so far
                // are returned.
                stream.Seek(fileHeaders.Length, SeekOrigin.Begin);
                result.FileName = filename;
                byte[] dataFrameBuff = null;
                foreach (var hFrame in fileHeaders.HeadFrameList)
                {
                    dataFrameBuff = new byte[hFrame.DataLength];
                    stream.Read(dataFrameBuff, 0, dataFrameBuff.Length);
                    result.DataBuffer.Add(new DataFrame(hFrame, dataFrameBuff));
                    result.bEmpty = false;
                }
            }
            catch
            {

            }
            finally
            {
                stream.Close();
            }

            return result;
        }

        /// <summary>
        /// read headers from file (with version control )
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static Headers ReadHeadersFromFile(string filename)
        {
            // The file header is validated by HeadFile.FromFile first. The frame-header block is
            // then taken as the bytes between the end of the file header and HeadFile.Offset, and
            // any read or parse error returns null.
            Headers result = new Headers();
            result.HeadFile = HeadFile.FromFile(filename);

            if (result.HeadFile == null)
                return null;

            FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);

            try
            {
                stream.Seek(result.HeadFile.Length, SeekOrigin.Begin);

                // Example: Length 46 and Offset 110 give a 64-byte block, which is two headers at
                // the 32-byte stride.
                byte[] headFrameBuff = new byte[result.HeadFile.Offset - result.HeadFile.Length];
                stream.Read(headFrameBuff, 0, headFrameBuff.Length);


                result.HeadFrameList = HeadersFromBinary(headFrameBuff, 0, headFrameBuff.Length);
            }
            catch
            {
                result = null;
            }
            finally
            {
                stream.Close();
            }

            return result;
        }

    }
}

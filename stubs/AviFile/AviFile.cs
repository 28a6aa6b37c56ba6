// Stands in for the AviFile library (AviFile.AviManager, VideoStream, AudioStream), the wrapper of Windows'
// Video for Windows API (avifil32) that the legacy AviExport writes its films with; the library isn't
// in the tree. Only the members the export calls are declared. It writes a real AVI file: the video
// stream as Motion JPEG (the codec that Video for Windows' compression dialog would let the user pick is
// not there), the audio stream taken from a PCM wave file, and the idx1 index.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace AviFile
{
    /// <summary>An AVI file being written; the file is put together on Close.</summary>
    public class AviManager
    {
        private readonly string fileName;
        private VideoStream video;
        private AudioStream audio;

        /// <param name="fileName">The AVI file, created (open false) or replaced.</param>
        public AviManager(string fileName, bool open)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// Adds the video stream; firstFrame is its first frame and sets the picture size. The window
        /// is the owner of the compression dialog, which isn't shown here.
        /// </summary>
        public VideoStream AddVideoStream(bool isCompressed, double frameRate, Bitmap firstFrame, IntPtr windowHandle)
        {
            video = new VideoStream(fileName + ".video", frameRate, firstFrame);
            return video;
        }

        /// <summary>Adds the PCM audio of a wave file, starting at the given video frame.</summary>
        public AudioStream AddAudioStream(string waveFileName, int startAtFrameIndex)
        {
            audio = AudioStream.FromWaveFile(waveFileName, startAtFrameIndex);
            return audio;
        }

        /// <summary>Writes the AVI file: headers, the streams' chunks and the index.</summary>
        public void Close()
        {
            if (video == null)
                return;
            video.CloseTemp();
            try
            {
                using (var output = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                using (var w = new BinaryWriter(output))
                    Write(w);
            }
            finally
            {
                video.DeleteTemp();
                video = null;
            }
        }

        private void Write(BinaryWriter w)
        {
            int streams = audio != null ? 2 : 1;
            long riff = BeginList(w, "RIFF", "AVI ");

            long hdrl = BeginList(w, "LIST", "hdrl");
            Chunk(w, "avih", b =>
            {
                b.Write((int)Math.Round(1000000.0 / video.FrameRate));
                b.Write(video.MaxFrameSize * (int)Math.Ceiling(video.FrameRate) + (audio?.BytesPerSecond ?? 0));
                b.Write(0);
                b.Write(0x10); // AVIF_HASINDEX
                b.Write(video.CountFrames);
                b.Write(0);
                b.Write(streams);
                b.Write(video.MaxFrameSize);
                b.Write(video.Width);
                b.Write(video.Height);
                b.Write(new byte[16]);
            });
            long strl = BeginList(w, "LIST", "strl");
            Chunk(w, "strh", b =>
            {
                b.Write(Encoding.ASCII.GetBytes("vids"));
                b.Write(Encoding.ASCII.GetBytes("MJPG"));
                b.Write(0);
                b.Write(0);
                b.Write(0);
                b.Write(1000);
                b.Write((int)Math.Round(video.FrameRate * 1000));
                b.Write(0);
                b.Write(video.CountFrames);
                b.Write(video.MaxFrameSize);
                b.Write(-1);
                b.Write(0);
                b.Write((short)0);
                b.Write((short)0);
                b.Write((short)video.Width);
                b.Write((short)video.Height);
            });
            Chunk(w, "strf", b =>
            {
                b.Write(40);
                b.Write(video.Width);
                b.Write(video.Height);
                b.Write((short)1);
                b.Write((short)24);
                b.Write(Encoding.ASCII.GetBytes("MJPG"));
                b.Write(video.Width * video.Height * 3);
                b.Write(0);
                b.Write(0);
                b.Write(0);
                b.Write(0);
            });
            EndList(w, strl);
            if (audio != null)
            {
                strl = BeginList(w, "LIST", "strl");
                Chunk(w, "strh", b =>
                {
                    b.Write(Encoding.ASCII.GetBytes("auds"));
                    b.Write(0);
                    b.Write(0);
                    b.Write(0);
                    b.Write(0);
                    b.Write((int)audio.BlockAlign);
                    b.Write(audio.BytesPerSecond);
                    b.Write((int)Math.Round(audio.StartAtFrameIndex * audio.BytesPerSecond / video.FrameRate / audio.BlockAlign));
                    b.Write(audio.Data.Length / audio.BlockAlign);
                    b.Write(audio.Data.Length);
                    b.Write(-1);
                    b.Write((int)audio.BlockAlign);
                    b.Write(0L);
                });
                Chunk(w, "strf", b => b.Write(audio.Format));
                EndList(w, strl);
            }
            EndList(w, hdrl);

            var index = new List<(string id, int offset, int size)>();
            long movi = BeginList(w, "LIST", "movi");
            long moviData = movi + 8;
            foreach (byte[] frame in video.ReadFrames())
            {
                index.Add(("00dc", (int)(w.BaseStream.Position - moviData), frame.Length));
                Chunk(w, "00dc", b => b.Write(frame));
            }
            if (audio != null)
            {
                index.Add(("01wb", (int)(w.BaseStream.Position - moviData), audio.Data.Length));
                Chunk(w, "01wb", b => b.Write(audio.Data));
            }
            EndList(w, movi);

            Chunk(w, "idx1", b =>
            {
                foreach (var entry in index)
                {
                    b.Write(Encoding.ASCII.GetBytes(entry.id));
                    b.Write(0x10); // AVIIF_KEYFRAME
                    b.Write(entry.offset);
                    b.Write(entry.size);
                }
            });
            EndList(w, riff);
        }

        private static long BeginList(BinaryWriter w, string id, string type)
        {
            long start = w.BaseStream.Position;
            w.Write(Encoding.ASCII.GetBytes(id));
            w.Write(0);
            w.Write(Encoding.ASCII.GetBytes(type));
            return start;
        }

        private static void EndList(BinaryWriter w, long start)
        {
            long end = w.BaseStream.Position;
            w.BaseStream.Position = start + 4;
            w.Write((int)(end - start - 8));
            w.BaseStream.Position = end;
        }

        private static void Chunk(BinaryWriter w, string id, Action<BinaryWriter> body)
        {
            long start = w.BaseStream.Position;
            w.Write(Encoding.ASCII.GetBytes(id));
            w.Write(0);
            body(w);
            long end = w.BaseStream.Position;
            w.BaseStream.Position = start + 4;
            w.Write((int)(end - start - 8));
            w.BaseStream.Position = end;
            if ((end - start) % 2 != 0)
                w.Write((byte)0);
        }
    }

    /// <summary>The video stream: each frame JPEG-compressed, kept in a side file until the AVI is written.</summary>
    public class VideoStream
    {
        private readonly string tempFile;
        private FileStream temp;

        internal VideoStream(string tempFile, double frameRate, Bitmap firstFrame)
        {
            this.tempFile = tempFile;
            FrameRate = frameRate;
            Width = firstFrame.Width;
            Height = firstFrame.Height;
            temp = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite);
            AddFrame(firstFrame);
        }

        internal double FrameRate { get; }
        internal int Width { get; }
        internal int Height { get; }
        internal int MaxFrameSize { get; private set; }

        /// <summary>The number of frames written.</summary>
        public int CountFrames { get; private set; }

        /// <summary>Adds a frame of the stream's size; false when it can't be written.</summary>
        public bool AddFrame(Bitmap frame)
        {
            if (temp == null || frame == null || frame.Width != Width || frame.Height != Height)
                return false;
            byte[] jpeg;
            using (var ms = new MemoryStream())
            {
                frame.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            temp.Write(BitConverter.GetBytes(jpeg.Length), 0, 4);
            temp.Write(jpeg, 0, jpeg.Length);
            MaxFrameSize = Math.Max(MaxFrameSize, jpeg.Length);
            CountFrames++;
            return true;
        }

        internal void CloseTemp()
        {
            temp?.Flush();
        }

        internal IEnumerable<byte[]> ReadFrames()
        {
            temp.Position = 0;
            var length = new byte[4];
            while (temp.Read(length, 0, 4) == 4)
            {
                var frame = new byte[BitConverter.ToInt32(length, 0)];
                temp.Read(frame, 0, frame.Length);
                yield return frame;
            }
        }

        internal void DeleteTemp()
        {
            temp?.Close();
            temp = null;
            File.Delete(tempFile);
        }
    }

    /// <summary>The audio stream: the format and samples of a PCM wave file.</summary>
    public class AudioStream
    {
        internal byte[] Format { get; private set; }
        internal byte[] Data { get; private set; }
        internal int StartAtFrameIndex { get; private set; }
        internal short BlockAlign => BitConverter.ToInt16(Format, 12);
        internal int BytesPerSecond => BitConverter.ToInt32(Format, 8);

        internal static AudioStream FromWaveFile(string waveFileName, int startAtFrameIndex)
        {
            var audio = new AudioStream { StartAtFrameIndex = startAtFrameIndex };
            using (var r = new BinaryReader(File.OpenRead(waveFileName)))
            {
                if (Encoding.ASCII.GetString(r.ReadBytes(4)) != "RIFF")
                    throw new InvalidDataException("Not a wave file: " + waveFileName);
                r.ReadInt32();
                if (Encoding.ASCII.GetString(r.ReadBytes(4)) != "WAVE")
                    throw new InvalidDataException("Not a wave file: " + waveFileName);
                while (r.BaseStream.Position + 8 <= r.BaseStream.Length && (audio.Format == null || audio.Data == null))
                {
                    string id = Encoding.ASCII.GetString(r.ReadBytes(4));
                    int size = r.ReadInt32();
                    if (id == "fmt ")
                        audio.Format = r.ReadBytes(size);
                    else if (id == "data")
                        audio.Data = r.ReadBytes((int)Math.Min(size, r.BaseStream.Length - r.BaseStream.Position));
                    else
                        r.BaseStream.Position += size;
                    if (size % 2 != 0 && r.BaseStream.Position < r.BaseStream.Length)
                        r.BaseStream.Position++;
                }
            }
            if (audio.Format == null || audio.Data == null)
                throw new InvalidDataException("No format or data in " + waveFileName);
            return audio;
        }
    }
}

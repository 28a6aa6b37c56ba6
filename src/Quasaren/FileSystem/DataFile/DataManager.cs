/*
 * Walks recorded frames across a sequence of files listed in a RecStream, keeping at most three
 * files in memory: the current one and, when they exist, its neighbours on either side. Assigning
 * InputDataInfo loads the first file. Next and Prev then step the inherited pos through
 * buffCurrent and slide the window by one file at either end, reading only the newly exposed
 * neighbour from disk. SetTimePosition jumps to the file covering a time and then to the first
 * frame at or after it. fileID, pos and the three buffers are shared state that the navigation
 * methods update together.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Static;

namespace Quasaren.FileSystem.DataFile
{
    /// <summary>
    /// pos indexes buffCurrent.DataBuffer and fileID indexes stream.Files. The buffers hold files
    /// fileID-1, fileID and fileID+1, and null stands for a neighbour past either end of the list.
    /// </summary>
    public class DataManager : Manager<DataFrame>
    {
        protected FrameBuffer buffPrev;
        protected FrameBuffer buffCurrent;
        protected FrameBuffer buffNext;
        protected RecStream stream;
        protected int fileID;
        protected bool bDirectionNext;
        /// <summary>
        /// Prefixed to each file's Filepath by plain string concatenation before GetFullPath, so it
        /// needs a trailing separator unless each Filepath starts with one. When it is empty, paths
        /// resolve against the process's current directory.
        /// </summary>
        protected string sourceFolder = "";

        /// <summary>
        /// buffCurrent starts as an empty FrameBuffer, so Current returns null rather than failing
        /// before any stream is assigned.
        /// </summary>
        public DataManager()
        {
            this.buffCurrent = new FrameBuffer();
        }

        public DataManager(string sourceFolder)
        {
            this.sourceFolder = sourceFolder;
            this.buffCurrent = new FrameBuffer();
        }

        protected string SourceFolder { get => sourceFolder; set => sourceFolder = value; }
        public RecStream InputDataInfo
        {
            get => stream;
            // Setting the stream always restarts at the first file. With an empty file list,
            // LoadFileNb returns false and the previously loaded buffers stay in place.
            set
            {
                stream = value;
                fileID = 0;
                LoadFileNb(fileID);
            }
        }

        public DeviceType Device
        {
            get
            {
                return buffCurrent.FileHead.DeviceType;
            }
        }

        /// <summary>
        /// Moves the cursor without any bounds check or file change. A result past the end makes
        /// Current return null, and a negative one makes Current report an error.
        /// </summary>
        public void AddToPos(int diff)
        {
            this.pos += diff;
        }

        public int Position
        {
            get { return pos; }
            set
            {
                this.pos = value;
            }
        }

        public FrameBuffer CurrentBuffer
        {
            get { return buffCurrent; }
            set
            {
                this.buffCurrent = value;
            }
        }

        /// <summary>
        /// The predicate accepts a file if its range contains time or if
        /// CMN.CompareToMinute(file.TimeBegin, time) holds. The first file in list order that meets
        /// either test is chosen.
        /// </summary>
        public void SetTimePosition(DateTime time)
        {
            int fileNumb;
            fileNumb = stream.Files.FindIndex((file) =>
            {
                if (file.TimeBegin <= time && file.TimeEnd >= time)
                    return true;
                if (CMN.CompareToMinute(file.TimeBegin, time))
                    return true;
                return false;
            });
            // A file is reloaded only when it differs from the current one. With no matching file
            // (-1), the loaded window is kept and the search below runs on it.
            if(fileNumb != fileID && fileNumb >= 0)
            {
                LoadFileNb(fileNumb);
            }
            // The frame is looked up in the current buffer first, then the previous, then the
            // next. A hit in a neighbour slides the window toward it before pos is overwritten
            // with the found index. If no buffer has a frame at or after time, pos stays where it
            // was.
            int rightPos = -1;
            rightPos = CheckTimeInBuff(buffCurrent, time);
            if (rightPos < 0)
            {
                rightPos = CheckTimeInBuff(buffPrev, time);
                if (rightPos >= 0)
                {
                    MoveBuffB();
                }
            }
            if (rightPos < 0)
            {
                rightPos = CheckTimeInBuff(buffNext, time);
                if (rightPos >= 0)
                {
                    MoveBuffF();
                }
            }
            if (rightPos >= 0)
            {
                pos = rightPos;
            }
        }


        /// <summary>
        /// Returns the index of the first frame whose TimeStamp is at or after time, or -1 for a
        /// null buffer or when every frame is earlier. Example: stamps 10:00:00, 10:00:05, 10:00:10
        /// and time 10:00:03 give 1. The result is the nearest following frame only if the frames
        /// are in time order.
        /// </summary>
        protected int CheckTimeInBuff(FrameBuffer buff, DateTime time)
        {
            int rightPosition = -1;
            if (buff != null)
            {
                rightPosition = buff.DataBuffer.FindIndex(df =>
                {
                    if (df.head.TimeStamp >= time)
                        return true;
                    return false;

                });
            }
            return rightPosition;
        }

        /// <summary>
        /// Slides the window one file forward. The old current becomes buffPrev without rereading,
        /// pos goes to the first frame, and only the new next file is read. buffNext must be
        /// non-null before the call, otherwise buffCurrent becomes null.
        /// </summary>
        protected void MoveBuffF()
        {
            buffPrev = buffCurrent;
            buffCurrent = buffNext;
            pos = 0;
            fileID++;


            // At the last file no next file is read, so buffNext is cleared.
            if (fileID < stream.Files.Count - 1)
            {
                // Example with three files: moving from file 0 to 1 reads file 2 here, while
                // moving on to file 2 fails the test above.
                buffNext = FrameBuffer.ReadFromFile(System.IO.Path.GetFullPath(sourceFolder + stream.Files[fileID + 1].Filepath));
            }
            else
            {
                buffNext = null;
            }
        }

        /// <summary>
        /// Mirror of MoveBuffF. The old current becomes buffNext, pos lands on the last frame of
        /// the previous file so stepping backward continues without a gap, and only the file before
        /// it is read. buffPrev must be non-null, since its Count is read.
        /// </summary>
        protected void MoveBuffB()
        {
            buffNext = buffCurrent;
            buffCurrent = buffPrev;
            pos = buffCurrent.Count - 1;
            fileID--;

            if (fileID > 0)
            {
                buffPrev = FrameBuffer.ReadFromFile(System.IO.Path.GetFullPath(sourceFolder + stream.Files[fileID - 1].Filepath));
            }
            else
            {
                buffPrev = null;
            }

        }

        /// <summary>
        /// Reads file i and both neighbours from disk and puts pos at its first frame. It returns
        /// false without touching any state when i is past the end. Only the upper bound is tested,
        /// so callers pass i &gt;= 0. A file that fails to parse leaves the matching buffer null.
        /// </summary>
        public bool LoadFileNb(int i)
        {
            if (i < stream.Files.Count)
            {
                pos = 0;
                fileID = i;
                buffCurrent = FrameBuffer.ReadFromFile(System.IO.Path.GetFullPath(sourceFolder + stream.Files[fileID].Filepath));

                if (i > 0)
                {
                    buffPrev = FrameBuffer.ReadFromFile(System.IO.Path.GetFullPath(sourceFolder + stream.Files[fileID - 1].Filepath));
                }
                else
                {
                    buffPrev = null;
                }
                if (i < stream.Files.Count - 1)
                {
                    buffNext = FrameBuffer.ReadFromFile(System.IO.Path.GetFullPath(sourceFolder + stream.Files[fileID + 1].Filepath));
                }
                else
                {
                    buffNext = null;
                }

                return true;
            }
            return false;
        }



        /// <summary>
        /// Returns the next frame and advances pos. At the end of the last file it returns null and
        /// leaves pos on the final frame. Any exception is swallowed and yields null.
        /// </summary>
        public override DataFrame Next()
        {
            DataFrame result = null;

            bDirectionNext = true;

            try
            {
                // The index is raised before reading; from the last frame the window moves to the
                // next file when there is one.
                if (pos < buffCurrent.Count - 1)
                {
                    result = buffCurrent.DataBuffer[++pos];
                    return result;
                }
                if (pos >= buffCurrent.Count - 1 && buffNext != null)
                {
                    // After the move pos is 0, so the first frame of the new file is returned. An
                    // empty new file makes the index throw, which gives null with the window
                    // already moved.
                    MoveBuffF();
                    result = buffCurrent.DataBuffer[pos];
                }
            }
            catch
            {
            }

            return result;
        }


        /// <summary>
        /// Steps back one frame, crossing into the previous file's last frame when pos is 0, and
        /// returns null at the start of the first file. Exceptions, such as from an empty previous
        /// file, are swallowed and yield null.
        /// </summary>
        public override DataFrame Prev()
        {
            DataFrame result = null;
            bDirectionNext = false;

            try
            {
                if (pos > 0)
                {
                    result = buffCurrent.DataBuffer[--pos];
                    return result;
                }

                if (buffPrev == null)
                    return result;
                MoveBuffB();
                result = buffCurrent.DataBuffer[pos];
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Returns the frame at pos without moving it, or null when no buffer is loaded or pos is
        /// at or past the end. A negative pos throws inside the try, and the error text is shown
        /// through Messager before null is returned.
        /// </summary>
        public override DataFrame Current()
        {
            DataFrame result = null;

            try
            {
                if (buffCurrent != null && pos < buffCurrent.DataBuffer.Count)
                {
                    result = buffCurrent.DataBuffer[pos];
                }
            }
            catch (Exception ex)
            {

                Messager.MsgShow(ex.Message + ex.StackTrace, MessageType.Error);
            }

            return result;
        }

        /// <summary>
        /// Returns null for every time; positioning by time is done through SetTimePosition.
        /// </summary>
        public override DataFrame Find(DateTime dt)
        {
            return null;
        }
    }
}

using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Vss.DataStream;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.Vss.AcOnly
{
    /// <summary>
    /// <c>DataItemProcessingExtras</c> stores methods for processing data items from buffer from frame to file
    /// </summary>
    /// <see cref="BufferedData"/>
    public class DataItemProcessingExtras
    {
        /// <summary>
        /// Finds the last full frame stored in the buffer.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <returns></returns>
        public static IDataItem FindKeyFrame(DataItemBuffer buffer)
        {
            return buffer.GetLastFullFrame(0);
        }

        /// <summary>
        /// Gets the video frames for time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <param name="buffer">The buffer.</param>
        /// <returns></returns>
        public static List<DataFrame> GetVideoFramesForTime(DateTime time, DataItemBuffer buffer)
        {
            // The cast requires every video item to be a DataFrame, otherwise Cast throws.
            List<IDataItem> list = buffer.ToListVideoOnly();
            return GetVideoFramesForTime(time, list.Cast<DataFrame>().ToList());
        }

        /// <summary>
        /// Returns the frames from the last key frame at or before time, or null when none exists,
        /// so a decoder can start from a full frame.
        /// </summary>
        public static List<DataFrame> GetVideoFramesForTime(DateTime time, List<DataFrame> list)
        {
            var frames = list.Where(x => x.DataTimeStamp <= time).ToList();

            int index = frames.FindLastIndex(x => x.IsFullFrame);
            if (index > -1) // return video frames from last key frame
                return frames.GetRange(index, frames.Count - index); 
            else
                return null;
        }

        /// <summary>
        /// Gets the updated key frame.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <returns></returns>
        public static List<DataFrame> GetUpdatedKeyFrame(DataItemBuffer buffer)
        {
            // Collects video frames backwards from the newest until a full frame, newest first;
            // without a full frame within the buffer an empty list is returned.
            DataFrame df = null;
            var list = new List<DataFrame>();

            int i = buffer.LastAddFrame;
            int next = 0;
            for (int k = buffer.BufforSize; k > 0; k--)
            {
                df = buffer.GetFrame(i, ref next, false) as DataFrame;
                if (df == null)
                    break;

                if (df.IsVideoFrame)
                    list.Add(df);

                if (df.IsFullFrame)
                    return list;

                i--;
            }//for

            return new List<DataFrame>();
        }
    }
}

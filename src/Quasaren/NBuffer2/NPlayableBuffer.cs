using System;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Vss.DataStream;

namespace Quasaren.NBuffer2
{
	/// <summary>
	/// Frame buffer of a playback camera. Besides the ring of DataItemBuffer it keeps the last frame
	/// added, the last key video frame and the last frame handed on, and it queues the control frames
	/// that tell the viewer to blank (no video) or to drop (flush) the picture it holds.
	/// </summary>
	public class NPlayableBuffer : DataItemBuffer
	{
		/// <summary>
		/// Last key video frame added; the camera sets it and seeks from it on a change of direction.
		/// </summary>
		public DataFrame lastKeyVideoFrame;

		/// <summary>
		/// Set after a jump: the next frame added is preceded by a frame that flushes the viewer's video.
		/// </summary>
		public bool flushReq;

		private IDataItem lastAddItem;
		private DataFrame lastSharedItem;

		public NPlayableBuffer(int size) : base(size)
		{
		}

		/// <summary>
		/// The item added last (the base class gives its number).
		/// </summary>
		public new IDataItem LastAddFrame
		{
			get { lock (this) { return lastAddItem; } }
		}

		public DataFrame LastSharedItem
		{
			get { return lastSharedItem; }
			set { lastSharedItem = value; }
		}

		/// <summary>
		/// DateTime.MinValue while no frame has been handed on.
		/// </summary>
		public DateTime LastSharedItemStamp
		{
			get
			{
				DataFrame item = lastSharedItem;
				return item != null ? item.DataTimeStamp : DateTime.MinValue;
			}
		}

		public override void AddFrame(IDataItem fram)
		{
			lock (this)
			{
				if (flushReq)
				{
					flushReq = false;
					base.AddFrame(CreateControlFrame(FrameType.Control_ClearVideoBuffer, fram.DataTimeStamp));
				}
				base.AddFrame(fram);
				lastAddItem = fram;
			}
		}

		/// <summary>
		/// Queues a frame telling the viewer that there is no video at the given time.
		/// </summary>
		public void AddFrameNoVideo(DateTime time)
		{
			AddFrame(CreateControlFrame(FrameType.Control_SetNoVideo, time));
		}

		/// <summary>
		/// Queues a frame telling the viewer to drop the video it holds, at the given time.
		/// </summary>
		public void AddFrameFlushVideo(DateTime time)
		{
			flushReq = false;
			AddFrame(CreateControlFrame(FrameType.Control_ClearVideoBuffer, time));
		}

		private static DataFrame CreateControlFrame(FrameType type, DateTime time)
		{
			HeadFrame head = new HeadFrame();
			head.StreamType = StreamType.Control;
			head.FrameType = type;
			return DataFrame.CreateEmptyDataFrame(head, time);
		}
	}
}

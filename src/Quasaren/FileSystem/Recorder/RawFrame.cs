/*
 * Pairs one frame header read from a recorder file with its decoded item and the byte offset it
 * was read from.
 */
using System.Xml.Serialization;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces.NBuffer;

namespace Quasaren.FileSystem.Recorder
{
	public class RawFrame
	{
		Header header = null;
		IDataItem data = null;
		bool bisFullVideo = false;
		/// <summary>
		/// A value of -1 marks a frame not read from a file; RawReader sets this to the offset
		/// where the header starts.
		/// </summary>
		long positionInFile = -1;

		public long PositionInFile
		{
			get { return positionInFile; }
			set { positionInFile = value; }
		}

		public Header Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}

		public IDataItem Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}

		public bool IsFullVideo
		{
			get
			{
				return bisFullVideo;
			}
			// Assigned by the reader from the decoded DataFrame's IsFullFrame.
			internal set
			{
				bisFullVideo = value;
			}
		}

		public RawFrame()
		{

		}
	}
}

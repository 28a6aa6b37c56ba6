/*
 * Holds two independent playback flags, whether playback mode is on and whether it is paused, both
 * false on construction.
 */
using System;

namespace Quasaren.Video
{
	[Serializable]
	public class PlayBack
	{
		#region Data Members
		private bool isPlayBack = false;
		public bool IsPlayBack
		{
			get { return isPlayBack; }
			set { isPlayBack = value; }
		}

		private bool isPause = false;
		public bool IsPause
		{
			get { return isPause; }
			set { isPause = value; }
		}
		#endregion

		public PlayBack()
		{
		}
	}
}

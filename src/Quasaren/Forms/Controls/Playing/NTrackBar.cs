using System.Windows.Forms;

namespace Quasaren.Forms.Controls.Playing
{
	/// <summary>
	/// Track bar of SpeedControl: the chosen playback speed is the bar's position.
	/// </summary>
	public class NTrackBar : TrackBar
	{
		/// <summary>
		/// Playback speed, the position of the bar.
		/// </summary>
		public int Speed
		{
			get { return Value; }
			set { Value = value; }
		}
	}
}

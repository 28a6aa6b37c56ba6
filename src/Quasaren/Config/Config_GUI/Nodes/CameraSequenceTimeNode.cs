using Quasaren.Config.Config_GUI.Controls;
using Quasaren.Forms.FenvaZa.Settings;
using Quasaren.Common;
using static Quasaren.Common.Root;
namespace Quasaren.Config.Config_GUI.Nodes
{
	/// <summary>
	/// Class CameraSequenceTimeNode.
	/// Implements the <see cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	/// </summary>
	/// <seealso cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	public class CameraSequenceTimeNode : BaseNode
	{
		/// <summary>
		/// The text camera sequence time
		/// </summary>
		private string text_cameraSequenceTime = "Sequence time settings";

		/// <summary>
		/// The camera sequence
		/// </summary>
		private CameraSequence camSequence = new CameraSequence();

		/// <summary>
		/// Gets or sets the cam sequence.
		/// </summary>
		/// <value>The cam sequence.</value>
		public CameraSequence CamSequence
		{
			get { return camSequence; }
			set { camSequence = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CameraSequenceTimeNode"/> class.
		/// </summary>
		public CameraSequenceTimeNode()
		{
			// Translation repeats here, after this class's fields are initialized, so the sequence
			// text is translated before it is shown.
			Globalizator.Globalizator.TranslateStrings(this);
			SetTexts();
		}

		/// <summary>
		/// Sets the texts.
		/// </summary>
		protected override void SetTexts()
		{
			this.Text = text_cameraSequenceTime;
		}
	}
}

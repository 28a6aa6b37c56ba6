namespace Quasaren.Forms
{
	/// <summary>
	/// The video windows a group of streams can be opened in. The values are the windows'
	/// WindowId (FormVideoPtzPrimary is 1).
	/// </summary>
	public enum VideoWindow
	{
		A1_Video_Form = 1,
		A2_Video_Form = 2,
		A3_Video_Form = 3,
		A4_Video_Form = 4,
		A5_Video_Form = 5,
		A6_Video_Form = 6
	}
}

/*
 * Serializable enum of three image file formats: Bmp, Jpeg and Png.
 */
using System;

namespace Quasaren.Forms.Controls.Screenshot
{
	[Serializable]
	public enum EFileFormat
	{
		Bmp,
		Jpeg,
		Png,
	}
}

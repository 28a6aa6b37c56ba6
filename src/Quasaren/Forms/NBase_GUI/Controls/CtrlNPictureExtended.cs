using System.Drawing;

// ReSharper disable once CheckNamespace
namespace Quasaren.Forms.NBase_GUI.Controls;

/******************************************************
 * CtrlNPictureExtended
 *
 * CtrlNPicture whose images and caption colours are set through the ...Set properties
 * (as the designer code writes them); setting one repaints at once.
 ******************************************************/

public class CtrlNPictureExtended : CtrlNPicture
{
	public Image? ImageDisabledSet
	{
		get { return ImageDisabled; }
		set { ImageDisabled = value; Invalidate(); }
	}

	public Image? ImageEnabledSet
	{
		get { return ImageEnabled; }
		set { ImageEnabled = value; Invalidate(); }
	}

	public Image? ImageOverSet
	{
		get { return ImageOver; }
		set { ImageOver = value; Invalidate(); }
	}

	public Image? ImageSelectedSet
	{
		get { return ImageSelected; }
		set { ImageSelected = value; Invalidate(); }
	}

	public Color TextColorDisabledSet
	{
		get { return TextColorDisabled; }
		set { TextColorDisabled = value; Invalidate(); }
	}

	public Color TextColorEnabledSet
	{
		get { return TextColorEnabled; }
		set { TextColorEnabled = value; Invalidate(); }
	}

	public Color TextColorOverSet
	{
		get { return TextColorOver; }
		set { TextColorOver = value; Invalidate(); }
	}

	public Color TextColorSelectedSet
	{
		get { return TextColorSelected; }
		set { TextColorSelected = value; Invalidate(); }
	}
}

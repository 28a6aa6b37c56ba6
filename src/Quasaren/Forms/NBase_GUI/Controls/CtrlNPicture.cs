using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace Quasaren.Forms.NBase_GUI.Controls;

/******************************************************
 * CtrlNPicture
 *
 * Image button: a face image and a caption colour for each state (disabled, normal, hover,
 * pressed), painted over a palette gradient. Clicks raise Click; every change of Status
 * raises StateChanged.
 ******************************************************/

[DefaultEvent("Click")]
public class CtrlNPicture : PictureBox
{
	private ToolTip toolTip1;
	private System.ComponentModel.IContainer components = null;

	public CtrlNPicture()
	{
		InitializeComponent();

		BackColor = CalsavexPalette.BasePalette.DimGray;

		SetStyle(ControlStyles.SupportsTransparentBackColor |
				 ControlStyles.UserPaint |
				 ControlStyles.AllPaintingInWmPaint |
				 ControlStyles.DoubleBuffer, true);
	}

	private string toolTipString = "";
	public string ToolTipString
	{
		get
		{
			return toolTipString;
		}
		set
		{
			toolTipString = value;
			toolTip1.SetToolTip(this, toolTipString);
		}
	}


	// -----------------------------------------------------
	// Custom event
	// -----------------------------------------------------
	private object eventStateChanged = new();

	public delegate void CtrlNPictureEventHandler(object sender, CtrlNPictureEventArgs e);
	public class CtrlNPictureEventArgs : EventArgs
	{
		public CtrlNPictureEventArgs(ctrlState state)
		{
			State = state;
		}

		public ctrlState State { get; private set; }
	}

	public event CtrlNPictureEventHandler StateChanged
	{
		add
		{
			lock (eventStateChanged)
			{ Events.AddHandler(eventStateChanged, value); }
		}
		remove
		{
			lock (eventStateChanged)
			{ Events.RemoveHandler(eventStateChanged, value); }
		}
	}
	protected virtual void OnStateChanged(CtrlNPictureEventArgs e)
	{
		var stateChangedEventHandler = Events[eventStateChanged] as CtrlNPictureEventHandler;
		stateChangedEventHandler?.Invoke(this, e);
	}
	// -----------------------------------------------------


	private ctrlState status = ctrlState.enabled;
	public ctrlState Status
	{
		get
		{
			return status;
		}
		set
		{
			// Only a real change is reported; the look is refreshed at once either way.
			bool changed = status != value;
			status = value;
			if (changed)
				OnStateChanged(new CtrlNPictureEventArgs(status));
			Refresh();
		}
	}


	private string text = "";
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	public override string Text
	{
		get
		{
			return text;
		}
		set
		{
			text = value;
			Refresh();
		}
	}

	private bool hideText = false;
	public bool HideText
	{
		get
		{
			return hideText;
		}
		set
		{
			hideText = value;
			Invalidate();
		}
	}

	private Color textColorDisabled = CalsavexPalette.BasePalette.TextColorDisabled;
	private Color textColorEnabled = CalsavexPalette.BasePalette.TextColorEnabled;
	private Color textColorOver = CalsavexPalette.BasePalette.TextColorOver;
	private Color textColorSelected = CalsavexPalette.BasePalette.TextColorSelected;

	private Image? imageDisabled = Properties.Resources.blank_disabled;
	private Image? imageEnabled = Properties.Resources.blank_enabled;
	private Image? imageOver = Properties.Resources.blank_over;
	private Image? imageSelected = Properties.Resources.blank_selected;

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);

		Color textColor = Color.Black;
		switch (status)
		{
			case ctrlState.disabled:
				using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, Math.Max(Height, 1)), CalsavexPalette.BasePalette.extra38, CalsavexPalette.BasePalette.extra39))
					e.Graphics.FillRectangle(brush, 0, 0, Width, Height);
				if (imageDisabled != null) e.Graphics.DrawImage(imageDisabled, 0, 0, Width, Height);
				textColor = TextColorDisabled;
				break;
			case ctrlState.enabled:
				using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, Math.Max(Height, 1)), CalsavexPalette.BasePalette.extra36, CalsavexPalette.BasePalette.extra37))
					e.Graphics.FillRectangle(brush, 0, 0, Width, Height);
				if (imageEnabled != null) e.Graphics.DrawImage(imageEnabled, 0, 0, Width, Height);
				textColor = TextColorEnabled;
				break;
			case ctrlState.over:
				using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, Math.Max(Height, 1)), CalsavexPalette.BasePalette.extra34, CalsavexPalette.BasePalette.extra35))
					e.Graphics.FillRectangle(brush, 0, 0, Width, Height);
				if (imageOver != null) e.Graphics.DrawImage(imageOver, 0, 0, Width, Height);
				textColor = TextColorOver;
				break;
			case ctrlState.selected:
				using (var brush = new SolidBrush(CalsavexPalette.BasePalette.extra33))
					e.Graphics.FillRectangle(brush, 0, 0, Width, Height);
				if (imageSelected != null) e.Graphics.DrawImage(imageSelected, 0, 0, Width, Height);
				textColor = TextColorSelected;
				break;
		}

		// Text, centred
		if (Text != "" && !HideText)
		{
			SizeF sz = e.Graphics.MeasureString(text, Font);
			float yText = Height / 2f - sz.Height / 2f;
			float xText = Width / 2f - sz.Width / 2f;

			using (Brush textBrush = new SolidBrush(textColor))
				e.Graphics.DrawString(Text, Font, textBrush, xText, yText, StringFormat.GenericDefault);
		}
	}

	/// <summary>
	/// Setting a colour or image does not repaint; the change shows at the next paint.
	/// </summary>
	public Color TextColorDisabled
	{
		get { return textColorDisabled; }
		set { textColorDisabled = value; }
	}

	public Color TextColorEnabled
	{
		get { return textColorEnabled; }
		set { textColorEnabled = value; }
	}

	public Color TextColorOver
	{
		get { return textColorOver; }
		set { textColorOver = value; }
	}

	public Color TextColorSelected
	{
		get { return textColorSelected; }
		set { textColorSelected = value; }
	}

	public Image? ImageDisabled
	{
		get { return imageDisabled; }
		set { imageDisabled = value; }
	}

	public Image? ImageEnabled
	{
		get { return imageEnabled; }
		set { imageEnabled = value; }
	}

	public Image? ImageOver
	{
		get { return imageOver; }
		set { imageOver = value; }
	}

	public Image? ImageSelected
	{
		get { return imageSelected; }
		set { imageSelected = value; }
	}

	/// <summary>
	/// A disabled control keeps its look on hover.
	/// </summary>
	private void CtrlNPicture_MouseEnter(object sender, EventArgs e)
	{
		if (Enabled)
		{
			Status = ctrlState.over;
		}
	}

	private void CtrlNPicture_MouseLeave(object sender, EventArgs e)
	{
		Status = Enabled ? ctrlState.enabled : ctrlState.disabled;
	}

	private void CtrlNPicture_MouseDown(object sender, MouseEventArgs e)
	{
		if (Enabled)
		{
			Status = ctrlState.selected;
		}
	}

	/// <summary>
	/// Releasing the button shows the hover look while the pointer is still over the control.
	/// </summary>
	private void CtrlNPicture_MouseUp(object sender, MouseEventArgs e)
	{
		if (!Enabled)
			Status = ctrlState.disabled;
		else if (ClientRectangle.Contains(e.Location))
			Status = ctrlState.over;
		else
			Status = ctrlState.enabled;
	}

	private void CtrlNPicture_EnabledChanged(object sender, EventArgs e)
	{
		Status = Enabled ? ctrlState.enabled : ctrlState.disabled;
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Enumerations
	/// <summary>
	/// Look of the button. The designer code of the windows names the four states in several
	/// ways; each name below stands for one of them.
	/// </summary>
	public enum ctrlState
	{
		disabled = 0,
		enabled = 1,
		over = 3,
		selected = 4,

		Disabled = disabled,
		Disable = disabled,
		Delabled = disabled,
		Inactive = disabled,
		ctrlState_disabled = disabled,

		Normal = enabled,
		normal = enabled,
		NORM = enabled,
		ctrlNormal = enabled,
		ctrlState_normal = enabled,
		STATE_NORMAL = enabled,
		NORMAL_AMBER = enabled,
		Enabled = enabled,
		Enable = enabled,
		enable = enabled,
		Enable1 = enabled,
		On = enabled,
		Up = enabled,
		UP = enabled,
		Idle = enabled,
		active = enabled,
		lit = enabled,
		NotFocused = enabled,
		mouseLeaveState = enabled,
		MouseCheck = enabled,

		Hover = over,
		Pressed = selected,
	}
	#endregion

	#region Component Designer generated code
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.SuspendLayout();
		// 
		// toolTip1
		// 
		this.toolTip1.ShowAlways = true;
		// 
		// CtrlNPicture
		// 
		this.Name = "CtrlNPicture";
		this.Size = new System.Drawing.Size(137, 43);
		this.MouseLeave += new System.EventHandler(this.CtrlNPicture_MouseLeave);
		this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CtrlNPicture_MouseDown);
		this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CtrlNPicture_MouseUp);
		this.EnabledChanged += new System.EventHandler(this.CtrlNPicture_EnabledChanged);
		this.MouseEnter += new System.EventHandler(this.CtrlNPicture_MouseEnter);
		this.ResumeLayout(false);
	}
	#endregion
}

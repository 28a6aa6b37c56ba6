/*
 * A self-painting WinForms toggle. A click flips StatusOnOff between on and off, raises
 * StateChanged and repaints. Mouse enter, leave, down and up, plus EnabledChanged, set Status to
 * over, enabled, disabled or selected. OnPaint combines Status and StatusOnOff to pick a
 * background fill, an optional image stretched over the whole control, and a text brush, then
 * centers Text unless HideText is set. InitializeComponent creates toolTip1 and wires the mouse
 * handlers, so the constructor runs it first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace Quasaren.Forms.NBase_GUI.Controls;

/******************************************************
 * CtrlNSwitch
 * 
 * 2012-07-04 New class based on CtrlNPicture
 ******************************************************/

[DefaultEvent("StateChanged")]
public class CtrlNSwitch : UserControl
{
	private ToolTip toolTip1;
	private System.ComponentModel.IContainer components = null;

	public CtrlNSwitch()
	{
		InitializeComponent();

		BackColor = CalsavexPalette.BasePalette.DimGray;

		// UserPaint with AllPaintingInWmPaint makes OnPaint draw everything, background erase
		// included. DoubleBuffer draws off-screen first so the fills and text do not flicker.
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
			// Registers the string with toolTip1 for this control. toolTip1 exists only after
			// InitializeComponent has run.
			toolTip1.SetToolTip(this, toolTipString);
		}
	}


	// -----------------------------------------------------
	// Custom event
	// -----------------------------------------------------
	private object eventStateChanged = new();

	public delegate void CtrlNSwitchEventHandler(object sender, CtrlNSwitchEventArgs e);
	/// <summary>
	/// Carries the switch state at the moment of the change. State has a private setter, so it
	/// cannot change after construction.
	/// </summary>
	public class CtrlNSwitchEventArgs : EventArgs
	{
		private switchState state;

		public CtrlNSwitchEventArgs(switchState state)
		{
			this.State = state;
		}

		public switchState State
		{
			get
			{
				return state;
			}
			private set
			{
				state = value;
			}
		}
	}

	/// <summary>
	/// Handlers are stored in the inherited Events list under the eventStateChanged key object. The
	/// same object is locked so that concurrent add and remove calls are serialized.
	/// </summary>
	public event CtrlNSwitchEventHandler StateChanged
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
	protected virtual void OnStateChanged(CtrlNSwitchEventArgs e)
	{
		// Events holds the combined delegate, or null when nobody subscribed, in which case the
		// null-conditional Invoke does nothing.
		var stateChangedEventHandler = Events[eventStateChanged] as CtrlNSwitchEventHandler;
		stateChangedEventHandler?.Invoke(this, e);
	}
	// -----------------------------------------------------


	private switchState statusOnOff = switchState.off;
	public switchState StatusOnOff
	{
		get
		{
			return statusOnOff;
		}
		set
		{
			// Only a real change notifies. Assigning on while already on raises nothing and does
			// not repaint. The field is written before the event, so handlers reading StatusOnOff
			// see the new value.
			if (statusOnOff != value)
			{
				statusOnOff = value;
				OnStateChanged(new CtrlNSwitchEventArgs(statusOnOff));
				Invalidate();
			}
		}
	}

	private ctrlState status = ctrlState.enabled;
	public ctrlState Status
	{
		get
		{
			return status;
		}
		set
		{
			status = value;
			// Refresh repaints synchronously on every assignment, even an unchanged one.
			// StatusOnOff and HideText only Invalidate.
			Refresh();
		}
	}


	private string text = "";
	/// <summary>
	/// Text has its own backing field and does not set base.Text. OnPaint measures and draws this
	/// field.
	/// </summary>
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

	private Color textColorDisabled = Color.DarkGray;
	private Color textColorEnabled = Color.FromArgb(238, 127, 0);
	private Color textColorOver = Color.FromArgb(238, 127, 0);
	private Color textColorSelected = Color.FromArgb(238, 127, 0);
	private Color textColorSelectedOver = Color.Black;

	private Image? imageDisabled = Properties.Resources.blank_disabled;
	private Image? imageEnabled = Properties.Resources.blank_enabled;
	private Image? imageOver = Properties.Resources.blank_over;
	private Image? imageSelected = Properties.Resources.blank_selected;

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);

		// Default or incase if statement fails
		Brush textBrush = new SolidBrush(Color.Black);
		// Example: with Status over and StatusOnOff off, the paint uses an extra34-to-extra35
		// gradient, imageOver and TextColorOver. With Status selected, the on look is drawn
		// whatever StatusOnOff is, but only when imageSelected is not null. Otherwise no fill is
		// painted and the black default brush remains.
		switch (status)
		{
			case ctrlState.disabled:
				// The gradient runs vertically, from the top edge at (0,0) to the bottom edge at
				// (0,Height).
				e.Graphics.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, Height), CalsavexPalette.BasePalette.extra38, CalsavexPalette.BasePalette.extra39), 0, 0, Width, Height);

				if (imageDisabled != null) e.Graphics.DrawImage(imageDisabled, 0, 0, Width, Height);
				textBrush = new SolidBrush(TextColorDisabled);
				break;
			case ctrlState.enabled:
				if (statusOnOff == switchState.on)
				{
					e.Graphics.FillRectangle(new SolidBrush(CalsavexPalette.BasePalette.extra33), 0, 0, Width, Height);
					if (imageSelected != null) e.Graphics.DrawImage(imageSelected, 0, 0, Width, Height);
					textBrush = new SolidBrush(TextColorSelected);
				}
				else if (statusOnOff == switchState.off)
				{
					e.Graphics.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, Height), CalsavexPalette.BasePalette.extra36, CalsavexPalette.BasePalette.extra37), 0, 0, Width, Height);
					if (imageEnabled != null) e.Graphics.DrawImage(imageEnabled, 0, 0, Width, Height);
					textBrush = new SolidBrush(TextColorEnabled);
				}
				break;
			case ctrlState.over:
				if (statusOnOff == switchState.on)
				{
					e.Graphics.FillRectangle(new SolidBrush(CalsavexPalette.BasePalette.extra33), 0, 0, Width, Height);
					if (imageSelected != null) e.Graphics.DrawImage(imageSelected, 0, 0, Width, Height);
					// In the over-and-on case the text is fixed black rather than taken from a
					// color property.
					textBrush = new SolidBrush(Color.Black);
				}
				else if (statusOnOff == switchState.off)
				{
					e.Graphics.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, Height), CalsavexPalette.BasePalette.extra34, CalsavexPalette.BasePalette.extra35), 0, 0, Width, Height);
					if (imageOver != null)e.Graphics.DrawImage(imageOver, 0, 0, Width, Height);
					textBrush = new SolidBrush(TextColorOver);
				}
				break;
			case ctrlState.selected:
				if (imageSelected != null)
				{
					e.Graphics.FillRectangle(new SolidBrush(CalsavexPalette.BasePalette.extra33), 0, 0, Width, Height);
					if (imageSelected != null) e.Graphics.DrawImage(imageSelected, 0, 0, Width, Height);
					textBrush = new SolidBrush(TextColorSelected);
				}
				break;
		}
		 
		// Text
		if (Text != "" && !HideText)
		{
			System.Drawing.StringFormat format = new System.Drawing.StringFormat();
			format = System.Drawing.StringFormat.GenericDefault;

			// Centering example: on a 137x43 control with text measuring 50x15, xText is
			// 68.5-25=43.5 and yText is 21.5-7.5=14.
			System.Drawing.SizeF sz = e.Graphics.MeasureString(text, Font);

			float yText = Height / 2f - sz.Height / 2f;
			float xText = Width / 2f - sz.Width / 2f;

			e.Graphics.DrawString(Text, Font, textBrush, xText, yText, format);
		}
	}

	public Color TextColorDisabled
	{
		get
		{
			return textColorDisabled;
		}
		set
		{
			textColorDisabled = value;
		}
	}

	public Color TextColorEnabled
	{
		get
		{
			return textColorEnabled;
		}
		set
		{
			textColorEnabled = value;
		}
	}

	public Color TextColorOver
	{
		get
		{
			return textColorOver;
		}
		set
		{
			textColorOver = value;
		}
	}

	public Color TextColorSelected
	{
		get
		{
			return textColorSelected;
		}
		set
		{
			textColorSelected = value;
		}
	}

	public Color TextColorSelectedOver
	{
		get
		{
			return textColorSelectedOver;
		}
		set
		{
			textColorSelectedOver = value;
		}
	}

	public Image? ImageDisabled
	{
		get
		{
			return imageDisabled;
		}
		set
		{
			imageDisabled = value;
		}
	}

	public Image? ImageEnabled
	{
		get
		{
			return imageEnabled;
		}
		set
		{
			imageEnabled = value;
		}
	}

	public Image? ImageOver
	{
		get
		{
			return imageOver;
		}
		set
		{
			imageOver = value;
		}
	}

	public Image? ImageSelected
	{
		get
		{
			return imageSelected;
		}
		set
		{
			imageSelected = value;
		}
	}

	private void CtrlNPicture_MouseEnter(object sender, EventArgs e)
	{
		// A disabled control ignores hover, so it keeps its disabled look.
		if (Enabled)
		{
			Status = ctrlState.over;
		}
	}


	private void CtrlNPicture_MouseLeave(object sender, EventArgs e)
	{
		if (Enabled)
		{
			// Leaving always drops the hover look. It falls back to enabled or disabled depending
			// on Enabled.
			Status = ctrlState.enabled;
		}
		else
		{
			Status = ctrlState.disabled;
		}
	}

	private void CtrlNPicture_MouseDown(object sender, MouseEventArgs e)
	{
		if (Enabled)
		{
			// The pressed look lasts until MouseUp. MouseUp resets to enabled, not over, even
			// while the cursor stays on the control.
			Status = ctrlState.selected;
		}
	}

	protected override void OnClick(EventArgs e)
	{
		// base.OnClick raises Click to subscribers first. The toggle, and therefore StateChanged,
		// follows it.
		base.OnClick(e);
		SwitchOnOff();
	}

	private void SwitchOnOff()
	{
		// Both enum aliases share the values of off and on, so these two branches cover every
		// named state. Any other integer value is left unchanged.
		if (StatusOnOff == switchState.on)
		{
			StatusOnOff = switchState.off;
		}
		else if (StatusOnOff == switchState.off)
		{
			StatusOnOff = switchState.on;
		}
	}

	private void CtrlNPicture_MouseUp(object sender, MouseEventArgs e)
	{
		if (Enabled)
		{
			Status = ctrlState.enabled;
		}
		else
		{
			Status = ctrlState.disabled;
		}
	}
	private void CtrlNPicture_EnabledChanged(object sender, EventArgs e)
	{
		// Keeps Status in line with Enabled, so a control disabled while hovered or pressed
		// repaints in its disabled look.
		if (Enabled)
		{
			Status = ctrlState.enabled;
		}
		else
		{
			Status = ctrlState.disabled;
		}
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// components owns toolTip1, so disposing it also disposes the tooltip.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Enumerations
	/// <summary>
	/// The named values are 0, 1, 3 and 4, with Enabled an alias of enabled (1).
	/// </summary>
	public enum ctrlState
	{
		disabled = 0,
		enabled = 1,
		Enabled = enabled,
		over = 3,
		selected = 4,
	}

	/// <summary>
	/// Off and On alias off (0) and on (1), so either spelling compares equal.
	/// </summary>
	public enum switchState
	{
		off,
		on,
		Off = off,
		On = on
	}
	#endregion

	#region Component Designer generated code
	/// <summary>
	/// Creates the container and tooltip, sets ShowAlways, a default size of 137x43, and wires the
	/// mouse and EnabledChanged handlers. Suspend and Resume layout batch these changes.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.SuspendLayout();
		// 
		// toolTip1
		// 
		this.toolTip1.ShowAlways = true;
		this.BackColor = CalsavexPalette.BasePalette.DimGray;
		// 
		// CtrlNSwitch
		// 
		this.Name = "CtrlNSwitch";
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

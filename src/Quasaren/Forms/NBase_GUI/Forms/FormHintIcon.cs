/*
 * Hint popup that draws a row of status icons ahead of its text and sizes itself to fit them. The
 * five flags are set through properties and read by both UpdateSize and DrawExtensions, so each
 * set flag adds one 16-pixel icon and 20 pixels of width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Forms;

public class FormHintIcon : FormHint
{
    private bool isPanic;
    private bool isMotionDetection;
    private bool isThermalDetected;
    private bool isAnalyticDetected;
    private bool isAlarmDetection;

    /// <summary>
    /// All icon flags start false, panic through its field default.
    /// </summary>
    public FormHintIcon()
    {
        isMotionDetection = false;
        isThermalDetected = false;
        isAnalyticDetected = false;
        isAlarmDetection = false;


        MinimumSize = new Size(60, 0);
    }

    /// <summary>
    /// Setters only store the flag; nothing repaints or resizes until the form is invalidated or
    /// resized.
    /// </summary>
    public bool IsMotionDetection
    {
        get => isMotionDetection;
        set => isMotionDetection = value;
    }

    public bool IsThermalDetected
    {
        get => isThermalDetected;
        set => isThermalDetected = value;
    }

    public bool IsAnalyticDetected
    {
        get => isAnalyticDetected;
        set => isAnalyticDetected = value;
    }

    public bool IsAlarmDetection
    {
        get => isAlarmDetection;
        set => isAlarmDetection = value;
    }

    public bool IsPanic
    {
        get { return isPanic; }
        set { isPanic = value; }
    }

    /// <summary>
    /// Clears every flag and invalidates so the next paint draws no icons; the width is not
    /// recomputed here.
    /// </summary>
    public void DisableAllIcons()
    {
        isMotionDetection = false;
        isAlarmDetection = false;
        isPanic = false;

        IsAnalyticDetected = false;
        IsThermalDetected = false;

        Invalidate();
    }

    public override void Show()
    {
        base.Show();
    }

    /// <summary>
    /// Icons go left to right from x = 4 + offset, each step 20 pixels, in the order panic, alarm,
    /// motion, analytic, thermal; y centres a 16-pixel icon, e.g. Height 30 gives y 7.
    /// </summary>
    protected override void DrawExtensions(PaintEventArgs e, int offset = 0)
    {
        var iconPositionX = 4 + offset;
        var iconPositionY = (Height - 16) / 2;

        if (isPanic)
        {
            e.Graphics.DrawImage(Properties.Resources.panic, iconPositionX, iconPositionY);
            iconPositionX = iconPositionX + 20;
        }

        if (isAlarmDetection)
        {
            e.Graphics.DrawImage(Properties.Resources.czujka_normal, iconPositionX, iconPositionY);
            iconPositionX = iconPositionX + 20;
        }

        if (isMotionDetection)
        {
            e.Graphics.DrawImage(Properties.Resources.md_normal, iconPositionX, iconPositionY);
            iconPositionX = iconPositionX + 20;
        }

        if (IsAnalyticDetected)
        {
            e.Graphics.DrawImage(Properties.Resources.analyticsDetected, iconPositionX, iconPositionY);
            iconPositionX = iconPositionX + 20;
        }

        if (IsThermalDetected)
        {
            e.Graphics.DrawImage(Properties.Resources.temperatureAlarm, iconPositionX, iconPositionY);
            iconPositionX = iconPositionX + 20;
        }
    }

    private void InitializeComponent()
    {
        SuspendLayout();

        // ================================================= FormHintIcon
        ClientSize = new Size(200, 87);
        Location = new Point(0, 0);
        MinimumSize = new Size(100, 0);
        Name = "FormHintIcon";
        Opacity = 0.009999999999999454;
        ResumeLayout(false);
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
    }

    /// <summary>
    /// Text width plus 8, plus 20 per set flag, plus one more 4-pixel gap if any icon shows; e.g.
    /// text 50.6 wide with two flags gives 58 + 40 + 4 = 102. With icons the text aligns near so it
    /// sits beside them, otherwise centred.
    /// </summary>
    protected override void UpdateSize(SizeF textSize)
    {
        var width = (int)(textSize.Width + 8f);
        var iconSize = 16;
        var iconSpace = 4;

        var preventLast = width;
        if (IsAlarmDetection) width += iconSize + iconSpace;
        if (IsPanic) width += iconSize + iconSpace;
        if (IsMotionDetection) width += iconSize + iconSpace;
        if (IsThermalDetected) width += iconSize + iconSpace;
        if (IsAnalyticDetected) width += iconSize + iconSpace;

        if (width != preventLast)
        {
            sf.Alignment = StringAlignment.Near;
            width += iconSpace;
        }
        else sf.Alignment = StringAlignment.Center;

        // Form keeps Width at or above MinimumSize, so very short hints stay at least 60 wide.
        Width = width;
    }
}

/*
 * Loads the popup image and message window limits and the message popup time from AlvoLorElements,
 * and the playback-window float flag from Root.Setup, into three spin boxes and a checkbox. The
 * constructor builds the controls, recolors and retitles them, and then fills them through
 * SetValues, which Reset calls again. IsChanged compares each control with its stored value as an
 * int. Save writes the values back, serializes AlvoLorElements to its own file, logs the change
 * and then saves Root.Setup.
 */
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Base;
using Quasaren.Common;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Vss.Enums;
using Paths = Quasaren.Common.Static.Paths;

namespace Quasaren.Config.Config_GUI.Controls;
using Root = global::Quasaren.Common.Root;

/// <summary>
/// Settings page for how many event popup image and message windows may be open, how long message
/// popups stay, and whether playback windows float. Values go to AlvoLorElements and
/// Root.Setup only on Save.
/// </summary>
public class CtrlEventsWindowManagementConfig : NBaseControl, IClose, ISave, ISetTexts
{
    #region Variables

    #region Controls

    #region Message

    /// <summary>
    /// This and the next spin box have a Minimum of 1 and keep the NumericUpDown default Maximum of
    /// 100, which matches the "( 1 - 100 )" range labels beside them.
    /// </summary>
    private NumericUpDown numericUpDown_activepopupImage;
    private NumericUpDown numericUpDown_activePopupMessage;
    private Label label_activePopupImagesCount;
    private Label label_activePopupMessageWindowCount;
    private Label label_activePopupImageRange;
    private Label label_activePopupMessageRange;
    private NGroupBox nGroupBox1;
    /// <summary>
    /// Mirrors Root.Setup.FloatPlbWin. Only SetValues and Save touch its Checked state.
    /// </summary>
    private CheckBox checkBox_floatpbckwindows;
    private Label label_activePopupMessageUnit;
    private Label label_activePopupMessageTimeCount;
    /// <summary>
    /// Holds seconds, as the "[s]" unit label shows. Unlike the count boxes it sets no Minimum, so
    /// 0 can be entered and is then stored by Save.
    /// </summary>
    private NumericUpDown numericUpDown_activePopupMessageTime;

    #endregion

    private System.ComponentModel.IContainer components = null;

    #endregion

    #endregion

    #region Constructor

    public CtrlEventsWindowManagementConfig()
    {
        InitializeComponent();

        InitializeControlsColors();

        SetTexts();

        // Runs after InitializeComponent so the numeric controls already have their Minimum of 1;
        // a stored count below that range throws when assigned to Value.
        SetValues();
    }

    /// <summary>
    /// Recolors only the four labels placed directly on this control. The unit and time labels
    /// inside the group box keep their designer color.
    /// </summary>
    private void InitializeControlsColors()
    {
        label_activePopupImagesCount.ForeColor = BasePalette.Gainsboro;
        label_activePopupMessageWindowCount.ForeColor = BasePalette.Gainsboro;
        label_activePopupImageRange.ForeColor = BasePalette.Gainsboro;
        label_activePopupMessageRange.ForeColor = BasePalette.Gainsboro;
    }

    #endregion

    #region Public Members

    #region Method

    /// <summary>
    /// Method is using for initializing controls texts
    /// </summary>
    public void SetTexts()
    {
        // Only these four texts come from StaticTexts. The range, unit and time labels keep their
        // designer text.
        label_activePopupImagesCount.Text = StaticTexts.text_activePopupImageWindowCount;
        label_activePopupMessageWindowCount.Text = StaticTexts.text_activePopupMessageWindowCount;
        nGroupBox1.Text = StaticTexts.text_eventsActiveWindowCountSettings;
        checkBox_floatpbckwindows.Text = StaticTexts.text_floatPlaybackTimeWindow;
    }

    /// <summary>
    /// Set configuration values to controls input
    /// </summary>
    private void SetValues()
    {
        // Time is loaded first; the designer leaves this control at the default range of 0 to 100,
        // so a stored time above 100 throws here.
        numericUpDown_activePopupMessageTime.Value = AlvoLorElements.ActivePopupMessageTimeWindowCount;
        numericUpDown_activepopupImage.Value = AlvoLorElements.ActivePopupImageWindowCount;
        numericUpDown_activePopupMessage.Value = AlvoLorElements.ActivePopupMessageWindowCount;
        checkBox_floatpbckwindows.Checked = Root.Setup.FloatPlbWin;
    }

    #endregion

    #region IClose interface

    /// <summary>
    /// Checks configuration is changed
    /// </summary>
    public bool IsChanged()
    {
        // Compares as int because Save stores the truncated value; the controls show no decimals,
        // so this matches what is persisted.
        if (AlvoLorElements.ActivePopupImageWindowCount != (int)numericUpDown_activepopupImage.Value)
            return true;
        if (AlvoLorElements.ActivePopupMessageWindowCount != (int)numericUpDown_activePopupMessage.Value)
            return true;
        if (Root.Setup.FloatPlbWin != checkBox_floatpbckwindows.Checked)
            return true;
        if (AlvoLorElements.ActivePopupMessageTimeWindowCount != (int)numericUpDown_activePopupMessageTime.Value)
            return true;
        // Reached only when all four controls match the stored values.
        return false;
    }

    /// <summary>
    /// Sets configurationvalues to controls
    /// </summary>
    public bool Reset()
    {
        // Reloads from the stored values, discarding edits made since the last Save.
        SetValues();
        // Always reports success. An out-of-range stored value makes SetValues throw rather than
        // return false.
        return true;
    }

    /// <summary>
    /// A plain auto-property. Nothing in this class reads or assigns it.
    /// </summary>
    public TreeNode Node
    {
        get;
        set;
    }

    public string GetInfoChange()
    {
        // An empty string, so this page supplies no description of what changed.
        return "";
    }

    #endregion

    #region ISave interface

    /// <summary>
    /// Save configuration  from controls to file and set for Event hanlder
    /// </summary>
    public bool Save()
    {
        // The counts are written and serialized before the log entry and before the float flag is
        // saved, so a failure in Root.Setup.SaveToFile leaves the window counts already persisted.
        AlvoLorElements.ActivePopupImageWindowCount = (int)numericUpDown_activepopupImage.Value;
        AlvoLorElements.ActivePopupMessageWindowCount = (int)numericUpDown_activePopupMessage.Value;
        AlvoLorElements.ActivePopupMessageTimeWindowCount =
            (int)numericUpDown_activePopupMessageTime.Value;
        // Event handler settings go to their own file, separate from Root.Setup.
        AlvoLorElements.Serialize(Paths.FileConfiguration_path("IOWindowManagement.nconfig"));
        // The entry records the current login as the user who changed the window settings.
        Root.LogSystemObject.AddLogApplication(StaticTexts.text_WindowsCountChanged, Priority.Information,
        LogType.QuasarenConfigUsers, Root.BaseQuasarenRoot.CurrentLogin, null);
        Root.Setup.FloatPlbWin = checkBox_floatpbckwindows.Checked;
        Root.Setup.SaveToFile();
        // Every path that does not throw returns true.
        return true;
    }

    #endregion
    #endregion

    #region Component Designer generated code

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The spin boxes are wrapped in BeginInit/EndInit, and layout is suspended, so the property
    /// settings apply as one batch and layout runs once at the end. The group box covers nearly the
    /// whole control, and the count controls are added to the control itself on top of it.
    /// </summary>
    private void InitializeComponent()
    {
        numericUpDown_activepopupImage = new NumericUpDown();
        numericUpDown_activePopupMessage = new NumericUpDown();
        label_activePopupImagesCount = new Label();
        label_activePopupMessageWindowCount = new Label();
        label_activePopupImageRange = new Label();
        label_activePopupMessageRange = new Label();
        nGroupBox1 = new NGroupBox();
        label_activePopupMessageUnit = new Label();
        checkBox_floatpbckwindows = new CheckBox();
        label_activePopupMessageTimeCount = new Label();
        numericUpDown_activePopupMessageTime = new NumericUpDown();
        ((System.ComponentModel.ISupportInitialize)numericUpDown_activepopupImage).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numericUpDown_activePopupMessage).BeginInit();
        nGroupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numericUpDown_activePopupMessageTime).BeginInit();
        SuspendLayout();
        // 
        // numericUpDown_activepopupImage
        // 
        numericUpDown_activepopupImage.Location = new Point(19, 36);
        numericUpDown_activepopupImage.Minimum = 1;
        numericUpDown_activepopupImage.Name = "numericUpDown_activepopupImage";
        numericUpDown_activepopupImage.Size = new Size(120, 21);
        numericUpDown_activepopupImage.TabIndex = 0;
        numericUpDown_activepopupImage.Value = 1;
        // 
        // numericUpDown_activePopupMessage
        // 
        numericUpDown_activePopupMessage.Location = new Point(19, 102);
        numericUpDown_activePopupMessage.Minimum = 1;
        numericUpDown_activePopupMessage.Name = "numericUpDown_activePopupMessage";
        numericUpDown_activePopupMessage.Size = new Size(120, 21);
        numericUpDown_activePopupMessage.TabIndex = 1;
        numericUpDown_activePopupMessage.Value = 1;
        // 
        // label_activePopupImagesCount
        // 
        label_activePopupImagesCount.AutoSize = true;
        label_activePopupImagesCount.ForeColor = Color.FromArgb(220, 220, 220);
        label_activePopupImagesCount.Location = new Point(16, 16);
        label_activePopupImagesCount.Name = "label_activePopupImagesCount";
        label_activePopupImagesCount.Size = new Size(170, 13);
        label_activePopupImagesCount.TabIndex = 2;
        label_activePopupImagesCount.Text = "Active popup image window count";
        // 
        // label_activePopupMessageWindowCount
        // 
        label_activePopupMessageWindowCount.AutoSize = true;
        label_activePopupMessageWindowCount.ForeColor = Color.FromArgb(220, 220, 220);
        label_activePopupMessageWindowCount.Location = new Point(16, 83);
        label_activePopupMessageWindowCount.Name = "label_activePopupMessageWindowCount";
        label_activePopupMessageWindowCount.Size = new Size(184, 13);
        label_activePopupMessageWindowCount.TabIndex = 3;
        label_activePopupMessageWindowCount.Text = "Active popup message window count";
        // 
        // label_activePopupImageRange
        // 
        label_activePopupImageRange.AutoSize = true;
        label_activePopupImageRange.ForeColor = Color.FromArgb(220, 220, 220);
        label_activePopupImageRange.Location = new Point(151, 40);
        label_activePopupImageRange.Name = "label_activePopupImageRange";
        label_activePopupImageRange.Size = new Size(55, 13);
        label_activePopupImageRange.TabIndex = 4;
        label_activePopupImageRange.Text = "( 1 - 100 )";
        // 
        // label_activePopupMessageRange
        // 
        label_activePopupMessageRange.AutoSize = true;
        label_activePopupMessageRange.ForeColor = Color.FromArgb(220, 220, 220);
        label_activePopupMessageRange.Location = new Point(151, 106);
        label_activePopupMessageRange.Name = "label_activePopupMessageRange";
        label_activePopupMessageRange.Size = new Size(55, 13);
        label_activePopupMessageRange.TabIndex = 5;
        label_activePopupMessageRange.Text = "( 1 - 100 )";
        // 
        // nGroupBox1
        // 
        nGroupBox1.Controls.Add(label_activePopupMessageUnit);
        nGroupBox1.Controls.Add(checkBox_floatpbckwindows);
        nGroupBox1.Controls.Add(label_activePopupMessageTimeCount);
        nGroupBox1.Controls.Add(numericUpDown_activePopupMessageTime);
        nGroupBox1.Location = new Point(3, 0);
        nGroupBox1.Name = "nGroupBox1";
        nGroupBox1.Size = new Size(376, 236);
        nGroupBox1.TabIndex = 6;
        nGroupBox1.TabStop = false;
        nGroupBox1.Text = "nGroupBox1";
        // 
        // label_activePopupMessageUnit
        // 
        label_activePopupMessageUnit.AutoSize = true;
        label_activePopupMessageUnit.ForeColor = Color.FromArgb(220, 220, 220);
        label_activePopupMessageUnit.Location = new Point(159, 158);
        label_activePopupMessageUnit.Name = "label_activePopupMessageUnit";
        label_activePopupMessageUnit.Size = new Size(20, 13);
        label_activePopupMessageUnit.TabIndex = 9;
        label_activePopupMessageUnit.Text = "[s]";
        // 
        // checkBox_floatpbckwindows
        // 
        checkBox_floatpbckwindows.AutoSize = true;
        checkBox_floatpbckwindows.Location = new Point(16, 190);
        checkBox_floatpbckwindows.Name = "checkBox_floatpbckwindows";
        checkBox_floatpbckwindows.Size = new Size(139, 17);
        checkBox_floatpbckwindows.TabIndex = 14;
        checkBox_floatpbckwindows.Text = "Float playback windows";
        checkBox_floatpbckwindows.UseVisualStyleBackColor = true;
        // 
        // label_activePopupMessageTimeCount
        // 
        label_activePopupMessageTimeCount.AutoSize = true;
        label_activePopupMessageTimeCount.ForeColor = Color.FromArgb(220, 220, 220);
        label_activePopupMessageTimeCount.Location = new Point(13, 135);
        label_activePopupMessageTimeCount.Name = "label_activePopupMessageTimeCount";
        label_activePopupMessageTimeCount.Size = new Size(177, 13);
        label_activePopupMessageTimeCount.TabIndex = 8;
        label_activePopupMessageTimeCount.Text = "Active popup message window time";
        // 
        // numericUpDown_activePopupMessageTime
        // 
        numericUpDown_activePopupMessageTime.Location = new Point(16, 154);
        numericUpDown_activePopupMessageTime.Name = "numericUpDown_activePopupMessageTime";
        numericUpDown_activePopupMessageTime.Size = new Size(120, 21);
        numericUpDown_activePopupMessageTime.TabIndex = 7;
        numericUpDown_activePopupMessageTime.Value = 1;
        // 
        // CtrlEventsWindowManagementConfig
        // 
        Controls.Add(label_activePopupMessageRange);
        Controls.Add(label_activePopupImageRange);
        Controls.Add(label_activePopupMessageWindowCount);
        Controls.Add(label_activePopupImagesCount);
        Controls.Add(numericUpDown_activePopupMessage);
        Controls.Add(numericUpDown_activepopupImage);
        Controls.Add(nGroupBox1);
        Name = "CtrlEventsWindowManagementConfig";
        Size = new Size(379, 237);
        ((System.ComponentModel.ISupportInitialize)numericUpDown_activepopupImage).EndInit();
        ((System.ComponentModel.ISupportInitialize)numericUpDown_activePopupMessage).EndInit();
        nGroupBox1.ResumeLayout(false);
        nGroupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)numericUpDown_activePopupMessageTime).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}

/*
 * Builds a display-settings editor for video panels that edits a working copy of a DisplayConfig
 * and commits it only on Save. Settings come either from an attached video panel (cloned) or from
 * the stored configuration, and are copied into settingsCopy, which OnSettingsSet pushes into the
 * controls. Every control handler writes its value back into settingsCopy only. IsChanged compares
 * that copy with settings. Save copies it over settings and then either updates the attached panel
 * or writes the file and reloads every open video window.
 */
using Seldelor.Utilities;
using Seldelor.Utilities.Serializers;
using Quasaren.Common;
using Quasaren.Common.Base.Translates;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms;
using Quasaren.Forms.Controls;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Video;
using Colour = System.Drawing.Color;
using Quasaren.Video.DShowVideoPanel;
using Quasaren.Vss;
using static Quasaren.Vss.Configuration;
using Quasaren.Vss.Enums;
using Quasaren.Vss.Interfaces;
using Quasaren.Globalizator;
using Version = Quasaren.Common.Static.Version;

namespace Quasaren.Config.Config_GUI.Controls
{
  public class CtrlVideoPanelCfg : UserControl, IClose, ISave
  {
    /// <summary>
    /// Display strings for this control; the constructor asks the translator to process this
    /// instance's strings before any control exists.
    /// </summary>
    private string text_ctrlVideoPanelCfg = "Display configuration";
    private string text_CameraTextBoxName = "General";
    private string text_StatTextBoxName = "Stream statistic";
    private string text_DiagTextBoxName = "Diagnostic";
    private string text_DefaultConfigLoaded = "Default configuration loaded";
    private string text_Font = "Font";

    /// <summary>
    /// Combo box data sources; GetTranslateItem maps an enum value to its displayed item and
    /// GetItem maps a selected item back to the enum value.
    /// </summary>
    ElementCollection<ScreenScale> collScale = new ElementCollection<ScreenScale>(typeof(ScreenScale));
    ElementCollection<ColorSpaces> collColorSpaces = new ElementCollection<ColorSpaces>(typeof(ColorSpaces));
    /// <summary>
    /// The committed configuration: the panel's clone, or the stored config loaded lazily by the
    /// Settings getter. Save overwrites it from settingsCopy.
    /// </summary>
    private DisplayConfig settings;
    /// <summary>
    /// Working copy bound to the controls; every UI handler writes here, and nothing reaches
    /// settings until Save.
    /// </summary>
    private DisplayConfig settingsCopy = new DisplayConfig();

    /// <summary>
    /// When null, Save persists to storage instead of updating a single panel.
    /// </summary>
    private NVideoPanel dsPanel; // can be null

    /// <inheritdoc />
    public override string Text
    {
      // Always returns the translated caption, whatever was assigned through the setter.
      get
      {
        return text_ctrlVideoPanelCfg;
      }
      // Mirrors the caption onto the main group box as well as the base control.
      set
      {
        base.Text = value;
        groupBoxMain.Text = value;
      }
    }

    /// <summary>
    /// Order matters: strings are translated before InitializeComponent, controls are translated
    /// only once they exist, and palette colours and shared texts are applied afterwards, so they
    /// override designer and translated values.
    /// </summary>
    public CtrlVideoPanelCfg()
    {
      // Translates
      Globalizator.Globalizator.TranslateStrings(this, "");
      //
      InitializeComponent();
      InitializeDependModes();
      // Translates
      Globalizator.Globalizator.TranslateControls(this);
      //
      InitializeControlsColors();
      // Texts
      SetTexts();
      // Scale settings
      comboBoxVideoScale.DataSource = collScale;
      // Marks the auto-size font height as thousandths of the video height.
      checkBoxAutoSize.Text += " [h/1000]";
      cbColorSpaces.DataSource = collColorSpaces;
      // Replaces the designer maximum of 160 with the configuration's own limit, so OnSettingsSet
      // can show any value up to it.
      numDisplayFps.Maximum = DisplayConfig.MAX_REFRESH_FPS;
      // Hides the motion controls whatever InitializeDependModes chose from TestMode.
      ctrlSelColorMotion.Visible = false;
      nCheckBoxMotion.Visible = false;
    }

    /// <summary>
    /// The codec tab is built by InitializeComponent but only attached to the tab control here, in
    /// test mode.
    /// </summary>
    private void InitializeDependModes()
    {
      // Test mode
      if (Version.TestMode) tabControl.Controls.Add(tabPageCodec);
      // Motion
      nCheckBoxMotion.Visible = Version.TestMode;
      checkBoxDetectSameStream.Visible = Version.TestMode;
    }

    private void InitializeControlsColors()
    {
      // General tab
      tabPageGeneral.BackColor = CalsavexPalette.BasePalette.Graphite;
      tabPageGeneral.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
      nButtonDefault.BackColor = CalsavexPalette.BasePalette.DimGray;

      // Tect OSD
      tabPageTextOsd.BackColor = CalsavexPalette.BasePalette.Graphite;
      groupBoxGlobal.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
      btnFont.BackColor = CalsavexPalette.BasePalette.DimGray;
      ctrlVideoOsdCfg1.BackColor = CalsavexPalette.BasePalette.Graphite;
      ctrlVideoOsdCfg1.ForeColor = CalsavexPalette.BasePalette.Gainsboro;

      // Codec tab
      tabPageCodec.BackColor = CalsavexPalette.BasePalette.Graphite;
      ctrlCodecSelect1.BackColor = CalsavexPalette.BasePalette.Graphite;

      BackColor = CalsavexPalette.BasePalette.Graphite;
      ForeColor = CalsavexPalette.BasePalette.Gainsboro;
    }

    private void SetTexts()
    {
      cbKeepAspectRatio.Text = StaticTexts.text_KeepAspectRatio;
      lbVideoBuffer.Text = StaticTexts.text_VideoBuffer;
      cbShowIcons.Text = StaticTexts.text_ShowIcons;

      ctrlSelColorTextBg.TextDisplay = StaticTexts.text_TextBackground;
      ctrlSelColorText.TextDisplay = StaticTexts.text_Text;
      ctrlSelColorFrame.TextDisplay = StaticTexts.text_DisplayFrame;
      ctrlSelColorFrameSel.TextDisplay = StaticTexts.text_DisplayFrameSelected;
    }

    /// <summary>
    /// Assigning a non-null panel loads its settings into the editor; assigning null only clears
    /// the field and leaves the current values in the controls.
    /// </summary>
    public NVideoPanel VideoPanel
    {
      get { return dsPanel; }
      set
      {
        dsPanel = value;
        OnVideoPanelSet();
      }
    }

    public DisplayConfig Settings
    {
      // Lazy load from storage; this does not fill settingsCopy, so the controls keep their
      // designer values until the setter runs.
      get
      {
        if (settings == null)
        {
          settings = DisplayConfig.LoadConfig();
        }
        return settings;
      }
      // The setter copies values rather than aliasing, so edits made through the controls never
      // touch the assigned object before Save.
      set
      {
        settings = value;
        settingsCopy.CopyValuesFrom(settings);
        OnSettingsSet();
      }
    }

    /// <summary>
    /// Setting control values raises their change handlers, which write the same values back into
    /// settingsCopy. A hidden motion box is forced unchecked and a hidden same-stream box forced
    /// checked, and through their handlers this writes ShowMotionRegions false and ForceDecodeAll
    /// false into the copy. If the stored values were the other ones, the copy then differs from
    /// settings.
    /// </summary>
    private void OnSettingsSet()
    {
      ctrlCodecSelect1.Assigned = settingsCopy.CodecSelectionList;
      nCheckBoxMotion.Checked = settingsCopy.ShowMotionRegions;
      if (!nCheckBoxMotion.Visible) nCheckBoxMotion.Checked = false;
      ctrlSelColorMotion.SelectedColor = settingsCopy.ColorMotionRegions;
      ctrlSelColorFrame.SelectedColor = settingsCopy.ColorFrame;
      ctrlSelColorFrameSel.SelectedColor = settingsCopy.ColorFrameSelected;
      ctrlSelColorText.SelectedColor = settingsCopy.ColorText;
      ctrlSelColorTextBg.SelectedColor = settingsCopy.ColorTextBackground;
      checkBoxTextShadow.Checked = settingsCopy.IsTextShadows;
      ctrlVideoBuffer1.Delay = settingsCopy.BufferTime;
      numericUpDownMaxDecFPS.Value = settingsCopy.MaxDecodeFPS;
      checkBoxDetectSameStream.Checked = !settingsCopy.ForceDecodeAll;
      if (!checkBoxDetectSameStream.Visible) checkBoxDetectSameStream.Checked = true;
      checkBoxDontShowCrashed.Checked = !settingsCopy.ShowCrashedFrames;
      checkBoxShowOnlyIMPEG4.Checked = settingsCopy.ShowOnlyIFrameMPEG4;
      numDisplayFps.Value = settingsCopy.DisplayFps;

      // Text-box names are overwritten with this control's display strings each time settings are
      // loaded.
      settingsCopy.TxtBoxCamera.Name = text_CameraTextBoxName;
      settingsCopy.TxtBoxDiag.Name = text_DiagTextBoxName;
      settingsCopy.TxtBoxStat.Name = text_StatTextBoxName;
      // Temporary
      settingsCopy.TxtBoxPOS.Name = "POS";

      // The check box shows auto size, which is the inverse of IsConstantHeight.
      checkBoxAutoSize.Checked = !settingsCopy.FontSetup.IsConstantHeight;
      UpdateFontInfo();

      // NumericUpDown.Value throws when the value lies outside Minimum..Maximum (1..100 here), for
      // example a FontHeight of 0. The exception is swallowed, so the box keeps its previous value
      // and settingsCopy keeps the stored height.
      try
      {
        numSize.Value = settingsCopy.FontSetup.FontHeight;
      }
      catch
      {
      }

      // The OSD editor gets references to the copy's own TextBoxConfig objects, in the order
      // camera, statistics, diagnostic, POS.
      List<TextBoxConfig> items = new List<TextBoxConfig>();
      items.AddRange(new[] { settingsCopy.TxtBoxCamera, settingsCopy.TxtBoxStat, settingsCopy.TxtBoxDiag, settingsCopy.TxtBoxPOS });
      ctrlVideoOsdCfg1.Items = items;
      //
      ScreenScale screenScale = settingsCopy.VideoScale;
      comboBoxVideoScale.SelectedItem = collScale.GetTranslateItem(screenScale);
      //
      ColorSpaces color = settingsCopy.ForceColorSpace;
      cbColorSpaces.SelectedItem = collColorSpaces.GetTranslateItem(color);

      cbKeepAspectRatio.Checked = settingsCopy.KeepAspectRatio;
      cbShowIcons.Checked = settingsCopy.ShowOsdIcons.ShowAllIcons;
    }

    /// <summary>
    /// Works on a clone, so edits never touch the panel's live settings until Save copies them
    /// back.
    /// </summary>
    private void OnVideoPanelSet()
    {
      if (dsPanel != null)
      {
        settings = (DisplayConfig)dsPanel.Settings.Clone();
        Settings = settings;
      }
    }

    /// <summary>
    /// Like OnSettingsSet but reads settings directly. It clamps display FPS to 1..60, so 0 or 75
    /// becomes 30. It passes only camera, diagnostic and statistic boxes to the OSD editor, without
    /// POS.
    /// </summary>
    private void DefaultSettingsSet()
    {
      ctrlCodecSelect1.Assigned = settings.CodecSelectionList;
      nCheckBoxMotion.Checked = settings.ShowMotionRegions;
      ctrlSelColorMotion.SelectedColor = settings.ColorMotionRegions;
      ctrlSelColorFrame.SelectedColor = settings.ColorFrame;
      ctrlSelColorFrameSel.SelectedColor = settings.ColorFrameSelected;
      ctrlVideoBuffer1.Delay = settings.BufferTime;
      numericUpDownMaxDecFPS.Value = settings.MaxDecodeFPS;
      checkBoxDetectSameStream.Checked = !settings.ForceDecodeAll;
      checkBoxDontShowCrashed.Checked = !settings.ShowCrashedFrames;
      checkBoxShowOnlyIMPEG4.Checked = settings.ShowOnlyIFrameMPEG4;
      if (settings.DisplayFps > 0 && settings.DisplayFps <= 60) numDisplayFps.Value = settings.DisplayFps;
      else numDisplayFps.Value = 30;

      settings.TxtBoxCamera.Name = text_CameraTextBoxName;
      settings.TxtBoxDiag.Name = text_DiagTextBoxName;
      settings.TxtBoxStat.Name = text_StatTextBoxName;
      // Temporary
      settings.TxtBoxPOS.Name = "POS";

      List<TextBoxConfig> items = new List<TextBoxConfig>();
      items.AddRange(new[] { settings.TxtBoxCamera, settings.TxtBoxDiag, settings.TxtBoxStat });
      ctrlVideoOsdCfg1.Items = items;
      //
      ScreenScale screenScale = settings.VideoScale;
      comboBoxVideoScale.SelectedItem = collScale.GetTranslateItem(screenScale);
      //
      ColorSpaces color = settings.ForceColorSpace;
      cbColorSpaces.SelectedItem = collColorSpaces.GetTranslateItem(color);
    }

    #region UI events

    /// <summary>
    /// All handlers in this region write only into settingsCopy; settings stays untouched until
    /// Save.
    /// </summary>
    private void nCheckBoxMotion_CheckedChanged(object sender, EventArgs e)
    {
      settingsCopy.ShowMotionRegions = nCheckBoxMotion.Checked;
    }

    private void ctrlSelColorFrame_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e)
    {
      settingsCopy.ColorFrame = e.NewColor;
    }

    private void ctrlSelColorFrameSel_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e)
    {
      settingsCopy.ColorFrameSelected = e.NewColor;
    }

    private void ctrlSelColorMotion_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e)
    {
      settingsCopy.ColorMotionRegions = e.NewColor;
    }

    private void ctrlSelColorText_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e)
    {
      settingsCopy.ColorText = e.NewColor;
    }

    private void ctrlSelColorTextBg_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e)
    {
      settingsCopy.ColorTextBackground = e.NewColor;
    }

    private void ctrlSelColorPos_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e)
    {
      settingsCopy.ColorPos = e.NewColor;
    }

    private void sColorACounters_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e)
    {
      settingsCopy.ColorACounter = e.NewColor;
    }

    private void ctrlSelColorFrameFoc_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e)
    {
      settingsCopy.ColorFrameFocused = e.NewColor;
    }

    /// <summary>
    /// The check box reads as detect-same-stream, so it is stored inverted as ForceDecodeAll.
    /// </summary>
    private void checkBoxDetectSameStream_CheckedChanged(object sender, EventArgs e)
    {
      settingsCopy.ForceDecodeAll = !checkBoxDetectSameStream.Checked;
    }

    private void checkBoxDontShowCrashed_CheckedChanged(object sender, EventArgs e)
    {
      settingsCopy.ShowCrashedFrames = !checkBoxDontShowCrashed.Checked;
    }

    /// <summary>
    /// Set the screen scale to select video, the method of interpolation
    /// </summary>
    private void comboBoxVideoScale_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Skips events raised before the combo box is bound to its collection.
      var dataSource = comboBoxVideoScale.DataSource as ElementCollection<ScreenScale>;
      if (dataSource == null) return;
      //
      if ((comboBoxVideoScale.SelectedItem != null) && (settingsCopy != null))
      {
        ScreenScale screenScale = dataSource.GetItem(comboBoxVideoScale.SelectedItem);
        settingsCopy.VideoScale = screenScale;
      }
    }

    private void checkBoxShowOnlyIMPEG4_CheckedChanged(object sender, EventArgs e)
    {
      settingsCopy.ShowOnlyIFrameMPEG4 = checkBoxShowOnlyIMPEG4.Checked;
    }

    /// <summary>
    /// Replaces the working copy with the default file's contents; settings is unchanged, so
    /// IsChanged then reports any difference until Save or Reset. On load failure the current edits
    /// remain.
    /// </summary>
    private void nButtonDefault_Click(object sender, EventArgs e)
    {
      string name = "display_default.xml";
      var display = new DisplayConfig();
      if (Storage.Load<DisplayConfig>(name, out display))
      {
        settingsCopy = display;
        OnSettingsSet();
        Messager.MsgShow(text_DefaultConfigLoaded, MessageType.Info);
      }
      else Messager.MsgShow("The file " + name + " doesn't exist", MessageType.Error);
    }

    private void numericUpDownMaxDecFPS_ValueChanged(object sender, EventArgs e)
    {
      // The casts from decimal are exact because both boxes use whole-number steps.
      settingsCopy.MaxDecodeFPS = (int)numericUpDownMaxDecFPS.Value;
    }

    private void numDisplayFps_ValueChanged(object sender, EventArgs e)
    {
      settingsCopy.DisplayFps = (int)numDisplayFps.Value;
    }

    /// <summary>
    /// Set the color output format
    /// </summary>
    private void cbColorSpaces_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Ignores changes until settings exists, which is the committed object rather than the
      // working copy.
      var dataSource = cbColorSpaces.DataSource as ElementCollection<ColorSpaces>;
      if (dataSource == null) return;
      //
      if ((cbColorSpaces.SelectedItem != null) && (settings != null))
      {
        ColorSpaces color = dataSource.GetItem(cbColorSpaces.SelectedItem);
        settingsCopy.ForceColorSpace = color;
      }
    }
    #endregion

    public override string ToString()
    {
      return text_ctrlVideoPanelCfg;
    }

    /// <summary>
    /// True when the working copy differs from the committed settings or the OSD editor reports its
    /// own pending changes.
    /// </summary>
    public bool IsChanged()
    {
      if (!settings.Equals(settingsCopy) || ctrlVideoOsdCfg1.IsChanged()) return true;
      return false;
    }

    /// <summary>
    /// The OSD editor commits first, and it holds the working copy's text-box objects, so its edits
    /// are in settingsCopy before the copy into settings. Always returns true.
    /// </summary>
    public bool Save()
    {
      ctrlVideoOsdCfg1.Save();
      //
      settings.CopyValuesFrom(settingsCopy);
      //
      if (dsPanel != null)
      {
        // With a panel attached, only that panel is updated and nothing is written to storage.
        dsPanel.Settings.CopyValuesFrom(settings);
        dsPanel.ConfigUpdate();
      }
      else
      {
        // Accessing Settings here loads the stored config if settings is still null. The file name
        // comes from its ISaveSettings implementation, and the file is written as XML.
        Settings.SecondName = "main";
        Storage.Save(((ISaveSettings)Settings).Filename, Settings, SerializationMethod.XML, false, false);
        // Update opened video windows
        foreach (VideoPtzControl1 vwindow in VideoPtzControl1.VideoWindows)
        {
          // Each open window with a panel reloads the configuration, so the saved file takes
          // effect on all of them.
          if (vwindow.DsPanel != null)
            vwindow.DsPanel.LoadConfiguration();
        }
      }
      //
      Quasaren.Common.Root.LogSystemObject.AddLogApplication(StaticTexts.text_VideoSettingsChanged,
        Priority.Normal, LogType.Change, Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin, null);
      //
      return true;
    }

    /// <summary>
    /// This editor exposes no tree node; assignments are ignored.
    /// </summary>
    public TreeNode Node
    {
      get
      {
        return null;
      }
      set
      {
      }
    }

    /// <summary>
    /// Discards edits by replacing the working copy with a freshly loaded stored configuration and
    /// refreshing the controls. settings itself is left as it was. Always returns true.
    /// </summary>
    public bool Reset()
    {
      settingsCopy.CopyValuesFrom(settings);
      var newSettings = DisplayConfig.LoadConfig();
      settingsCopy = newSettings;
      OnSettingsSet();
      return true;
    }

    /// <summary>
    /// Returns a single space and never describes the pending changes.
    /// </summary>
    public string GetInfoChange()
    {
      return " ";
    }

    private void checkBoxTextShadow_CheckedChanged(object sender, EventArgs e)
    {
      settingsCopy.IsTextShadows = checkBoxTextShadow.Checked;
    }

    private void btnFont_Click(object sender, EventArgs e)
    {
      // The dialog starts from the current font; on Cancel nothing changes.
      fontDialog1.Font = settingsCopy.FontSetup.Font;
      if (fontDialog1.ShowDialog() == DialogResult.OK)
      {
        settingsCopy.FontSetup.Font = fontDialog1.Font;
        UpdateFontInfo();
      }
    }

    private void UpdateFontInfo()
    {
      // Example: with a font of Arial at size 9 the label reads "Font: Arial, 9", using the
      // translated word for Font.
      labelFont.Text = string.Format("{0}: {1}, {2}", text_Font, settingsCopy.FontSetup.Font.Name, settingsCopy.FontSetup.Font.Size);
    }

    /// <summary>
    /// The manual size box is enabled only in auto mode, where the height is given in thousandths
    /// of the video height.
    /// </summary>
    private void checkBoxAutoSize_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBoxAutoSize.Checked)
      {
        settingsCopy.FontSetup.IsConstantHeight = false;
        numSize.Enabled = true;
      }
      else
      {
        settingsCopy.FontSetup.IsConstantHeight = true;
        numSize.Enabled = false;
      }
    }

    private void cbShowIcons_CheckedChanged(object sender, EventArgs e)
    {
      settingsCopy.ShowOsdIcons.ShowAllIcons = cbShowIcons.Checked;
    }

    private void numSize_ValueChanged(object sender, EventArgs e)
    {
      settingsCopy.FontSetup.FontHeight = (int)numSize.Value;
    }

    private void ctrlVideoBuffer1_DelayChanged(object sender, EventArgs e)
    {
      settingsCopy.BufferTime = ctrlVideoBuffer1.Delay;
    }

    private void checkBoxKeepAR_CheckedChanged(object sender, EventArgs e)
    {
      settingsCopy.KeepAspectRatio = cbKeepAspectRatio.Checked;
    }

    #region Component Designer generated code

    /// <summary>
    /// Owned components released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private NCheckBox nCheckBoxMotion;
    private CtrlSelColor ctrlSelColorFrame;
    private CtrlSelColor ctrlSelColorFrameSel;
    private CtrlSelColor ctrlSelColorMotion;
    private NTabControl tabControl;
    private TabPage tabPageGeneral;
    private TabPage tabPageTextOsd;
    private TabPage tabPageCodec;
    private TableLayoutPanel tableLayoutPanel1;
    private ListBox listBoxStream;
    private ListBox listBoxCodecs;
    private CtrlCodecSelect ctrlCodecSelect1;
    private CheckBox checkBoxDetectSameStream;
    private CheckBox checkBoxDontShowCrashed;
    private CtrlVideoOsdCfg ctrlVideoOsdCfg1;
    private Label labelVideoScale;
    private NComboBox comboBoxVideoScale;
    private CheckBox checkBoxShowOnlyIMPEG4;
    private CtrlNPicture nButtonDefault;
    private Label labelDecMaxFPS;
    private NumericUpDown numericUpDownMaxDecFPS;
    private Label labelDisplayFramerate;
    private NumericUpDown numDisplayFps;
    private NComboBox cbColorSpaces;
    private Label labelColorSpace;
    private CtrlSelColor ctrlSelColorTextBg;
    private CtrlSelColor ctrlSelColorText;
    private CtrlNPicture btnFont;
    private Label labelFont;
    private FontDialog fontDialog1;
    private NGroupBox groupBoxGlobal;
    private CheckBox checkBoxAutoSize;
    private Label labelSize;
    private NumericUpDown numSize;
    private CheckBox checkBoxTextShadow;
    private NGroupBox groupBoxMain;
    private Label lbVideoBuffer;
    private CtrlVideoBuffer ctrlVideoBuffer1;
    private CheckBox cbKeepAspectRatio;
    private CheckBox cbShowIcons;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: builds the General and OSD tabs inside the main group box, and the codec
    /// tab, which is attached to the tab control only in test mode. The motion controls sit below
    /// the tabs in the group box, and the constructor hides them.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      TreeNode treeNode1 = new TreeNode("");
      tableLayoutPanel1 = new TableLayoutPanel();
      listBoxStream = new ListBox();
      listBoxCodecs = new ListBox();
      tabControl = new NTabControl();
      tabPageGeneral = new TabPage();
      cbKeepAspectRatio = new CheckBox();
      ctrlSelColorFrame = new CtrlSelColor();
      ctrlSelColorFrameSel = new CtrlSelColor();
      lbVideoBuffer = new Label();
      ctrlVideoBuffer1 = new CtrlVideoBuffer();
      cbColorSpaces = new NComboBox();
      labelColorSpace = new Label();
      nButtonDefault = new CtrlNPicture();
      comboBoxVideoScale = new NComboBox();
      labelVideoScale = new Label();
      checkBoxShowOnlyIMPEG4 = new CheckBox();
      checkBoxDontShowCrashed = new CheckBox();
      checkBoxDetectSameStream = new CheckBox();
      nCheckBoxMotion = new NCheckBox();
      labelDisplayFramerate = new Label();
      numDisplayFps = new NumericUpDown();
      labelDecMaxFPS = new Label();
      numericUpDownMaxDecFPS = new NumericUpDown();
      tabPageTextOsd = new TabPage();
      cbShowIcons = new CheckBox();
      groupBoxGlobal = new NGroupBox();
      checkBoxTextShadow = new CheckBox();
      labelSize = new Label();
      ctrlSelColorText = new CtrlSelColor();
      ctrlSelColorTextBg = new CtrlSelColor();
      numSize = new NumericUpDown();
      checkBoxAutoSize = new CheckBox();
      btnFont = new CtrlNPicture();
      labelFont = new Label();
      ctrlVideoOsdCfg1 = new CtrlVideoOsdCfg();
      ctrlSelColorMotion = new CtrlSelColor();
      tabPageCodec = new TabPage();
      ctrlCodecSelect1 = new CtrlCodecSelect();
      fontDialog1 = new FontDialog();
      groupBoxMain = new NGroupBox();
      tableLayoutPanel1.SuspendLayout();
      tabControl.SuspendLayout();
      tabPageGeneral.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)numDisplayFps).BeginInit();
      ((System.ComponentModel.ISupportInitialize)numericUpDownMaxDecFPS).BeginInit();
      tabPageTextOsd.SuspendLayout();
      groupBoxGlobal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)numSize).BeginInit();
      groupBoxMain.SuspendLayout();
      SuspendLayout();
      //
      // tableLayoutPanel1
      //
      tableLayoutPanel1.ColumnCount = 2;
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.54546F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65.45454F));
      tableLayoutPanel1.Controls.Add(listBoxStream, 0, 0);
      tableLayoutPanel1.Dock = DockStyle.Fill;
      tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      tableLayoutPanel1.RowCount = 1;
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
      tableLayoutPanel1.TabIndex = 0;
      //
      // listBoxStream
      //
      listBoxStream.Dock = DockStyle.Fill;
      listBoxStream.FormattingEnabled = true;
      listBoxStream.Location = new System.Drawing.Point(3, 3);
      listBoxStream.Name = "listBoxStream";
      listBoxStream.Size = new System.Drawing.Size(63, 94);
      listBoxStream.TabIndex = 2;
      //
      // listBoxCodecs
      //
      listBoxCodecs.Dock = DockStyle.Fill;
      listBoxCodecs.FormattingEnabled = true;
      listBoxCodecs.Location = new System.Drawing.Point(110, 3);
      listBoxCodecs.Name = "listBoxCodecs";
      listBoxCodecs.Size = new System.Drawing.Size(198, 316);
      listBoxCodecs.TabIndex = 3;
      //
      // tabControl
      //
      tabControl.BorderStyle = BorderStyle.None;
      tabControl.Controls.Add(tabPageGeneral);
      tabControl.Controls.Add(tabPageTextOsd);
      tabControl.ImeMode = ImeMode.NoControl;
      tabControl.Location = new System.Drawing.Point(1, 28);
      tabControl.Name = "tabControl";
      tabControl.SelectedIndex = 0;
      tabControl.Size = new System.Drawing.Size(372, 485);
      tabControl.TabIndex = 5;
      //
      // tabPageGeneral
      //
      tabPageGeneral.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
      tabPageGeneral.Controls.Add(cbKeepAspectRatio);
      tabPageGeneral.Controls.Add(ctrlSelColorFrame);
      tabPageGeneral.Controls.Add(ctrlSelColorFrameSel);
      tabPageGeneral.Controls.Add(lbVideoBuffer);
      tabPageGeneral.Controls.Add(ctrlVideoBuffer1);
      tabPageGeneral.Controls.Add(cbColorSpaces);
      tabPageGeneral.Controls.Add(labelColorSpace);
      tabPageGeneral.Controls.Add(nButtonDefault);
      tabPageGeneral.Controls.Add(comboBoxVideoScale);
      tabPageGeneral.Controls.Add(labelVideoScale);
      tabPageGeneral.Controls.Add(checkBoxShowOnlyIMPEG4);
      tabPageGeneral.Controls.Add(checkBoxDontShowCrashed);
      tabPageGeneral.Controls.Add(checkBoxDetectSameStream);
      tabPageGeneral.Controls.Add(labelDisplayFramerate);
      tabPageGeneral.Controls.Add(numDisplayFps);
      tabPageGeneral.Controls.Add(labelDecMaxFPS);
      tabPageGeneral.Controls.Add(numericUpDownMaxDecFPS);
      tabPageGeneral.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
      tabPageGeneral.Location = new System.Drawing.Point(4, 25);
      tabPageGeneral.Name = "tabPageGeneral";
      tabPageGeneral.Padding = new Padding(3);
      tabPageGeneral.Size = new System.Drawing.Size(364, 456);
      tabPageGeneral.TabIndex = 1;
      tabPageGeneral.Text = "General";
      //
      // cbKeepAspectRatio
      //
      cbKeepAspectRatio.AutoSize = true;
      cbKeepAspectRatio.Location = new System.Drawing.Point(10, 125);
      cbKeepAspectRatio.Name = "cbKeepAspectRatio";
      cbKeepAspectRatio.Size = new System.Drawing.Size(109, 17);
      cbKeepAspectRatio.TabIndex = 14;
      cbKeepAspectRatio.Text = "Keep aspect ratio";
      cbKeepAspectRatio.UseVisualStyleBackColor = true;
      cbKeepAspectRatio.CheckedChanged += new EventHandler(checkBoxKeepAR_CheckedChanged);
      //
      // ctrlSelColorFrame
      //
      ctrlSelColorFrame.Location = new System.Drawing.Point(10, 6);
      ctrlSelColorFrame.Name = "ctrlSelColorFrame";
      ctrlSelColorFrame.SelectedColor = System.Drawing.Color.Gray;
      ctrlSelColorFrame.Size = new System.Drawing.Size(351, 24);
      ctrlSelColorFrame.TabIndex = 1;
      ctrlSelColorFrame.TextDisplay = "Display frame";
      ctrlSelColorFrame.SelectedColorChanged += new CtrlSelColor.ColorEventHandler(ctrlSelColorFrame_SelectedColorChanged);
      //
      // ctrlSelColorFrameSel
      //
      ctrlSelColorFrameSel.Location = new System.Drawing.Point(10, 36);
      ctrlSelColorFrameSel.Name = "ctrlSelColorFrameSel";
      ctrlSelColorFrameSel.SelectedColor = System.Drawing.Color.LimeGreen;
      ctrlSelColorFrameSel.Size = new System.Drawing.Size(351, 24);
      ctrlSelColorFrameSel.TabIndex = 1;
      ctrlSelColorFrameSel.TextDisplay = "Display frame selected";
      ctrlSelColorFrameSel.SelectedColorChanged += new CtrlSelColor.ColorEventHandler(ctrlSelColorFrameSel_SelectedColorChanged);
      //
      // lbVideoBuffer
      //
      lbVideoBuffer.AutoSize = true;
      lbVideoBuffer.Location = new System.Drawing.Point(6, 77);
      lbVideoBuffer.Name = "lbVideoBuffer";
      lbVideoBuffer.Size = new System.Drawing.Size(64, 13);
      lbVideoBuffer.TabIndex = 13;
      lbVideoBuffer.Text = "Video buffer";
      //
      // ctrlVideoBuffer1
      //
      ctrlVideoBuffer1.Delay = 100;
      ctrlVideoBuffer1.Location = new System.Drawing.Point(1, 100);
      ctrlVideoBuffer1.MinBuff = 0;
      ctrlVideoBuffer1.Name = "ctrlVideoBuffer1";
      ctrlVideoBuffer1.Size = new System.Drawing.Size(170, 24);
      ctrlVideoBuffer1.TabIndex = 12;
      ctrlVideoBuffer1.TextColor = System.Drawing.Color.FromArgb(220, 220, 220);
      ctrlVideoBuffer1.DelayChanged += new EventHandler(ctrlVideoBuffer1_DelayChanged);
      //
      // cbColorSpaces
      //
      cbColorSpaces.FormattingEnabled = true;
      cbColorSpaces.Location = new System.Drawing.Point(9, 254);
      cbColorSpaces.Name = "cbColorSpaces";
      cbColorSpaces.Size = new System.Drawing.Size(110, 21);
      cbColorSpaces.TabIndex = 10;
      cbColorSpaces.SelectedIndexChanged += new EventHandler(cbColorSpaces_SelectedIndexChanged);
      //
      // labelColorSpace
      //
      labelColorSpace.AutoSize = true;
      labelColorSpace.Location = new System.Drawing.Point(125, 257);
      labelColorSpace.Name = "labelColorSpace";
      labelColorSpace.Size = new System.Drawing.Size(125, 13);
      labelColorSpace.TabIndex = 11;
      labelColorSpace.Text = "Force output color space";
      //
      // nButtonDefault
      //
      nButtonDefault.Anchor = AnchorStyles.None;
      nButtonDefault.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
      nButtonDefault.HideText = false;
      nButtonDefault.Location = new System.Drawing.Point(9, 332);
      nButtonDefault.Name = "nButtonDefault";
      nButtonDefault.Size = new System.Drawing.Size(177, 22);
      nButtonDefault.Status = CtrlNPicture.ctrlState.Normal;
      nButtonDefault.TabIndex = 9;
      nButtonDefault.Text = "Load default configuration";
      nButtonDefault.ToolTipString = "";
      nButtonDefault.Click += new EventHandler(nButtonDefault_Click);
      //
      // comboBoxVideoScale
      //
      comboBoxVideoScale.FormattingEnabled = true;
      comboBoxVideoScale.Location = new System.Drawing.Point(9, 281);
      comboBoxVideoScale.Name = "comboBoxVideoScale";
      comboBoxVideoScale.Size = new System.Drawing.Size(110, 21);
      comboBoxVideoScale.TabIndex = 6;
      comboBoxVideoScale.Visible = false;
      comboBoxVideoScale.SelectedIndexChanged += new EventHandler(comboBoxVideoScale_SelectedIndexChanged);
      //
      // labelVideoScale
      //
      labelVideoScale.AutoSize = true;
      labelVideoScale.Location = new System.Drawing.Point(125, 284);
      labelVideoScale.Name = "labelVideoScale";
      labelVideoScale.Size = new System.Drawing.Size(70, 13);
      labelVideoScale.TabIndex = 7;
      labelVideoScale.Text = "Video scaling";
      labelVideoScale.Visible = false;
      //
      // checkBoxShowOnlyIMPEG4
      //
      checkBoxShowOnlyIMPEG4.AutoSize = true;
      checkBoxShowOnlyIMPEG4.Location = new System.Drawing.Point(10, 150);
      checkBoxShowOnlyIMPEG4.Name = "checkBoxShowOnlyIMPEG4";
      checkBoxShowOnlyIMPEG4.Size = new System.Drawing.Size(200, 17);
      checkBoxShowOnlyIMPEG4.TabIndex = 5;
      checkBoxShowOnlyIMPEG4.Text = "Show only I-frames in MPEG4 stream";
      checkBoxShowOnlyIMPEG4.UseVisualStyleBackColor = true;
      checkBoxShowOnlyIMPEG4.CheckedChanged += new EventHandler(checkBoxShowOnlyIMPEG4_CheckedChanged);
      //
      // checkBoxDontShowCrashed
      //
      checkBoxDontShowCrashed.AutoSize = true;
      checkBoxDontShowCrashed.Location = new System.Drawing.Point(9, 309);
      checkBoxDontShowCrashed.Name = "checkBoxDontShowCrashed";
      checkBoxDontShowCrashed.Size = new System.Drawing.Size(160, 17);
      checkBoxDontShowCrashed.TabIndex = 5;
      checkBoxDontShowCrashed.Text = "Dont't  show crashed frames";
      checkBoxDontShowCrashed.UseVisualStyleBackColor = true;
      checkBoxDontShowCrashed.Visible = false;
      checkBoxDontShowCrashed.CheckedChanged += new EventHandler(checkBoxDontShowCrashed_CheckedChanged);
      //
      // checkBoxDetectSameStream
      //
      checkBoxDetectSameStream.AutoSize = true;
      checkBoxDetectSameStream.Location = new System.Drawing.Point(10, 175);
      checkBoxDetectSameStream.Name = "checkBoxDetectSameStream";
      checkBoxDetectSameStream.Size = new System.Drawing.Size(143, 17);
      checkBoxDetectSameStream.TabIndex = 5;
      checkBoxDetectSameStream.Text = "Detect the same streams";
      checkBoxDetectSameStream.UseVisualStyleBackColor = true;
      checkBoxDetectSameStream.CheckedChanged += new EventHandler(checkBoxDetectSameStream_CheckedChanged);
      //
      // nCheckBoxMotion
      //
      nCheckBoxMotion.AutoSize = true;
      nCheckBoxMotion.Location = new System.Drawing.Point(6, 519);
      nCheckBoxMotion.Name = "nCheckBoxMotion";
      nCheckBoxMotion.Size = new System.Drawing.Size(124, 17);
      nCheckBoxMotion.TabIndex = 0;
      nCheckBoxMotion.Text = "Show motion regions";
      nCheckBoxMotion.UseVisualStyleBackColor = true;
      nCheckBoxMotion.CheckedChanged += new EventHandler(nCheckBoxMotion_CheckedChanged);
      //
      // labelDisplayFramerate
      //
      labelDisplayFramerate.AutoSize = true;
      labelDisplayFramerate.Location = new System.Drawing.Point(62, 230);
      labelDisplayFramerate.Name = "labelDisplayFramerate";
      labelDisplayFramerate.Size = new System.Drawing.Size(111, 13);
      labelDisplayFramerate.TabIndex = 4;
      labelDisplayFramerate.Text = "Display framerate [fps]";
      //
      // numDisplayFps
      //
      numDisplayFps.Increment = new decimal(new int[] { 10, 0, 0, 0 });
      numDisplayFps.Location = new System.Drawing.Point(9, 228);
      numDisplayFps.Maximum = new decimal(new int[] { 160, 0, 0, 0 });
      numDisplayFps.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numDisplayFps.Name = "numDisplayFps";
      numDisplayFps.Size = new System.Drawing.Size(47, 20);
      numDisplayFps.TabIndex = 3;
      numDisplayFps.Value = new decimal(new int[] { 30, 0, 0, 0 });
      numDisplayFps.ValueChanged += new EventHandler(numDisplayFps_ValueChanged);
      //
      // labelDecMaxFPS
      //
      labelDecMaxFPS.AutoSize = true;
      labelDecMaxFPS.Location = new System.Drawing.Point(62, 204);
      labelDecMaxFPS.Name = "labelDecMaxFPS";
      labelDecMaxFPS.Size = new System.Drawing.Size(206, 13);
      labelDecMaxFPS.TabIndex = 4;
      labelDecMaxFPS.Text = "Maximum number of decoded frames [fps] ";
      //
      // numericUpDownMaxDecFPS
      //
      numericUpDownMaxDecFPS.Increment = new decimal(new int[] { 10, 0, 0, 0 });
      numericUpDownMaxDecFPS.Location = new System.Drawing.Point(9, 202);
      numericUpDownMaxDecFPS.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
      numericUpDownMaxDecFPS.Name = "numericUpDownMaxDecFPS";
      numericUpDownMaxDecFPS.Size = new System.Drawing.Size(47, 20);
      numericUpDownMaxDecFPS.TabIndex = 3;
      numericUpDownMaxDecFPS.ValueChanged += new EventHandler(numericUpDownMaxDecFPS_ValueChanged);
      //
      // tabPageTextOsd
      //
      tabPageTextOsd.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
      tabPageTextOsd.Controls.Add(cbShowIcons);
      tabPageTextOsd.Controls.Add(groupBoxGlobal);
      tabPageTextOsd.Controls.Add(ctrlVideoOsdCfg1);
      tabPageTextOsd.Location = new System.Drawing.Point(4, 25);
      tabPageTextOsd.Name = "tabPageTextOsd";
      tabPageTextOsd.Size = new System.Drawing.Size(364, 500);
      tabPageTextOsd.TabIndex = 2;
      tabPageTextOsd.Text = "OSD";
      //
      // cbShowIcons
      //
      cbShowIcons.AutoSize = true;
      cbShowIcons.Location = new System.Drawing.Point(13, 14);
      cbShowIcons.Name = "cbShowIcons";
      cbShowIcons.Size = new System.Drawing.Size(82, 17);
      cbShowIcons.TabIndex = 16;
      cbShowIcons.Text = "Show Icons";
      cbShowIcons.UseVisualStyleBackColor = true;
      cbShowIcons.CheckedChanged += new EventHandler(cbShowIcons_CheckedChanged);
      //
      // groupBoxGlobal
      //
      groupBoxGlobal.Controls.Add(checkBoxTextShadow);
      groupBoxGlobal.Controls.Add(labelSize);
      groupBoxGlobal.Controls.Add(ctrlSelColorText);
      groupBoxGlobal.Controls.Add(ctrlSelColorTextBg);
      groupBoxGlobal.Controls.Add(numSize);
      groupBoxGlobal.Controls.Add(checkBoxAutoSize);
      groupBoxGlobal.Controls.Add(btnFont);
      groupBoxGlobal.Controls.Add(labelFont);
      groupBoxGlobal.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
      groupBoxGlobal.Location = new System.Drawing.Point(7, 39);
      groupBoxGlobal.Name = "groupBoxGlobal";
      groupBoxGlobal.Size = new System.Drawing.Size(357, 157);
      groupBoxGlobal.TabIndex = 12;
      groupBoxGlobal.TabStop = false;
      groupBoxGlobal.Text = "Font global settings";
      //
      // checkBoxTextShadow
      //
      checkBoxTextShadow.AutoSize = true;
      checkBoxTextShadow.Location = new System.Drawing.Point(6, 39);
      checkBoxTextShadow.Name = "checkBoxTextShadow";
      checkBoxTextShadow.Size = new System.Drawing.Size(124, 17);
      checkBoxTextShadow.TabIndex = 15;
      checkBoxTextShadow.Text = "Enable text shadows";
      checkBoxTextShadow.UseVisualStyleBackColor = true;
      checkBoxTextShadow.CheckedChanged += new EventHandler(checkBoxTextShadow_CheckedChanged);
      //
      // labelSize
      //
      labelSize.AutoSize = true;
      labelSize.Location = new System.Drawing.Point(278, 20);
      labelSize.Name = "labelSize";
      labelSize.Size = new System.Drawing.Size(27, 13);
      labelSize.TabIndex = 14;
      labelSize.Text = "Size";
      //
      // ctrlSelColorText
      //
      ctrlSelColorText.Location = new System.Drawing.Point(5, 90);
      ctrlSelColorText.Name = "ctrlSelColorText";
      ctrlSelColorText.SelectedColor = System.Drawing.Color.Linen;
      ctrlSelColorText.Size = new System.Drawing.Size(346, 24);
      ctrlSelColorText.TabIndex = 9;
      ctrlSelColorText.TextDisplay = "Text";
      ctrlSelColorText.SelectedColorChanged += new CtrlSelColor.ColorEventHandler(ctrlSelColorText_SelectedColorChanged);
      //
      // ctrlSelColorTextBg
      //
      ctrlSelColorTextBg.Location = new System.Drawing.Point(5, 120);
      ctrlSelColorTextBg.Name = "ctrlSelColorTextBg";
      ctrlSelColorTextBg.SelectedColor = System.Drawing.Color.Black;
      ctrlSelColorTextBg.Size = new System.Drawing.Size(346, 24);
      ctrlSelColorTextBg.TabIndex = 10;
      ctrlSelColorTextBg.TextDisplay = "Text background";
      ctrlSelColorTextBg.SelectedColorChanged += new CtrlSelColor.ColorEventHandler(ctrlSelColorTextBg_SelectedColorChanged);
      //
      // numSize
      //
      numSize.Enabled = false;
      numSize.Location = new System.Drawing.Point(217, 16);
      numSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numSize.Name = "numSize";
      numSize.Size = new System.Drawing.Size(55, 20);
      numSize.TabIndex = 13;
      numSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
      numSize.ValueChanged += new EventHandler(numSize_ValueChanged);
      //
      // checkBoxAutoSize
      //
      checkBoxAutoSize.AutoSize = true;
      checkBoxAutoSize.Location = new System.Drawing.Point(6, 19);
      checkBoxAutoSize.Name = "checkBoxAutoSize";
      checkBoxAutoSize.Size = new System.Drawing.Size(184, 17);
      checkBoxAutoSize.TabIndex = 12;
      checkBoxAutoSize.Text = "Auto size (promile of video height)";
      checkBoxAutoSize.UseVisualStyleBackColor = true;
      checkBoxAutoSize.CheckedChanged += new EventHandler(checkBoxAutoSize_CheckedChanged);
      //
      // btnFont
      //
      btnFont.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
      btnFont.HideText = false;
      btnFont.Location = new System.Drawing.Point(6, 62);
      btnFont.Name = "btnFont";
      btnFont.Size = new System.Drawing.Size(90, 22);
      btnFont.Status = CtrlNPicture.ctrlState.Normal;
      btnFont.TabIndex = 10;
      btnFont.Text = "Change font";
      btnFont.ToolTipString = "";
      btnFont.Click += new EventHandler(btnFont_Click);
      //
      // labelFont
      //
      labelFont.AutoSize = true;
      labelFont.Location = new System.Drawing.Point(103, 67);
      labelFont.Name = "labelFont";
      labelFont.Size = new System.Drawing.Size(31, 13);
      labelFont.TabIndex = 11;
      labelFont.Text = "Font:";
      //
      // ctrlVideoOsdCfg1
      //
      ctrlVideoOsdCfg1.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
      ctrlVideoOsdCfg1.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
      ctrlVideoOsdCfg1.Items = null;
      ctrlVideoOsdCfg1.Location = new System.Drawing.Point(8, 202);
      ctrlVideoOsdCfg1.Name = "ctrlVideoOsdCfg1";
      treeNode1.Name = "";
      treeNode1.Text = "";
      ctrlVideoOsdCfg1.Node = treeNode1;
      ctrlVideoOsdCfg1.Size = new System.Drawing.Size(357, 239);
      ctrlVideoOsdCfg1.TabIndex = 3;
      //
      // ctrlSelColorMotion
      //
      ctrlSelColorMotion.Location = new System.Drawing.Point(6, 500);
      ctrlSelColorMotion.Name = "ctrlSelColorMotion";
      ctrlSelColorMotion.SelectedColor = System.Drawing.Color.FromArgb(150, 230, 200, 0);
      ctrlSelColorMotion.Size = new System.Drawing.Size(351, 24);
      ctrlSelColorMotion.TabIndex = 1;
      ctrlSelColorMotion.TextDisplay = "Motion regions";
      ctrlSelColorMotion.SelectedColorChanged += new CtrlSelColor.ColorEventHandler(ctrlSelColorMotion_SelectedColorChanged);
      //
      // tabPageCodec
      //
      tabPageCodec.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
      tabPageCodec.Controls.Add(ctrlCodecSelect1);
      tabPageCodec.Location = new System.Drawing.Point(4, 25);
      tabPageCodec.Name = "tabPageCodec";
      tabPageCodec.Size = new System.Drawing.Size(364, 336);
      tabPageCodec.TabIndex = 3;
      tabPageCodec.Text = "Codecs";
      //
      // ctrlCodecSelect1
      //
      ctrlCodecSelect1.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
      ctrlCodecSelect1.Dock = DockStyle.Top;
      ctrlCodecSelect1.Location = new System.Drawing.Point(0, 0);
      ctrlCodecSelect1.Name = "ctrlCodecSelect1";
      ctrlCodecSelect1.Size = new System.Drawing.Size(364, 322);
      ctrlCodecSelect1.TabIndex = 0;
      //
      // groupBoxMain
      //
      groupBoxMain.Controls.Add(tabControl);
      groupBoxMain.Controls.Add(ctrlSelColorMotion);
      groupBoxMain.Controls.Add(nCheckBoxMotion);
      groupBoxMain.Location = new System.Drawing.Point(1, 0);
      groupBoxMain.Name = "groupBoxMain";
      groupBoxMain.Size = new System.Drawing.Size(375, 520);
      groupBoxMain.TabIndex = 6;
      groupBoxMain.TabStop = false;
      groupBoxMain.Text = "Video setup";
      //
      // CtrlVideoPanelCfg
      //
      BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
      Controls.Add(groupBoxMain);
      ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
      Name = "CtrlVideoPanelCfg";
      Padding = new Padding(25, 25, 0, 0);
      Size = new System.Drawing.Size(385, 601);
      tableLayoutPanel1.ResumeLayout(false);
      tabControl.ResumeLayout(false);
      tabPageGeneral.ResumeLayout(false);
      tabPageGeneral.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)numDisplayFps).EndInit();
      ((System.ComponentModel.ISupportInitialize)numericUpDownMaxDecFPS).EndInit();
      tabPageTextOsd.ResumeLayout(false);
      tabPageTextOsd.PerformLayout();
      groupBoxGlobal.ResumeLayout(false);
      groupBoxGlobal.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)numSize).EndInit();
      groupBoxMain.ResumeLayout(false);
      groupBoxMain.PerformLayout();
      ResumeLayout(false);
    }

    #endregion
  }
}

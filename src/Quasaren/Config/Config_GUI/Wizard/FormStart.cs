/*
 * FormStart is the first page of the setup wizard. Instance keeps a single page and builds a new
 * one once the old one is disposed. The constructor translates the static strings, builds the
 * controls, colors them from the palette and fills in the translated captions. When shown, the
 * page selects the radio button matching Root.ModeRun, shows the mode choice only in all-in-one
 * mode, and loads the show-on-startup flag from the WizardManager settings. Clicking the checkbox
 * saves that flag at once, and Next either closes the page or moves on to FormDevices.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.Wizard;

namespace Quasaren.Config.Config_GUI.Wizard
{
    using Root = global::Quasaren.Common.Root;
  /// <summary>
  /// Wizard first form
  /// </summary>
  public class FormStart : FormBaseWiz
  {
    #region Members
    /// <summary>
    /// Static member
    /// </summary>
    private static FormStart singleton = null;
   
    /// <summary>
    /// Text of label information (translated by Globalizator)
    /// </summary>
    public static string text_info = "Wizard helps to do initial configuration of QUASAREN application";
    /// <summary>
    /// These control fields stay null until InitializeComponent creates them, so the constructor
    /// must call it before any palette or text line touches them.
    /// </summary>
    private CheckBox checkBoxAutoStart;
    private Label labelWelcome;
    private Label labelCd;
    private Label labelQUASARENAs;
    private RadioButton rBServer;
    private RadioButton rBClient;
    private RadioButton rBServerClient;

    #endregion
    #region Properties
    /// <summary>
    /// Gets object of type FormStart
    /// </summary>
    public static FormStart Instance
    {
      get
      {
        // A disposed page is replaced by a fresh one, so closing a wizard page never leaves
        // callers holding a dead form.
        if (singleton == null || singleton.IsDisposed)
          singleton = new FormStart();
        return singleton;
      }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Constructor - creates new instance of FormStart
    /// </summary>
    public FormStart()
    {
      // Static strings are translated before the controls are built, so SetTexts below reads the
      // translated text_info.
      Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(FormStart), "");
      // Every line after this dereferences the control fields created here, so this call has to
      // come first.
      InitializeComponent();
      this.checkBoxAutoStart.BackColor = BasePalette.Transparent;
      this.checkBoxAutoStart.ForeColor = BasePalette.Gainsboro;

      this.labelWelcome.BackColor = BasePalette.Transparent;
      this.labelWelcome.ForeColor = BasePalette.TextOrange;
      this.labelCd.BackColor = BasePalette.Transparent;
      this.labelWelcome.ForeColor = BasePalette.TextOrange;
      this.labelCd.BackColor = BasePalette.Transparent;
      this.labelCd.ForeColor = BasePalette.TextOrange;
      this.labelQUASARENAs.BackColor = BasePalette.Transparent;
      this.labelQUASARENAs.ForeColor = BasePalette.TextOrange;
      this.rBServer.BackColor = BasePalette.Transparent;
      this.rBServer.ForeColor = BasePalette.TextOrange;
      this.rBClient.BackColor = BasePalette.Transparent;
      this.rBClient.ForeColor = BasePalette.TextOrange;
      this.rBServerClient.BackColor = BasePalette.Transparent;
      this.rBServerClient.ForeColor = BasePalette.TextOrange;
      // The first page has no previous step, so the back button is hidden.
      this.ctrlNPictureBack.Visible = false;
      // The designer set English captions; SetTexts replaces them, so it has to run after
      // InitializeComponent.
      SetTexts();
    }

    /// <summary>
    /// Every caption comes from StaticTexts or text_info, and the window title joins two texts as
    /// "A - B".
    /// </summary>
    private void SetTexts()
    {
      this.labelWelcome.Text = StaticTexts.text_welcome;
      this.labelCd.Text = StaticTexts.text_toTheQUASARENSetupWizard;
      this.checkBoxAutoStart.Text = StaticTexts.text_showOnStartup;
      this.labelInfo.Text = FormStart.text_info;
      this.Text = StaticTexts.text_wizard + @" - " + StaticTexts.text_inroduction;
      
      this.labelQUASARENAs.Text = StaticTexts.text_configureQUASARENAs;
      this.rBServer.Text = StaticTexts.text_server;
      this.rBClient.Text = StaticTexts.text_client;
      // The combined option joins the server and client texts with a slash, so it follows their
      // translation without needing a text of its own.
      this.rBServerClient.Text = StaticTexts.text_server + @"/" + StaticTexts.text_client;
    }
    #endregion

    #region Methods

    private void checkBoxAutoStart_Click(object sender, EventArgs e)
    {
      // Saved on every click so the startup choice persists even if the wizard is cancelled later.
      WizardManager.Instance.Settings.ShouldShow = checkBoxAutoStart.Checked;
      WizardManager.Instance.SaveSettings();
    }

    private void ctrlNPictureNext_Click(object sender, EventArgs e)
    {
      // In all-in-one mode this page is the whole wizard: Next closes the form instead of moving
      // on to the devices page.
      if (Root.ModeRun == ApplicationMode.ModeAllInOne)
      {
        this.Close();
        return;
      }

      // FormDevices.Instance hands back a fresh page if the earlier one was disposed.
      ShowNext(FormDevices.Instance);
    }

    /// <summary>
    /// Shown is raised the first time a form instance is displayed, so this setup runs once for
    /// each instance that Instance creates.
    /// </summary>
    private void FormStart_Shown(object sender, EventArgs e)
    {
      // The radio buttons mirror the mode the application is running in, overriding the designer
      // default of server.
      switch (Root.ModeRun)
      {
        case ApplicationMode.ModeClient:
          this.rBClient.Checked = true;
          break;
        case ApplicationMode.ModeServer:
          this.rBServer.Checked = true;
          break;
        // All-in-one has no radio button of its own, so it is shown as server/client.
        case ApplicationMode.ModeAllInOne:
        case ApplicationMode.ModeServerClient:
          this.rBServerClient.Checked = true;
          break;

      }
      // The mode choice is shown only in all-in-one mode; other modes see the welcome text alone.
      if (Root.ModeRun == ApplicationMode.ModeAllInOne)
        SetAppModeConfiguration(true);
      else
        SetAppModeConfiguration(false);
      // Read on every showing so a reused instance reflects the saved setting.
      this.checkBoxAutoStart.Checked = WizardManager.Instance.Settings.ShouldShow;
    }
    /// <summary>
    /// The label and all three radio buttons share one flag, so the mode choice is shown or hidden
    /// as a whole.
    /// </summary>
    private void SetAppModeConfiguration(bool val)
    {
      this.labelQUASARENAs.Visible = val;
      this.rBClient.Visible = val;
      this.rBServer.Visible = val;
      this.rBServerClient.Visible = val;
    }


    /// <summary>
	  /// Returns true if running client
	  /// </summary>
	  public bool Client
	  {
		  get
		  {
  			// Only the client button counts here; server and server/client both give false.
  			return this.rBClient.Checked;
		  }
	  }

    /// <summary>
    /// Any state other than client or server, including none checked, maps to server/client.
    /// </summary>
    public ApplicationMode AppMode
    {
      get
      {
        // Radio buttons in the same container exclude each other, so at most one branch matches;
        // client is tested first, then server.
        if(rBClient.Checked)
          return ApplicationMode.ModeClient;
        else if (rBServer.Checked)
          return ApplicationMode.ModeServer;
        return ApplicationMode.ModeServerClient;
      }
    }
    #endregion
    #region Implemented abstract members

    /// <summary>
    /// Once the form is disposed, IsDisposed becomes true, and the next call to Instance builds a
    /// new FormStart.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    #region Private
    /// <summary>
    /// InitializeComponent never assigns a container, so this stays null and the check in Dispose
    /// skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Creates the page's own controls and wires the Next click, checkbox click and Shown handlers.
    /// SetChildIndex(control, 0) brings each control to the front in turn, so the last one listed
    /// ends up frontmost, above the base form's controls.
    /// </summary>
    private void InitializeComponent()
    {
            this.checkBoxAutoStart = new CheckBox();
            this.labelWelcome = new Label();
            this.labelCd = new Label();
            this.labelQUASARENAs = new Label();
            this.rBServer = new RadioButton();
            this.rBClient = new RadioButton();
            this.rBServerClient = new RadioButton();
            this.SuspendLayout();
            // 
            // ctrlNPictureNext
            // 
            this.ctrlNPictureNext.Click += new EventHandler(this.ctrlNPictureNext_Click);
            // 
            // checkBoxAutoStart
            // 
            this.checkBoxAutoStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBoxAutoStart.AutoSize = true;
            this.checkBoxAutoStart.BackColor = BasePalette.Transparent;
            this.checkBoxAutoStart.ForeColor = BasePalette.Gainsboro;
            this.checkBoxAutoStart.Location = new System.Drawing.Point(29, 514);
            this.checkBoxAutoStart.Name = "checkBoxAutoStart";
            this.checkBoxAutoStart.Size = new System.Drawing.Size(103, 17);
            this.checkBoxAutoStart.TabIndex = 12;
            this.checkBoxAutoStart.Text = "Show on startup";
            this.checkBoxAutoStart.UseVisualStyleBackColor = false;
            this.checkBoxAutoStart.Click += new EventHandler(this.checkBoxAutoStart_Click);
            // 
            // labelWelcome
            // 
            this.labelWelcome.AutoSize = true;
            this.labelWelcome.BackColor = BasePalette.Transparent;
            this.labelWelcome.Font = new System.Drawing.Font("Tahoma", 60F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWelcome.ForeColor = BasePalette.TextOrange;
            this.labelWelcome.Location = new System.Drawing.Point(16, 49);
            this.labelWelcome.Name = "labelWelcome";
            this.labelWelcome.Size = new System.Drawing.Size(363, 97);
            this.labelWelcome.TabIndex = 13;
            this.labelWelcome.Text = "Welcome";
            // 
            // labelCd
            // 
            this.labelCd.AutoSize = true;
            this.labelCd.BackColor = BasePalette.Transparent;
            this.labelCd.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelCd.ForeColor = BasePalette.TextOrange;
            this.labelCd.Location = new System.Drawing.Point(28, 146);
            this.labelCd.Name = "labelCd";
            this.labelCd.Size = new System.Drawing.Size(464, 25);
            this.labelCd.TabIndex = 14;
            this.labelCd.Text = "to the Calsavex Management System setup wizard.";
            // 
            // labelQUASARENAs
            // 
            this.labelQUASARENAs.AutoSize = true;
            this.labelQUASARENAs.BackColor = BasePalette.Transparent;
            this.labelQUASARENAs.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelQUASARENAs.ForeColor = System.Drawing.Color.White;
            this.labelQUASARENAs.Location = new System.Drawing.Point(28, 215);
            this.labelQUASARENAs.Name = "labelQUASARENAs";
            this.labelQUASARENAs.Size = new System.Drawing.Size(186, 25);
            this.labelQUASARENAs.TabIndex = 15;
            this.labelQUASARENAs.Text = "Configure QUASAREN as:";
            // 
            // rBServer
            // 
            this.rBServer.AutoSize = true;
            this.rBServer.BackColor = BasePalette.Transparent;
            this.rBServer.Checked = true;
            this.rBServer.Font = new System.Drawing.Font("Tahoma", 12F);
            this.rBServer.ForeColor = System.Drawing.Color.White;
            this.rBServer.Location = new System.Drawing.Point(49, 243);
            this.rBServer.Name = "rBServer";
            this.rBServer.Size = new System.Drawing.Size(70, 23);
            this.rBServer.TabIndex = 16;
            this.rBServer.TabStop = true;
            this.rBServer.Text = "server";
            this.rBServer.UseVisualStyleBackColor = false;
            // 
            // rBClient
            // 
            this.rBClient.AutoSize = true;
            this.rBClient.BackColor = BasePalette.Transparent;
            this.rBClient.Font = new System.Drawing.Font("Tahoma", 12F);
            this.rBClient.ForeColor = System.Drawing.Color.White;
            this.rBClient.Location = new System.Drawing.Point(49, 272);
            this.rBClient.Name = "rBClient";
            this.rBClient.Size = new System.Drawing.Size(64, 23);
            this.rBClient.TabIndex = 17;
            this.rBClient.Text = "client";
            this.rBClient.UseVisualStyleBackColor = false;
            // 
            // rBServerClient
            // 
            this.rBServerClient.AutoSize = true;
            this.rBServerClient.BackColor = BasePalette.Transparent;
            this.rBServerClient.Font = new System.Drawing.Font("Tahoma", 12F);
            this.rBServerClient.ForeColor = System.Drawing.Color.White;
            this.rBServerClient.Location = new System.Drawing.Point(49, 301);
            this.rBServerClient.Name = "rBServerClient";
            this.rBServerClient.Size = new System.Drawing.Size(113, 23);
            this.rBServerClient.TabIndex = 18;
            this.rBServerClient.Text = "server/client";
            this.rBServerClient.UseVisualStyleBackColor = false;
            // 
            // FormStart
            // 
            this.Controls.Add(this.rBServerClient);
            this.Controls.Add(this.rBClient);
            this.Controls.Add(this.rBServer);
            this.Controls.Add(this.labelQUASARENAs);
            this.Controls.Add(this.labelCd);
            this.Controls.Add(this.labelWelcome);
            this.Controls.Add(this.checkBoxAutoStart);
            this.Name = "FormStart";
            this.Text = "FormStart";
            this.Shown += new EventHandler(this.FormStart_Shown);
            this.Controls.SetChildIndex(this.labelInfo, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureCancel, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureNext, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureBack, 0);
            this.Controls.SetChildIndex(this.checkBoxAutoStart, 0);
            this.Controls.SetChildIndex(this.labelWelcome, 0);
            this.Controls.SetChildIndex(this.labelCd, 0);
            this.Controls.SetChildIndex(this.labelQUASARENAs, 0);
            this.Controls.SetChildIndex(this.rBServer, 0);
            this.Controls.SetChildIndex(this.rBClient, 0);
            this.Controls.SetChildIndex(this.rBServerClient, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    
    #endregion
  }
}

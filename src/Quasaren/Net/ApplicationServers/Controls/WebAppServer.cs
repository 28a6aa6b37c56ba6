/*
 * A WinForms user control that starts, stops and restarts the web server obtained from
 * ServiceLocator, and edits its port and HTTPS settings. The constructor first loads the saved
 * settings into the controls, then shows the server's current state and subscribes to
 * ServerStateChanged. SetState is the one place that sets the status label and decides which of
 * Start and Stop is enabled. The setting handlers write to
 * ApplicationSettingsManager.Configuration and save at once. Dispose removes the event
 * subscription, so the long-lived server does not keep this control reachable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using static Quasaren.Common.Root;
using Quasaren.Common.WebServer.Abstractions;
using Quasaren.Forms;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Net.ApplicationServers.Controls;

public class WebAppServer : UserControl
{
    public WebAppServer()
    {
        InitializeComponent();

        // InitializeComponent must run first because it creates every control used below. This
        // title replaces the designer's fixed title.
        nGroupBox.Text = global::Quasaren.Common.Static.StaticTexts.text_webAppClient;
        // Assigning Checked here fires checkBox1_CheckedChanged, because InitializeComponent has
        // already wired it, so loading the form saves the settings once.
        checkBox1.Checked = ApplicationSettingsManager.Configuration.UseHttps;
        // This also fires ValueChanged and saves again. NumericUpDown throws if ApiPort lies
        // outside its 1..64000 range.
        numericUpDown_RTSPPort.Value = ApplicationSettingsManager.Configuration.ApiPort;

        // The current state is read first so the label and buttons are right before any
        // ServerStateChanged event arrives.
        SetState(ServiceLocator.GetService<IWebServer>().AppIsRunning);
        // Dispose removes this handler; any other path that subscribes must remove its handler
        // there as well.
        ServiceLocator.GetService<IWebServer>().ServerStateChanged += WebAppServer_ServerStateChanged;

        // When UseHttps is false, Checked keeps its default and no CheckedChanged fires. Without
        // this call the certificate buttons would stay enabled, as the designer leaves them.
        SetupVisibilityForCertificateButtons();
        
        // This runs after InitializeComponent, so these texts overwrite the designer's English
        // defaults.
        SetTranslation();
    }

    private void SetTranslation()
    {
        ButtonSetupCertificate.Text = global::Quasaren.Common.Static.StaticTexts.text_Certificate_SetupCertificate;
        ButtonGenerateSelfSignCertificate.Text = global::Quasaren.Common.Static.StaticTexts.text_Certificate_GenerateSelfSignCertificate;
        
        
        ctrlNPicture_WebAppDiagnostic.Text = global::Quasaren.Common.Static.StaticTexts.text_diagnostic;
        label_RTSPPort.Text = global::Quasaren.Common.Static.StaticTexts.text_port;
        ctrlNPicture_RTSPReset.Text = global::Quasaren.Common.Static.StaticTexts.text_restart;
        ctrlNPicture_RTSPOpen.Text = global::Quasaren.Common.Static.StaticTexts.text_run;
        ctrlNPicture_RTSPClose.Text = global::Quasaren.Common.Static.StaticTexts.text_stop;
    }

    /// <summary>
    /// ServerStateChanged may be raised off the UI thread. Invoke runs SetState on the thread that
    /// owns the label.
    /// </summary>
    private void WebAppServer_ServerStateChanged(object sender, bool e)
    {
        // Invoke is synchronous. The thread raising the event waits until SetState has finished on
        // the UI thread.
        if (label_serverIs_.InvokeRequired)
        {
            label_serverIs_.Invoke(new Action(() => { SetState(e); }));
        }
        else
        {
            SetState(e);
        }
    }


    /// <summary>
    /// The HTTPS choice is saved the moment it changes. The certificate buttons are enabled only
    /// while HTTPS is on.
    /// </summary>
    private void checkBox1_CheckedChanged(object sender, EventArgs e)
    {
        SetupVisibilityForCertificateButtons();

        ApplicationSettingsManager.Configuration.UseHttps = checkBox1.Checked;
        ApplicationSettingsManager.Save();
    }

    /// <summary>
    /// Both certificate buttons follow the HTTPS box. This method is called from the constructor
    /// and from the box's CheckedChanged handler.
    /// </summary>
    private void SetupVisibilityForCertificateButtons()
    {
        if (checkBox1.Checked)
        {
            ButtonGenerateSelfSignCertificate.Enabled = true;
            ButtonSetupCertificate.Enabled = true;
        }
        else
        {
            ButtonGenerateSelfSignCertificate.Enabled = false;
            ButtonSetupCertificate.Enabled = false;
        }
    }

    /// <summary>
    /// Every step of the spinner saves the settings. The cast to int cannot overflow because the
    /// control limits values to 1..64000.
    /// </summary>
    private void numericUpDown_RTSPPort_ValueChanged(object sender, EventArgs e)
    {
        ApplicationSettingsManager.Configuration.ApiPort = (int)numericUpDown_RTSPPort.Value;
        ApplicationSettingsManager.Save();
    }

    private async void ctrlNPicture_RTSPOpen_Click(object sender, EventArgs e)
    {
        // The license dialog appears only until it is accepted once. Only DialogResult.Yes stores
        // acceptance; any other result leaves the server stopped.
        if (!ApplicationSettingsManager.Configuration.LicenseAccepted)
        {
            // ShowDialog is modal, so the code below runs only after the license dialog closes.
            var result = new WebAppLicense().ShowDialog();

            if (result == DialogResult.Yes)
            {
                ApplicationSettingsManager.Configuration.LicenseAccepted = true;
                ApplicationSettingsManager.Save();
            }
        }

        // This is checked again so a Yes in the dialog above starts the server on the same click.
        if (ApplicationSettingsManager.Configuration.LicenseAccepted)
        {
            // Start is already disabled while the server runs, but this check still blocks a
            // second Run if a click arrives before the state event.
            if (!ServiceLocator.GetService<IWebServer>().AppIsRunning)
            {
                // Run executes on the thread pool and is not awaited. The buttons change only when
                // the server raises ServerStateChanged.
                _ = Task.Run(() => { return ServiceLocator.GetService<IWebServer>().Run(); });
            }
        }
    }

    private async void ctrlNPicture_RTSPClose_Click(object sender, EventArgs e)
    {
        // A click while the server is stopped does nothing. After Stop completes, the label is
        // updated only through ServerStateChanged.
        if (ServiceLocator.GetService<IWebServer>().AppIsRunning)
        {
            await ServiceLocator.GetService<IWebServer>().Stop();
        }
    }

    private async void ctrlNPicture_RTSPReset_Click(object sender, EventArgs e)
    {
        // Restart is offered only for a running server; otherwise the click does nothing.
        if (ServiceLocator.GetService<IWebServer>().AppIsRunning)
        {
            // Restart is not awaited either, so the text below appears at once and the next state
            // event replaces it.
            _ = Task.Run(() => { return ServiceLocator.GetService<IWebServer>().Restart(); });
            
            label_serverIs_.Text = global::Quasaren.Common.Static.StaticTexts.text_serverWWWRestarted;
        }
    }

    /// <summary>
    /// Start and Stop are never enabled together, so only the action that fits the current state
    /// can be clicked.
    /// </summary>
    private void SetState(bool state)
    {
        // Stopped shows yellow text and running shows WhiteSmoke. Both replace the designer's
        // gray.
        if (state == false)
        {
            label_serverIs_.ForeColor = Color.Yellow;
            label_serverIs_.Text = global::Quasaren.Common.Static.StaticTexts.text_serverIsntRunning;

            ctrlNPicture_RTSPOpen.Enabled = true;
            ctrlNPicture_RTSPClose.Enabled = false;
        }
        else
        {
            label_serverIs_.ForeColor = Color.WhiteSmoke;
            label_serverIs_.Text = global::Quasaren.Common.Static.StaticTexts.text_serverIsRunning;

            ctrlNPicture_RTSPOpen.Enabled = false;
            ctrlNPicture_RTSPClose.Enabled = true;
        }
    }

    private void ctrlNPicture_WebAppDiagnostic_Click(object sender, EventArgs e)
    {
        Windows.ShowWebServerDiagnostic();
    }

    private void ButtonGenerateSelfSignCertificate_Click(object sender, EventArgs e)
    {
        // These modal dialogs can be opened only while HTTPS is checked, because their buttons are
        // disabled otherwise.
        new WebAppServerGenerateSelfSignCertificate().ShowDialog();
    }

    private void ButtonSetupCertificate_Click_1(object sender, EventArgs e)
    {
        new WebAppServerSetupCertificate().ShowDialog();
    }

    protected override void Dispose(bool disposing)
    {
        // The handler is removed only on the disposing path, because a finalizer must not touch
        // other managed objects such as the server.
        if (disposing)
        {
            ServiceLocator.GetService<IWebServer>().ServerStateChanged -= WebAppServer_ServerStateChanged;
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Port 554 and the English texts are defaults that the constructor and
    /// SetTranslation overwrite. The Autorun box is both disabled and hidden.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        nGroupBox = new NGroupBox();
        ButtonGenerateSelfSignCertificate = new CtrlNPicture();
        ButtonSetupCertificate = new CtrlNPicture();
        checkBox1 = new CheckBox();
        label_RTSPPort = new Label();
        ctrlNPicture_WebAppDiagnostic = new CtrlNPicture();
        numericUpDown_RTSPPort = new NumericUpDown();
        checkBox_RTSPAutorun = new CheckBox();
        label_serverIs_ = new Label();
        ctrlNPicture_RTSPReset = new CtrlNPicture();
        ctrlNPicture_RTSPClose = new CtrlNPicture();
        ctrlNPicture_RTSPOpen = new CtrlNPicture();
        timer_RTSPServer = new Timer(components);
        nGroupBox.SuspendLayout();
        ((ISupportInitialize)numericUpDown_RTSPPort).BeginInit();
        SuspendLayout();

        nGroupBox.Controls.Add(ButtonGenerateSelfSignCertificate);
        nGroupBox.Controls.Add(ButtonSetupCertificate);
        nGroupBox.Controls.Add(checkBox1);
        nGroupBox.Controls.Add(label_RTSPPort);
        nGroupBox.Controls.Add(ctrlNPicture_WebAppDiagnostic);
        nGroupBox.Controls.Add(numericUpDown_RTSPPort);
        nGroupBox.Controls.Add(checkBox_RTSPAutorun);
        nGroupBox.Controls.Add(label_serverIs_);
        nGroupBox.Controls.Add(ctrlNPicture_RTSPReset);
        nGroupBox.Controls.Add(ctrlNPicture_RTSPClose);
        nGroupBox.Controls.Add(ctrlNPicture_RTSPOpen);
        nGroupBox.Dock = DockStyle.Top;
        nGroupBox.Location = new Point(0, 0);
        nGroupBox.Margin = new Padding(4, 5, 4, 5);
        nGroupBox.Name = "nGroupBox";
        nGroupBox.Padding = new Padding(4, 5, 4, 5);
        nGroupBox.Size = new Size(337, 315);
        nGroupBox.TabIndex = 3;
        nGroupBox.TabStop = false;
        nGroupBox.Text = "VSS WEB CLIENT";

        ButtonGenerateSelfSignCertificate.BackColor = Color.FromArgb(105, 105, 105);
        ButtonGenerateSelfSignCertificate.HideText = false;
        ButtonGenerateSelfSignCertificate.Location = new Point(9, 253);
        ButtonGenerateSelfSignCertificate.Margin = new Padding(4, 5, 4, 5);
        ButtonGenerateSelfSignCertificate.Name = "ButtonGenerateSelfSignCertificate";
        ButtonGenerateSelfSignCertificate.Size = new Size(304, 22);
        ButtonGenerateSelfSignCertificate.Status = CtrlNPicture.ctrlState.Normal;
        ButtonGenerateSelfSignCertificate.TabIndex = 119;
        ButtonGenerateSelfSignCertificate.Text = "Generate self sign certificate";
        ButtonGenerateSelfSignCertificate.ToolTipString = "";
        ButtonGenerateSelfSignCertificate.Click += ButtonGenerateSelfSignCertificate_Click;

        ButtonSetupCertificate.BackColor = Color.FromArgb(105, 105, 105);
        ButtonSetupCertificate.HideText = false;
        ButtonSetupCertificate.Location = new Point(9, 207);
        ButtonSetupCertificate.Margin = new Padding(4, 5, 4, 5);
        ButtonSetupCertificate.Name = "ButtonSetupCertificate";
        ButtonSetupCertificate.Size = new Size(304, 22);
        ButtonSetupCertificate.Status = CtrlNPicture.ctrlState.Normal;
        ButtonSetupCertificate.TabIndex = 118;
        ButtonSetupCertificate.Text = "Setup certificate";
        ButtonSetupCertificate.ToolTipString = "";
        ButtonSetupCertificate.Click += ButtonSetupCertificate_Click_1;

        checkBox1.AutoSize = true;
        checkBox1.Location = new Point(4, 165);
        checkBox1.Margin = new Padding(4, 5, 4, 5);
        checkBox1.Name = "checkBox1";
        checkBox1.RightToLeft = RightToLeft.Yes;
        checkBox1.Size = new Size(89, 29);
        checkBox1.TabIndex = 117;
        checkBox1.Text = "HTTPS";
        checkBox1.UseVisualStyleBackColor = true;
        checkBox1.CheckedChanged += checkBox1_CheckedChanged;

        label_RTSPPort.AutoSize = true;
        label_RTSPPort.Location = new Point(4, 135);
        label_RTSPPort.Margin = new Padding(4, 0, 4, 0);
        label_RTSPPort.Name = "label_RTSPPort";
        label_RTSPPort.Size = new Size(48, 25);
        label_RTSPPort.TabIndex = 115;
        label_RTSPPort.Text = "Port:";

        ctrlNPicture_WebAppDiagnostic.BackColor = Color.FromArgb(105, 105, 105);
        ctrlNPicture_WebAppDiagnostic.HideText = false;
        ctrlNPicture_WebAppDiagnostic.Location = new Point(206, 123);
        ctrlNPicture_WebAppDiagnostic.Margin = new Padding(4, 5, 4, 5);
        ctrlNPicture_WebAppDiagnostic.Name = "ctrlNPicture_WebAppDiagnostic";
        ctrlNPicture_WebAppDiagnostic.Size = new Size(107, 22);
        ctrlNPicture_WebAppDiagnostic.Status = CtrlNPicture.ctrlState.Normal;
        ctrlNPicture_WebAppDiagnostic.TabIndex = 114;
        ctrlNPicture_WebAppDiagnostic.Text = "Diagnostic";
        ctrlNPicture_WebAppDiagnostic.ToolTipString = "";
        ctrlNPicture_WebAppDiagnostic.Click += ctrlNPicture_WebAppDiagnostic_Click;

        numericUpDown_RTSPPort.BorderStyle = BorderStyle.None;
        numericUpDown_RTSPPort.Location = new Point(121, 128);
        numericUpDown_RTSPPort.Margin = new Padding(4, 5, 4, 5);
        numericUpDown_RTSPPort.Maximum = new decimal(new int[] { 64000, 0, 0, 0 });
        numericUpDown_RTSPPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numericUpDown_RTSPPort.Name = "numericUpDown_RTSPPort";
        numericUpDown_RTSPPort.Size = new Size(79, 27);
        numericUpDown_RTSPPort.TabIndex = 113;
        numericUpDown_RTSPPort.TextAlign = HorizontalAlignment.Right;
        numericUpDown_RTSPPort.Value = new decimal(new int[] { 554, 0, 0, 0 });
        numericUpDown_RTSPPort.ValueChanged += numericUpDown_RTSPPort_ValueChanged;

        checkBox_RTSPAutorun.AutoSize = true;
        checkBox_RTSPAutorun.Enabled = false;
        checkBox_RTSPAutorun.Location = new Point(206, 82);
        checkBox_RTSPAutorun.Margin = new Padding(4, 5, 4, 5);
        checkBox_RTSPAutorun.Name = "checkBox_RTSPAutorun";
        checkBox_RTSPAutorun.Size = new Size(103, 29);
        checkBox_RTSPAutorun.TabIndex = 112;
        checkBox_RTSPAutorun.Text = "Autorun";
        checkBox_RTSPAutorun.UseVisualStyleBackColor = true;
        checkBox_RTSPAutorun.Visible = false;

        label_serverIs_.AutoSize = true;
        label_serverIs_.ForeColor = Color.FromArgb(220, 220, 220);
        label_serverIs_.Location = new Point(4, 83);
        label_serverIs_.Margin = new Padding(4, 0, 4, 0);
        label_serverIs_.Name = "label_serverIs_";
        label_serverIs_.Size = new Size(168, 25);
        label_serverIs_.TabIndex = 109;
        label_serverIs_.Text = "Server isn't running.";

        ctrlNPicture_RTSPReset.BackColor = Color.FromArgb(105, 105, 105);
        ctrlNPicture_RTSPReset.HideText = false;
        ctrlNPicture_RTSPReset.Location = new Point(206, 40);
        ctrlNPicture_RTSPReset.Margin = new Padding(4, 5, 4, 5);
        ctrlNPicture_RTSPReset.Name = "ctrlNPicture_RTSPReset";
        ctrlNPicture_RTSPReset.Size = new Size(107, 22);
        ctrlNPicture_RTSPReset.Status = CtrlNPicture.ctrlState.Normal;
        ctrlNPicture_RTSPReset.TabIndex = 108;
        ctrlNPicture_RTSPReset.Text = "Restart";
        ctrlNPicture_RTSPReset.ToolTipString = "";
        ctrlNPicture_RTSPReset.Click += ctrlNPicture_RTSPReset_Click;

        ctrlNPicture_RTSPClose.BackColor = Color.FromArgb(105, 105, 105);
        ctrlNPicture_RTSPClose.HideText = false;
        ctrlNPicture_RTSPClose.Location = new Point(107, 40);
        ctrlNPicture_RTSPClose.Margin = new Padding(4, 5, 4, 5);
        ctrlNPicture_RTSPClose.Name = "ctrlNPicture_RTSPClose";
        ctrlNPicture_RTSPClose.Size = new Size(93, 22);
        ctrlNPicture_RTSPClose.Status = CtrlNPicture.ctrlState.Normal;
        ctrlNPicture_RTSPClose.TabIndex = 107;
        ctrlNPicture_RTSPClose.Text = "Stop";
        ctrlNPicture_RTSPClose.ToolTipString = "";
        ctrlNPicture_RTSPClose.Click += ctrlNPicture_RTSPClose_Click;

        ctrlNPicture_RTSPOpen.BackColor = Color.FromArgb(105, 105, 105);
        ctrlNPicture_RTSPOpen.HideText = false;
        ctrlNPicture_RTSPOpen.Location = new Point(9, 40);
        ctrlNPicture_RTSPOpen.Margin = new Padding(4, 5, 4, 5);
        ctrlNPicture_RTSPOpen.Name = "ctrlNPicture_RTSPOpen";
        ctrlNPicture_RTSPOpen.Size = new Size(93, 22);
        ctrlNPicture_RTSPOpen.Status = CtrlNPicture.ctrlState.Normal;
        ctrlNPicture_RTSPOpen.TabIndex = 106;
        ctrlNPicture_RTSPOpen.Text = "Start";
        ctrlNPicture_RTSPOpen.ToolTipString = "";
        ctrlNPicture_RTSPOpen.Click += ctrlNPicture_RTSPOpen_Click;

        timer_RTSPServer.Enabled = true;
        timer_RTSPServer.Interval = 1000;

        AutoScaleDimensions = new SizeF(10F, 25F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(nGroupBox);
        Margin = new Padding(4, 5, 4, 5);
        Name = "WebAppServer";
        Size = new Size(337, 345);
        nGroupBox.ResumeLayout(false);
        nGroupBox.PerformLayout();
        ((ISupportInitialize)numericUpDown_RTSPPort).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// This container owns timer_RTSPServer, so disposing it in Dispose also disposes the timer.
    /// </summary>
    private IContainer components;
    private NGroupBox nGroupBox;
    private Label label_RTSPPort;
    private CtrlNPicture ctrlNPicture_WebAppDiagnostic;
    /// <summary>
    /// Limited to 1..64000 by the designer. A saved ApiPort outside this range makes the
    /// constructor throw.
    /// </summary>
    private NumericUpDown numericUpDown_RTSPPort;
    private CheckBox checkBox_RTSPAutorun;
    /// <summary>
    /// Written by SetState and by the Restart handler; the next state event overwrites the Restart
    /// text.
    /// </summary>
    private Label label_serverIs_;
    private CtrlNPicture ctrlNPicture_RTSPReset;
    private CtrlNPicture ctrlNPicture_RTSPClose;
    private CtrlNPicture ctrlNPicture_RTSPOpen;
    private Timer timer_RTSPServer;
    /// <summary>
    /// HTTPS toggle. Each change saves UseHttps and enables or disables the certificate buttons.
    /// </summary>
    private CheckBox checkBox1;
    private CtrlNPicture ButtonGenerateSelfSignCertificate;
    private CtrlNPicture ButtonSetupCertificate;
}

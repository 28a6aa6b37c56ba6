/*
 * A dialog that shows a report text in a rich text box above an OK button docked to the bottom
 * right, and highlights the last written line. Setting Report fills the box. CloseParent becomes
 * true whenever the form closes, for the caller to read after the dialog ends.
 */
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.BackUpWriter.BackUpWriterCommon.Forms;

public class FormReport : NBaseForm {
    private CtrlNPicture btnOK;
    private Panel panel_bottom;
    private RichTextBox rtxtReport;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Determines wever to close parent form or not
    /// </summary>
    public bool CloseParent { get; set; }
    /// <summary>
    /// Window name
    /// </summary>
    public string WindowName { set { Text = value; } }
    /// <summary>
    /// Report message
    /// </summary>
    public string Report {
        set {
            rtxtReport.Text = value;

            // Text ending in a line break, as ReportBuilder output does, gives an empty last entry
            // in Lines, so the second-to-last entry is the final written line. Find selects its
            // first occurrence.
            if(value != null && rtxtReport.Lines.Length > 1) {
                try {
                    rtxtReport.SelectionStart = rtxtReport.Find(rtxtReport.Lines[rtxtReport.Lines.Length - 2]);
                    rtxtReport.SelectionLength = rtxtReport.Lines[rtxtReport.Lines.Length - 2].Length;
                    rtxtReport.SelectionFont = new Font("Arial", 12, FontStyle.Bold);
                    rtxtReport.SelectionColor = Color.Navy;
                }
                catch(Exception _ex) {
                    // Errors while highlighting are shown in a message box instead of being passed
                    // on, and the text stays in the box.
                    NMessageBox.ShowF(_ex.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Initializes the report
    /// </summary>
    public FormReport() {
        InitializeComponent();
        btnOK.BackColor = BasePalette.DimGray;
        TopMost = TopLevel = true;
    }
    /// <summary>
    /// OK button click
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e) {
        DialogResult = DialogResult.OK;
        this.Close();
    }
    /// <summary>
    /// on closing
    /// </summary>
    private void FormReport_FormClosing(object sender, FormClosingEventArgs e) {
        // Set on every close, whether through OK, the title bar or code, so it does not show which
        // way the dialog ended.
        CloseParent = true;
    }

    protected override void Dispose(bool disposing) {
        if(disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        btnOK = new CtrlNPicture();
        panel_bottom = new Panel();
        rtxtReport = new RichTextBox();
        panel_bottom.SuspendLayout();
        SuspendLayout();
        // 
        // btnOK
        // 
        btnOK.BackColor = Color.FromArgb(105, 105, 105);
        btnOK.Dock = DockStyle.Right;
        btnOK.HideText = false;
        btnOK.Location = new Point(746, 0);
        btnOK.Name = "btnOK";
        btnOK.Size = new Size(62, 22);
        btnOK.Status = CtrlNPicture.ctrlState.Normal;
        btnOK.TabIndex = 0;
        btnOK.Text = "OK";
        btnOK.ToolTipString = "";
        btnOK.Click += new EventHandler(btnOK_Click);
        // 
        // panel_bottom
        // 
        panel_bottom.Controls.Add(btnOK);
        panel_bottom.Dock = DockStyle.Bottom;
        panel_bottom.Location = new Point(0, 394);
        panel_bottom.Name = "panel_bottom";
        panel_bottom.Padding = new Padding(0, 0, 15, 0);
        panel_bottom.Size = new Size(823, 25);
        panel_bottom.TabIndex = 1;
        // 
        // rtxtReport
        // 
        rtxtReport.Dock = DockStyle.Fill;
        rtxtReport.Location = new Point(0, 0);
        rtxtReport.Name = "rtxtReport";
        rtxtReport.Size = new Size(823, 394);
        rtxtReport.TabIndex = 2;
        rtxtReport.Text = "";
        // 
        // FormReport
        // 
        ClientSize = new Size(823, 419);
        Controls.Add(rtxtReport);
        Controls.Add(panel_bottom);
        Name = "FormReport";
        ShowIcon = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "FormReport";
        TopMost = true;
        FormClosing += new FormClosingEventHandler(FormReport_FormClosing);
        panel_bottom.ResumeLayout(false);
        ResumeLayout(false);
    }
}

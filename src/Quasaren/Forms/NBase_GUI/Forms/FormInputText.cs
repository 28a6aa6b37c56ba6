/*
 * Modal single-line text prompt, normally used through the shared Instance. ShowForm fills the box
 * and title, blocks in ShowDialog and returns one shared result object, which the Shown handler
 * resets to Cancel with empty text and the Ok button overwrites with OK and the typed text.
 */
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Forms;

public class FormInputText : Form
{
    private static FormInputText singleton;

    /// <summary>
    /// Created on first use; a form closed after ShowDialog is hidden rather than disposed, so the
    /// same instance can be shown again.
    /// </summary>
    public static FormInputText Instance
    {
        get
        {
            return singleton ?? (singleton = new FormInputText());
        }
    }

    /// <summary>
    /// Reused for every call, so a result returned earlier changes when the dialog is shown again.
    /// </summary>
    private readonly InputTextResult result = new();
    private NGroupBox nGroupBox1;
    private NTextBox textBox1;
    private CtrlNPicture nButtonCancel;
    private CtrlNPicture nButtonOk;

    /// <summary>
    ///     Wymagana zmienna projektanta.
    /// </summary>
    private readonly System.ComponentModel.IContainer components = null;

    private FormInputText()
    {
        InitializeComponent();

        nButtonOk.BackColor = BasePalette.DimGray;
        nButtonCancel.BackColor = BasePalette.DimGray;
        BackColor = BasePalette.Graphite;
        ForeColor = BasePalette.Gainsboro;
    }

    /// <summary>
    /// Builds a separate instance, not the singleton, with prompt and text prefilled.
    /// </summary>
    public FormInputText(string description, string text) : this()
    {
        nGroupBox1.Text = description;
        textBox1.Text = text;
    }

    private void nButtonOk_Click(object sender, System.EventArgs e)
    {
        result.Result = DialogResult.OK;
        result.Text = textBox1.Text;
        Close();
    }

    /// <summary>
    /// Defaults the result when the form appears, so closing without Ok reports Cancel and empty
    /// text.
    /// </summary>
    private void FormEmailAddressInput_Shown(object sender, System.EventArgs e)
    {
        result.Result = DialogResult.Cancel;
        result.Text = "";
    }

    private void nButtonCancel_Click(object sender, System.EventArgs e)
    {
        result.Result = DialogResult.Cancel;
        result.Text = "";
        Close();
    }

    public InputTextResult ShowForm(string sourceText, string title)
    {
        result.Text = sourceText;
        textBox1.Text = sourceText;
        nGroupBox1.Text = title;
        // Blocks until a button or the window's close button ends the modal loop.
        ShowDialog();

        return result;
    }
    
    /// <summary>
    ///     Wyczyść wszystkie używane zasoby.
    /// </summary>
    /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
    protected override void Dispose(bool disposing)
    {
        if ((disposing && components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    #region Kod wygenerowany przez Projektanta formularzy systemu Windows

    /// <summary>
    ///     Metoda wymagana do obsługi projektanta — nie należy modyfikować
    ///     jej zawartości w edytorze kodu.
    /// </summary>
    private void InitializeComponent()
    {
        nButtonOk = new CtrlNPicture();
        nButtonCancel = new CtrlNPicture();
        nGroupBox1 = new NGroupBox();
        textBox1 = new NTextBox();
        nGroupBox1.SuspendLayout();
        SuspendLayout();
        // 
        // nButtonOk
        // 
        nButtonOk.Anchor = AnchorStyles.None;
        nButtonOk.BackColor = CalsavexPalette.BasePalette.DimGray;
        nButtonOk.Location = new System.Drawing.Point(301, 73);
        nButtonOk.Name = "nButtonOk";
        nButtonOk.Size = new System.Drawing.Size(67, 22);
        nButtonOk.Status = CtrlNPicture.ctrlState.enabled;
        nButtonOk.TabIndex = 11;
        nButtonOk.Text = "Ok";
        nButtonOk.ToolTipString = "";
        nButtonOk.Click += nButtonOk_Click;
        // 
        // nButtonCancel
        // 
        nButtonCancel.Anchor = AnchorStyles.None;
        nButtonCancel.BackColor = CalsavexPalette.BasePalette.DimGray;
        nButtonCancel.Location = new System.Drawing.Point(374, 73);
        nButtonCancel.Name = "nButtonCancel";
        nButtonCancel.Size = new System.Drawing.Size(67, 22);
        nButtonCancel.Status = CtrlNPicture.ctrlState.enabled;
        nButtonCancel.TabIndex = 10;
        nButtonCancel.Text = "Cancel";
        nButtonCancel.ToolTipString = "";
        nButtonCancel.Click += nButtonCancel_Click;
        // 
        // nGroupBox1
        // 
        nGroupBox1.Controls.Add(textBox1);
        nGroupBox1.Location = new System.Drawing.Point(2, 3);
        nGroupBox1.Name = "nGroupBox1";
        nGroupBox1.Size = new System.Drawing.Size(443, 64);
        nGroupBox1.TabIndex = 1;
        nGroupBox1.TabStop = false;
        nGroupBox1.Text = "nGroupBoxEmail";
        // 
        // textBox1
        // 
        textBox1.Location = new System.Drawing.Point(9, 25);
        textBox1.MaxLength = 128;
        textBox1.Name = "textBox1";
        textBox1.Size = new System.Drawing.Size(426, 20);
        textBox1.TabIndex = 0;
        // 
        // FormInputText
        // 
        BackColor = BasePalette.Graphite;
        ClientSize = new System.Drawing.Size(449, 102);
        Controls.Add(nButtonOk);
        Controls.Add(nButtonCancel);
        Controls.Add(nGroupBox1);
        ForeColor = BasePalette.Gainsboro;
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        Name = "FormInputText";
        StartPosition = FormStartPosition.CenterParent;
        Shown += FormEmailAddressInput_Shown;
        nGroupBox1.ResumeLayout(false);
        nGroupBox1.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
    public class InputTextResult
    {
        public string Text { get; set; }
        public DialogResult Result { get; set; }
    }
}

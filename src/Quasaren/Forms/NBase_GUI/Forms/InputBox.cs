/*
 * Prompts for one line of text in a modal window and hands the edited text back through a ref
 * argument. Each static ShowDialog call builds a new form, blocks in the inherited ShowDialog,
 * then copies Result into the caller's variable and returns the DialogResult that the Ok or Cancel
 * handler set. The two constructors differ only in password masking and the Focus request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.NBase_GUI.Forms;

/// <summary>
/// Modal prompt for one line of text, used through the static ShowDialog overloads.
/// </summary>
public class InputBox : Form
{
    private CtrlNPicture ctrlNPicture_Cancel;
    private CtrlNPicture ctrlNPictureOk;
    private Label  labelCaption;
   
    private NTextBox textBoxText;
    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private readonly IContainer components = null;

    private InputBox()
    {
    }

    /// <summary>
    /// Used by the four-argument ShowDialog. InitializeComponent must run first because it creates
    /// the label, text box and buttons that the following lines write to.
    /// </summary>
    private InputBox(string formCaption, string caption, string text, char passwordChar)
    {
        InitializeComponent();

        // Repeats the palette values InitializeComponent already assigns, so the look matches the
        // three-argument path.
        labelCaption.ForeColor = BasePalette.Gainsboro;
        ctrlNPictureOk.BackColor = BasePalette.DimGray;
        ctrlNPicture_Cancel.BackColor = BasePalette.DimGray;

        BackColor = BasePalette.Graphite;
        Text = formCaption;
        labelCaption.Text = caption;
        textBoxText.Text = text;
        // Each typed character is shown as this character. '\0' leaves the text readable.
        textBoxText.PasswordChar = passwordChar;
    }

    /// <summary>
    /// Used by the three-argument ShowDialog. PasswordChar is left unset, so the text is shown as
    /// typed.
    /// </summary>
    private InputBox(string formCaption, string caption, string text)
    {
        InitializeComponent();

        Text = formCaption;
        labelCaption.Text = caption;
        textBoxText.Text = text;

        textBoxText.Focus();
    }

    /// <summary>
    /// Reads the text box live, so it holds the last edit whether the dialog ended with Ok, Cancel
    /// or the window frame.
    /// </summary>
    public string Result
    {
        get { return textBoxText.Text; }
    }

    /// <summary>
    /// text is always overwritten with the box contents, even after Cancel. Check the returned
    /// DialogResult before using it.
    /// </summary>
    public static DialogResult ShowDialog(string formCaption, string caption, ref string text, char passwordChar)
    {
        var inputbox = new InputBox(formCaption, caption, text, passwordChar);
        var dr = inputbox.ShowDialog();
        // Still readable here because a form closed from ShowDialog is hidden, not disposed.
        text = inputbox.Result;

        return dr;
    }

    /// <summary>
    /// Same flow as the overload above, without setting a masking character.
    /// </summary>
    public static DialogResult ShowDialog(string formCaption, string caption, ref string text)
    {
        var inputbox = new InputBox(formCaption, caption, text);
        var dr = inputbox.ShowDialog();
        text = inputbox.Result;

        return dr;
    }

    private void ctrlNPictureOk_Click(object sender, EventArgs e)
    {
        // Setting DialogResult on a modal form already ends ShowDialog. Close keeps that value.
        DialogResult = DialogResult.OK;
        Close();
    }

    private void ctrlNPicture_Cancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        labelCaption = new Label();
        textBoxText = new NTextBox();
        ctrlNPictureOk = new CtrlNPicture();
        ctrlNPicture_Cancel = new CtrlNPicture();
        SuspendLayout();
        // 
        // labelCaption
        // 
        labelCaption.AutoSize = true;
        labelCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)9.75, FontStyle.Regular, GraphicsUnit.Point, 238);
        labelCaption.ForeColor = BasePalette.Gainsboro;
        labelCaption.Location = new System.Drawing.Point(12, 17);
        labelCaption.Name = "labelCaption";
        labelCaption.Size = new System.Drawing.Size(54, 16);
        labelCaption.TabIndex = 105;
        labelCaption.Text = "Caption";
        // 
        // textBoxText
        // 
        textBoxText.Location = new System.Drawing.Point(12, 36);
        textBoxText.Name = "textBoxText";
        textBoxText.Size = new System.Drawing.Size(281, 20);
        textBoxText.TabIndex = 106;
        // 
        // ctrlNPictureOk
        // 
        ctrlNPictureOk.BackColor = BasePalette.DimGray;
        ctrlNPictureOk.Location = new System.Drawing.Point(157, 70);
        ctrlNPictureOk.Name = "ctrlNPictureOk";
        ctrlNPictureOk.Size = new System.Drawing.Size(65, 22);
        ctrlNPictureOk.Status = CtrlNPicture.ctrlState.enabled;
        ctrlNPictureOk.TabIndex = 104;
        ctrlNPictureOk.Text = "Ok";
        ctrlNPictureOk.ToolTipString = "";
        ctrlNPictureOk.Click += ctrlNPictureOk_Click;
        // 
        // ctrlNPicture_Cancel
        // 
        ctrlNPicture_Cancel.BackColor = BasePalette.DimGray;
        ctrlNPicture_Cancel.Location = new System.Drawing.Point(228, 70);
        ctrlNPicture_Cancel.Name = "ctrlNPicture_Cancel";
        ctrlNPicture_Cancel.Size = new System.Drawing.Size(65, 22);
        ctrlNPicture_Cancel.Status = CtrlNPicture.ctrlState.enabled;
        ctrlNPicture_Cancel.TabIndex = 103;
        ctrlNPicture_Cancel.Text = "Cancel";
        ctrlNPicture_Cancel.ToolTipString = "";
        ctrlNPicture_Cancel.Click += ctrlNPicture_Cancel_Click;
        // 
        // InputBox
        // 
        BackColor = BasePalette.Graphite ;
        ClientSize = new System.Drawing.Size(305, 104);
        Controls.Add(textBoxText);
        Controls.Add(labelCaption);
        Controls.Add(ctrlNPictureOk);
        Controls.Add(ctrlNPicture_Cancel);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "InputBox";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "InputBox";
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}

using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.NBase_GUI.Forms;

/// <summary>
/// Base window for other screens: Graphite background, Tahoma 8.25 and a fixed tool-window border.
/// </summary>
public class NBaseForm : Form
{
    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private readonly System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Nothing in this class sets this flag; derived forms decide its value.
    /// </summary>
    protected bool IsCancel;

    public NBaseForm()
    {
        InitializeComponent();
        // Runs after InitializeComponent so these colours and the font replace the designer
        // values.
        _InitializeControlsColor();
        _InitializeTexts();
    }

    private void _InitializeControlsColor()
    {
        ForeColor = BasePalette.GraySelect;
        BackColor = BasePalette.Graphite;
        Font = new Font("Tahoma", (float)8.25, FontStyle.Regular, GraphicsUnit.Point, 238);
        // This later assignment is the foreground colour that takes effect. The GraySelect value
        // above is overwritten.
        ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);

    }

    private void _InitializeTexts()
    {
    }


    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(NBaseForm));
        SuspendLayout();
        // 
        // NBaseForm
        // 
        ClientSize = new Size(816, 518);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "NBaseForm";
        Text = "NBaseForm";
        ResumeLayout(false);
    }

    #endregion
}

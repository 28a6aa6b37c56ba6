using System.Drawing;

namespace Quasaren.Forms.NBase_GUI.Forms;

/// <summary>
/// Hint pop-up that shows only text, with its font and colours taken from the designer setup below.
/// </summary>
public class FormHintText : FormHint
{
    /// <summary>
    ///     Wymagana zmienna projektanta.
    /// </summary>
    private readonly System.ComponentModel.IContainer components = null;

    public FormHintText()
    {
        InitializeComponent();
        // This placeholder stays visible until the caller assigns its own TextHint.
        TextHint = "Text";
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

    #region Kod generowany przez Projektanta składników

    /// <summary>
    ///     Metoda wymagana przy obsłudze projektanta — nie należy modyfikować
    ///     jej zawartości w edytorze kodu.
    /// </summary>
    private void InitializeComponent()
    {
        SuspendLayout();
        // 
        // FormHintText
        // 
        BackColor = Color.White;
        ClientSize = new Size(76, 45);
        ColorText = Color.White;
        FontText = new Font("Arial", (float)18, FontStyle.Regular, GraphicsUnit.Point, 238);
        Location = new Point(0, 0);
        Name = "FormHintText";
        TextHint = "Text";
        ResumeLayout(false);
    }

    #endregion
}

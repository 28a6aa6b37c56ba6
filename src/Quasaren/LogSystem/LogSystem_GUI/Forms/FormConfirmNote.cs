using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Vss.Enums;
using Quasaren.Vss.Logs;

namespace Quasaren.LogSystem.LogSystem_GUI.Forms;
using Root = global::Quasaren.Common.Root;

/// <summary>
/// Asks for the note of a log confirmation. OK writes the note into Log.ConfirmedNote; a log with
/// an Id is confirmed in the log database under the current login, a log without one (the
/// "mark all" case) is left for the caller to confirm.
/// </summary>
public class FormConfirmNote : Form
{
    private readonly TextBox textBoxNote;

    public FormConfirmNote()
    {
        Text = StaticTexts.text_confirm;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = false;
        MaximizeBox = false;
        ClientSize = new Size(360, 170);

        Label labelNote = new Label { Text = StaticTexts.text_note, Location = new Point(10, 10), AutoSize = true };
        textBoxNote = new TextBox { Multiline = true, Location = new Point(10, 30), Size = new Size(340, 95), MaxLength = 255 };
        Button buttonOk = new Button { Text = StaticTexts.text_OK, Location = new Point(194, 135), Size = new Size(75, 25) };
        Button buttonCancel = new Button { Text = StaticTexts.text_Cancel, DialogResult = DialogResult.Cancel, Location = new Point(275, 135), Size = new Size(75, 25) };
        buttonOk.Click += buttonOk_Click;
        Controls.AddRange(new Control[] { labelNote, textBoxNote, buttonOk, buttonCancel });
        AcceptButton = buttonOk;
        CancelButton = buttonCancel;
    }

    /// <summary>
    /// The log being confirmed.
    /// </summary>
    public CurrentLog Log { get; set; }

    private void buttonOk_Click(object sender, EventArgs e)
    {
        Log.ConfirmedNote = textBoxNote.Text;
        if (Log.Id > 0)
        {
            if (Log.Category == LogCategory.Device)
                Root.LogSystemObject.SetConfirmLogDevice(Log.Date, Log.Id, Log.ConfirmedNote, Root.BaseQuasarenRoot.CurrentLogin);
            else if (Log.Category == LogCategory.Application)
                Root.LogSystemObject.SetConfirmLogApplication(Log.Date, Log.Id, Log.ConfirmedNote, Root.BaseQuasarenRoot.CurrentLogin);
        }
        DialogResult = DialogResult.OK;
    }
}

using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.Pos.PosDevice;

namespace Quasaren.Pos.Controls
{
    /// <summary>
    /// Chooses which fields of a plate reading the OSD text shows (ANPR_OSD.TextBuilder) and the
    /// caption of each: one row a field, a check box for NumberOk{Field}Selected and a text box for
    /// NumberOk{Field}Text. It edits the object it is connected to, an ANPR_OCRSettings or a Pos,
    /// which both hold these fields under the same names.
    /// </summary>
    public class CtrlANPR_OSD : UserControl
    {
        private static readonly string[] Fields = { "DateAndTime", "Status", "Plate", "Country", "Access", "Zone", "Confidence", "Direction", "Description" };

        private readonly CheckBox[] checks = new CheckBox[Fields.Length];
        private readonly TextBox[] texts = new TextBox[Fields.Length];
        private object settings;
        private bool lockEvents = false;

        public CtrlANPR_OSD()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.WrapContents = false;
            panel.AutoScroll = true;
            for (int i = 0; i < Fields.Length; i++)
            {
                checks[i] = new CheckBox();
                checks[i].ForeColor = Color.White;
                checks[i].Size = new Size(20, 20);
                checks[i].CheckedChanged += Field_Changed;
                texts[i] = new TextBox();
                texts[i].Size = new Size(170, 20);
                texts[i].TextChanged += Field_Changed;
                FlowLayoutPanel row = new FlowLayoutPanel();
                row.Size = new Size(200, 26);
                row.Controls.Add(checks[i]);
                row.Controls.Add(texts[i]);
                panel.Controls.Add(row);
            }
            Controls.Add(panel);
            Enabled = false;
        }

        public void InitializeConnection(ANPR_OCRSettings ocrSettings)
        {
            Connect(ocrSettings);
        }

        public void InitializeConnection(Pos pos)
        {
            Connect(pos);
        }

        /// <summary>
        /// Shows the fields of the object; from then on every change is written into it. With
        /// null the control is emptied and disabled.
        /// </summary>
        private void Connect(object target)
        {
            settings = target;
            lockEvents = true;
            for (int i = 0; i < Fields.Length; i++)
            {
                checks[i].Checked = target != null && (bool)Field(i, "Selected").GetValue(target);
                texts[i].Text = target == null ? "" : (string)Field(i, "Text").GetValue(target);
            }
            lockEvents = false;
            Enabled = target != null;
        }

        private FieldInfo Field(int i, string part)
        {
            return settings.GetType().GetField("NumberOk" + Fields[i] + part);
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            if (lockEvents || settings == null)
                return;
            int i = Array.IndexOf(checks, sender);
            if (i >= 0)
                Field(i, "Selected").SetValue(settings, checks[i].Checked);
            else
            {
                i = Array.IndexOf(texts, sender);
                Field(i, "Text").SetValue(settings, texts[i].Text);
            }
        }
    }
}

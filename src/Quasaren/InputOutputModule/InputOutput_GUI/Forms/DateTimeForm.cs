using System;
using System.Windows.Forms;
using Quasaren.Common.Static;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms
{
    /// <summary>
    /// Asks for a date (a special day of a schedule). Date is the day picked when the dialog is
    /// left with Save, else DateTime.MinValue.
    /// </summary>
    public class DateTimeForm : Quasaren.Forms.FenvaZa.NBaseDialog
    {
        private DateTimePicker dateTimePicker;

        public DateTimeForm()
        {
            dateTimePicker = new DateTimePicker();
            SuspendLayout();
            dateTimePicker.Format = DateTimePickerFormat.Short;
            dateTimePicker.Location = new System.Drawing.Point(12, 12);
            dateTimePicker.Name = "dateTimePicker";
            dateTimePicker.Size = new System.Drawing.Size(207, 21);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.Add(dateTimePicker);
            Text = StaticTexts.text_date;
            ResumeLayout(false);
        }

        public DateTime Date { get; private set; } = DateTime.MinValue;

        private void btnSave_Click(object sender, EventArgs e)
        {
            Date = dateTimePicker.Value.Date;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

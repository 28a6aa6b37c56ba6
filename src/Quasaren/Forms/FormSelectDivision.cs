using System;
using System.Windows.Forms;
using Quasaren.Common.Enums;

namespace Quasaren.Forms
{
    /// <summary>
    /// Asks for the layout of a new division of a user layout button (CtrlNPictureDivisionList):
    /// a list of the Division values; OK returns the one chosen in DivisionSelected.
    /// </summary>
    public class FormSelectDivision : Form
    {
        private ListBox listBoxDivisions;
        private Button buttonOk;
        private Button buttonCancel;

        public FormSelectDivision()
        {
            InitializeComponent();
            foreach (Division division in Enum.GetValues(typeof(Division)).Cast<Division>().Distinct())
                listBoxDivisions.Items.Add(division);
            listBoxDivisions.SelectedIndex = 0;
        }

        public Division DivisionSelected
        {
            get { return (Division)listBoxDivisions.SelectedItem; }
        }

        private void listBoxDivisions_DoubleClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.listBoxDivisions = new ListBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // listBoxDivisions
            // 
            this.listBoxDivisions.Location = new System.Drawing.Point(12, 12);
            this.listBoxDivisions.Name = "listBoxDivisions";
            this.listBoxDivisions.Size = new System.Drawing.Size(200, 264);
            this.listBoxDivisions.TabIndex = 0;
            this.listBoxDivisions.DoubleClick += new EventHandler(this.listBoxDivisions_DoubleClick);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(56, 284);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(137, 284);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormSelectDivision
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(224, 319);
            this.Controls.Add(this.listBoxDivisions);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormSelectDivision";
            this.Text = "Division";
            this.ResumeLayout(false);
        }
    }
}

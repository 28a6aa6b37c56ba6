namespace Quasaren.Config.Config_GUI.Forms
{
    partial class IPNReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPNReportForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxFromYear = new System.Windows.Forms.TextBox();
            this.textBoxFromMonth = new System.Windows.Forms.TextBox();
            this.textBoxFromDay = new System.Windows.Forms.TextBox();
            this.textBoxToYear = new System.Windows.Forms.TextBox();
            this.textBoxToMonth = new System.Windows.Forms.TextBox();
            this.textBoxToDay = new System.Windows.Forms.TextBox();
            this.textBoxFromHour = new System.Windows.Forms.TextBox();
            this.textBoxToHour = new System.Windows.Forms.TextBox();
            this.textBoxFromMinutes = new System.Windows.Forms.TextBox();
            this.textBoxToMinutes = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ctrlNPicture2 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture1 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nComboBoxValueType = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.nComboBoxSortingOrder = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.nComboBoxCounterID = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.nComboBoxTableMins = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Counter ID : [id]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Table (Sampling) [s] :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 173);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Sorting order : ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 217);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Value type :";
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(40, 260);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(28, 13);
            this.lblPath.TabIndex = 10;
            this.lblPath.Text = "path";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "From";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "To";
            // 
            // textBoxFromYear
            // 
            this.textBoxFromYear.Location = new System.Drawing.Point(48, 5);
            this.textBoxFromYear.MaxLength = 4;
            this.textBoxFromYear.Name = "textBoxFromYear";
            this.textBoxFromYear.Size = new System.Drawing.Size(40, 20);
            this.textBoxFromYear.TabIndex = 13;
            this.textBoxFromYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxFromYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFromYear_KeyPress);
            // 
            // textBoxFromMonth
            // 
            this.textBoxFromMonth.Location = new System.Drawing.Point(96, 5);
            this.textBoxFromMonth.MaxLength = 2;
            this.textBoxFromMonth.Name = "textBoxFromMonth";
            this.textBoxFromMonth.Size = new System.Drawing.Size(27, 20);
            this.textBoxFromMonth.TabIndex = 14;
            this.textBoxFromMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxFromDay
            // 
            this.textBoxFromDay.Location = new System.Drawing.Point(129, 5);
            this.textBoxFromDay.MaxLength = 2;
            this.textBoxFromDay.Name = "textBoxFromDay";
            this.textBoxFromDay.Size = new System.Drawing.Size(27, 20);
            this.textBoxFromDay.TabIndex = 15;
            this.textBoxFromDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxToYear
            // 
            this.textBoxToYear.Location = new System.Drawing.Point(48, 45);
            this.textBoxToYear.MaxLength = 4;
            this.textBoxToYear.Name = "textBoxToYear";
            this.textBoxToYear.Size = new System.Drawing.Size(40, 20);
            this.textBoxToYear.TabIndex = 16;
            this.textBoxToYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxToMonth
            // 
            this.textBoxToMonth.Location = new System.Drawing.Point(96, 45);
            this.textBoxToMonth.MaxLength = 2;
            this.textBoxToMonth.Name = "textBoxToMonth";
            this.textBoxToMonth.Size = new System.Drawing.Size(27, 20);
            this.textBoxToMonth.TabIndex = 17;
            this.textBoxToMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxToDay
            // 
            this.textBoxToDay.Location = new System.Drawing.Point(129, 45);
            this.textBoxToDay.MaxLength = 2;
            this.textBoxToDay.Name = "textBoxToDay";
            this.textBoxToDay.Size = new System.Drawing.Size(27, 20);
            this.textBoxToDay.TabIndex = 18;
            this.textBoxToDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxFromHour
            // 
            this.textBoxFromHour.Location = new System.Drawing.Point(181, 5);
            this.textBoxFromHour.MaxLength = 2;
            this.textBoxFromHour.Name = "textBoxFromHour";
            this.textBoxFromHour.Size = new System.Drawing.Size(27, 20);
            this.textBoxFromHour.TabIndex = 19;
            this.textBoxFromHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxToHour
            // 
            this.textBoxToHour.Location = new System.Drawing.Point(181, 45);
            this.textBoxToHour.MaxLength = 2;
            this.textBoxToHour.Name = "textBoxToHour";
            this.textBoxToHour.Size = new System.Drawing.Size(27, 20);
            this.textBoxToHour.TabIndex = 20;
            this.textBoxToHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxFromMinutes
            // 
            this.textBoxFromMinutes.Location = new System.Drawing.Point(226, 5);
            this.textBoxFromMinutes.MaxLength = 2;
            this.textBoxFromMinutes.Name = "textBoxFromMinutes";
            this.textBoxFromMinutes.Size = new System.Drawing.Size(27, 20);
            this.textBoxFromMinutes.TabIndex = 21;
            this.textBoxFromMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxToMinutes
            // 
            this.textBoxToMinutes.Location = new System.Drawing.Point(226, 45);
            this.textBoxToMinutes.MaxLength = 2;
            this.textBoxToMinutes.Name = "textBoxToMinutes";
            this.textBoxToMinutes.Size = new System.Drawing.Size(27, 20);
            this.textBoxToMinutes.TabIndex = 22;
            this.textBoxToMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(210, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(10, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = ":";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(210, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 13);
            this.label9.TabIndex = 24;
            this.label9.Text = ":";
            // 
            // ctrlNPicture2
            // 
            this.ctrlNPicture2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture2.HideText = false;
            this.ctrlNPicture2.Location = new System.Drawing.Point(12, 251);
            this.ctrlNPicture2.Name = "ctrlNPicture2";
            this.ctrlNPicture2.Size = new System.Drawing.Size(22, 22);
            this.ctrlNPicture2.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Idle;
            this.ctrlNPicture2.TabIndex = 9;
            this.ctrlNPicture2.Text = "...";
            this.ctrlNPicture2.ToolTipString = "";
            this.ctrlNPicture2.Click += new System.EventHandler(this.ctrlNPicture2_Click);
            // 
            // ctrlNPicture1
            // 
            this.ctrlNPicture1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture1.HideText = false;
            this.ctrlNPicture1.Location = new System.Drawing.Point(133, 333);
            this.ctrlNPicture1.Name = "ctrlNPicture1";
            this.ctrlNPicture1.Size = new System.Drawing.Size(137, 22);
            this.ctrlNPicture1.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Idle;
            this.ctrlNPicture1.TabIndex = 4;
            this.ctrlNPicture1.Text = "Save report";
            this.ctrlNPicture1.ToolTipString = "";
            this.ctrlNPicture1.Click += new System.EventHandler(this.ctrlNPicture1_Click);
            // 
            // nComboBoxValueType
            // 
            this.nComboBoxValueType.FormattingEnabled = true;
            this.nComboBoxValueType.Location = new System.Drawing.Point(143, 209);
            this.nComboBoxValueType.Name = "nComboBoxValueType";
            this.nComboBoxValueType.Size = new System.Drawing.Size(121, 21);
            this.nComboBoxValueType.TabIndex = 3;
            // 
            // nComboBoxSortingOrder
            // 
            this.nComboBoxSortingOrder.FormattingEnabled = true;
            this.nComboBoxSortingOrder.Location = new System.Drawing.Point(143, 165);
            this.nComboBoxSortingOrder.Name = "nComboBoxSortingOrder";
            this.nComboBoxSortingOrder.Size = new System.Drawing.Size(121, 21);
            this.nComboBoxSortingOrder.TabIndex = 2;
            // 
            // nComboBoxCounterID
            // 
            this.nComboBoxCounterID.FormattingEnabled = true;
            this.nComboBoxCounterID.Location = new System.Drawing.Point(144, 80);
            this.nComboBoxCounterID.Name = "nComboBoxCounterID";
            this.nComboBoxCounterID.Size = new System.Drawing.Size(121, 21);
            this.nComboBoxCounterID.TabIndex = 0;
            // 
            // nComboBoxTableMins
            // 
            this.nComboBoxTableMins.FormattingEnabled = true;
            this.nComboBoxTableMins.Location = new System.Drawing.Point(144, 120);
            this.nComboBoxTableMins.Name = "nComboBoxTableMins";
            this.nComboBoxTableMins.Size = new System.Drawing.Size(121, 21);
            this.nComboBoxTableMins.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(53, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "YYYY";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(97, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(25, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "MM";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(130, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 13);
            this.label12.TabIndex = 28;
            this.label12.Text = "DD";
            // 
            // IPNReportForm
            // 
            this.ClientSize = new System.Drawing.Size(276, 367);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.nComboBoxTableMins);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxToMinutes);
            this.Controls.Add(this.textBoxFromMinutes);
            this.Controls.Add(this.textBoxToHour);
            this.Controls.Add(this.textBoxFromHour);
            this.Controls.Add(this.textBoxToDay);
            this.Controls.Add(this.textBoxToMonth);
            this.Controls.Add(this.textBoxToYear);
            this.Controls.Add(this.textBoxFromDay);
            this.Controls.Add(this.textBoxFromMonth);
            this.Controls.Add(this.textBoxFromYear);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.ctrlNPicture2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ctrlNPicture1);
            this.Controls.Add(this.nComboBoxValueType);
            this.Controls.Add(this.nComboBoxSortingOrder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nComboBoxCounterID);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "IPNReportForm";
            this.Text = "Reports";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox nComboBoxCounterID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox nComboBoxSortingOrder;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox nComboBoxValueType;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture2;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxFromYear;
        private System.Windows.Forms.TextBox textBoxFromMonth;
        private System.Windows.Forms.TextBox textBoxFromDay;
        private System.Windows.Forms.TextBox textBoxToYear;
        private System.Windows.Forms.TextBox textBoxToMonth;
        private System.Windows.Forms.TextBox textBoxToDay;
        private System.Windows.Forms.TextBox textBoxFromHour;
        private System.Windows.Forms.TextBox textBoxToHour;
        private System.Windows.Forms.TextBox textBoxFromMinutes;
        private System.Windows.Forms.TextBox textBoxToMinutes;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private object _sync = new object();
        private System.Windows.Forms.ComboBox nComboBoxTableMins;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
    }
}

using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using System;
using System.Windows.Forms;


namespace WebAppDiagnostics
{
    partial class WebAppServerDiagnostic
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlnPicture1;
        private Label labelClients;
        private Label label_Statistics;
        private DataGridViewTextBoxColumn Header;
        private DataGridViewTextBoxColumn User;
        private DataGridViewTextBoxColumn IP;
        private DataGridViewTextBoxColumn Port;
        private Label label_connectionsCount;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            panel1 = new Panel();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            ctrlnPicture1 = new CtrlNPicture();
            labelClients = new Label();
            label_Statistics = new Label();
            label_connectionsCount = new Label();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(184, 184, 184);
            panel1.Location = new System.Drawing.Point(3, 26);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(300, 1);
            panel1.TabIndex = 85;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle4.NullValue = "0";
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle4;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.GridColor = System.Drawing.Color.Black;
            dataGridView1.Location = new System.Drawing.Point(0, 70);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowHeadersWidth = 50;
            dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new System.Drawing.Size(804, 508);
            dataGridView1.TabIndex = 87;
            // 
            // ctrlnPicture1
            // 
            ctrlnPicture1.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ctrlnPicture1.HideText = false;
            ctrlnPicture1.Location = new System.Drawing.Point(309, 23);
            ctrlnPicture1.Name = "ctrlnPicture1";
            ctrlnPicture1.Size = new System.Drawing.Size(137, 22);
            ctrlnPicture1.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Hover;
            ctrlnPicture1.TabIndex = 88;
            ctrlnPicture1.Text = "Refresh";
            ctrlnPicture1.ToolTipString = "";
            ctrlnPicture1.Click += Refresh;
            // 
            // labelClients
            // 
            labelClients.AutoSize = true;
            labelClients.ForeColor = System.Drawing.Color.White;
            labelClients.Location = new System.Drawing.Point(4, 32);
            labelClients.Name = "labelClients";
            labelClients.Size = new System.Drawing.Size(74, 15);
            labelClients.TabIndex = 89;
            labelClients.Text = "Connections";
            // 
            // label_Statistics
            // 
            label_Statistics.AutoSize = true;
            label_Statistics.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            label_Statistics.ForeColor = System.Drawing.Color.White;
            label_Statistics.Location = new System.Drawing.Point(3, 10);
            label_Statistics.Name = "label_Statistics";
            label_Statistics.Size = new System.Drawing.Size(60, 13);
            label_Statistics.TabIndex = 90;
            label_Statistics.Text = "Statistics";
            // 
            // label_connectionsCount
            // 
            label_connectionsCount.AutoSize = true;
            label_connectionsCount.ForeColor = System.Drawing.Color.White;
            label_connectionsCount.Location = new System.Drawing.Point(238, 32);
            label_connectionsCount.Name = "label_connectionsCount";
            label_connectionsCount.Size = new System.Drawing.Size(13, 15);
            label_connectionsCount.TabIndex = 91;
            label_connectionsCount.Text = "0";
            // 
            // WebAppServerDiagnostic
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            ClientSize = new System.Drawing.Size(804, 578);
            Controls.Add(label_connectionsCount);
            Controls.Add(labelClients);
            Controls.Add(label_Statistics);
            Controls.Add(ctrlnPicture1);
            Controls.Add(dataGridView1);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Segoe UI", 9F);
            Name = "WebAppServerDiagnostic";
            Padding = new Padding(0, 70, 0, 0);
            Text = "Web app diagnostics";
            FormClosing += WebAppServerDiagnostic_FormClosing;
            Load += WebAppServerDiagnostic_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

using System.Windows.Forms;

namespace AviBackup_GUI.Controls
{
    partial class ExportDownloader
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            lbNothingToDownload = new Label();
            panel1 = new Panel();
            labelTimer = new Label();
            panel2 = new Panel();
            dateTimePicker_from = new DateTimePicker();
            cbDelayDownload = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(430, 266);
            flowLayoutPanel1.TabIndex = 0;
            flowLayoutPanel1.WrapContents = false;
            flowLayoutPanel1.ControlAdded += flowLayoutPanel1_ControlAdded;
            // 
            // lbNothingToDownload
            // 
            lbNothingToDownload.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            lbNothingToDownload.Location = new System.Drawing.Point(0, 0);
            lbNothingToDownload.Name = "lbNothingToDownload";
            lbNothingToDownload.Size = new System.Drawing.Size(430, 266);
            lbNothingToDownload.TabIndex = 0;
            lbNothingToDownload.Text = "Nothing to download";
            lbNothingToDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            panel1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            panel1.Controls.Add(labelTimer);
            panel1.Controls.Add(panel2);
            panel1.Location = new System.Drawing.Point(0, 269);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(430, 31);
            panel1.TabIndex = 0;
            // 
            // labelTimer
            // 
            labelTimer.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            labelTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            labelTimer.Location = new System.Drawing.Point(338, 10);
            labelTimer.Name = "labelTimer";
            labelTimer.Size = new System.Drawing.Size(92, 16);
            labelTimer.TabIndex = 32;
            labelTimer.Text = "00:00:00";
            labelTimer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            panel2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            panel2.Controls.Add(dateTimePicker_from);
            panel2.Controls.Add(cbDelayDownload);
            panel2.Location = new System.Drawing.Point(3, 3);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(359, 21);
            panel2.TabIndex = 32;
            // 
            // dateTimePicker_from
            // 
            dateTimePicker_from.CustomFormat = "yyyy-MM-dd   HH-mm-ss";
            dateTimePicker_from.Dock = System.Windows.Forms.DockStyle.Left;
            dateTimePicker_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePicker_from.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            dateTimePicker_from.Location = new System.Drawing.Point(102, 0);
            dateTimePicker_from.Name = "dateTimePicker_from";
            dateTimePicker_from.Size = new System.Drawing.Size(159, 20);
            dateTimePicker_from.TabIndex = 10;
            dateTimePicker_from.Value = new System.DateTime(2009, 12, 7, 12, 11, 28, 0);
            dateTimePicker_from.ValueChanged += dateTimePicker_from_ValueChanged;
            // 
            // cbDelayDownload
            // 
            cbDelayDownload.AutoSize = true;
            cbDelayDownload.Dock = System.Windows.Forms.DockStyle.Left;
            cbDelayDownload.Location = new System.Drawing.Point(0, 0);
            cbDelayDownload.Name = "cbDelayDownload";
            cbDelayDownload.Size = new System.Drawing.Size(102, 21);
            cbDelayDownload.TabIndex = 31;
            cbDelayDownload.Text = "Delay download";
            cbDelayDownload.UseVisualStyleBackColor = true;
            cbDelayDownload.CheckedChanged += nCheckBoxDelayDownload_CheckedChanged;
            // 
            // ExportDownloader
            // 
            Controls.Add(panel1);
            Controls.Add(lbNothingToDownload);
            Controls.Add(flowLayoutPanel1);
            Name = "ExportDownloader";
            Size = new System.Drawing.Size(430, 300);
            Resize += ExportDownloader_Resize;
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lbNothingToDownload;
        private System.Windows.Forms.Panel panel1;
        private Quasaren.Forms.NBase_GUI.Controls.NCheckBox cbDelayDownload;
        private System.Windows.Forms.DateTimePicker dateTimePicker_from;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelTimer;

        #endregion
    }
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.TorteDor.Forms
{
    partial class FormScheduleSettings
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBox_edit = new ComboBox();
            this.pictureBox_color = new PictureBox();
            this.groupBox_edit_schedule_settings = new GroupBox();
            this.ctrlNPicture_close = new CtrlNPicture();
            this.ctrlNPicture_cancel = new CtrlNPicture();
            this.panel1 = new Panel();
            this.ctrlNPicture_defalut_states_values = new CtrlNPicture();
            this.label_edit_state_name = new Label();
            this.ctrlNPicture_change_color = new CtrlNPicture();
            this.label_select_state = new Label();
            this.textBox_schedule_state_name = new NTextBox();
            this.ctrlNPicture_apply_changes = new CtrlNPicture();
            ((ISupportInitialize)(this.pictureBox_color)).BeginInit();
            this.groupBox_edit_schedule_settings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_edit
            // 
            this.comboBox_edit.FormattingEnabled = true;
            this.comboBox_edit.Location = new Point(6, 30);
            this.comboBox_edit.Name = "comboBox_edit";
            this.comboBox_edit.Size = new Size(150, 21);
            this.comboBox_edit.TabIndex = 0;
            this.comboBox_edit.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // pictureBox_color
            // 
            this.pictureBox_color.BackColor = SystemColors.InactiveCaption;
            this.pictureBox_color.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_color.Location = new Point(324, 30);
            this.pictureBox_color.Name = "pictureBox_color";
            this.pictureBox_color.Size = new Size(22, 23);
            this.pictureBox_color.TabIndex = 1;
            this.pictureBox_color.TabStop = false;
            // 
            // groupBox_edit_schedule_settings
            // 
            this.groupBox_edit_schedule_settings.Controls.Add(this.ctrlNPicture_close);
            this.groupBox_edit_schedule_settings.Controls.Add(this.ctrlNPicture_cancel);
            this.groupBox_edit_schedule_settings.Controls.Add(this.panel1);
            this.groupBox_edit_schedule_settings.Controls.Add(this.ctrlNPicture_apply_changes);
            this.groupBox_edit_schedule_settings.Dock = DockStyle.Top;
            this.groupBox_edit_schedule_settings.Location = new Point(0, 0);
            this.groupBox_edit_schedule_settings.Name = "groupBox_edit_schedule_settings";
            this.groupBox_edit_schedule_settings.Size = new Size(355, 256);
            this.groupBox_edit_schedule_settings.TabIndex = 4;
            this.groupBox_edit_schedule_settings.TabStop = false;
            this.groupBox_edit_schedule_settings.Text = "Edit schedule states";
            // 
            // ctrlNPicture_close
            // 
            this.ctrlNPicture_close.BackColor = Color.OrangeRed;
            this.ctrlNPicture_close.Location = new Point(267, 218);
            this.ctrlNPicture_close.Name = "ctrlNPicture_close";
            this.ctrlNPicture_close.Size = new Size(87, 22);
            this.ctrlNPicture_close.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_close.TabIndex = 7;
            this.ctrlNPicture_close.Text = "Close";
            this.ctrlNPicture_close.ToolTipString = "";
            this.ctrlNPicture_close.Click += new System.EventHandler(this.ctrlNPicture_close_Click);
            // 
            // ctrlNPicture_cancel
            // 
            this.ctrlNPicture_cancel.BackColor = Color.OrangeRed;
            this.ctrlNPicture_cancel.Location = new Point(174, 218);
            this.ctrlNPicture_cancel.Name = "ctrlNPicture_cancel";
            this.ctrlNPicture_cancel.Size = new Size(87, 22);
            this.ctrlNPicture_cancel.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_cancel.TabIndex = 6;
            this.ctrlNPicture_cancel.Text = "Cancel";
            this.ctrlNPicture_cancel.ToolTipString = "";
            this.ctrlNPicture_cancel.Click += new System.EventHandler(this.ctrlNPicture_cancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctrlNPicture_defalut_states_values);
            this.panel1.Controls.Add(this.label_edit_state_name);
            this.panel1.Controls.Add(this.ctrlNPicture_change_color);
            this.panel1.Controls.Add(this.comboBox_edit);
            this.panel1.Controls.Add(this.label_select_state);
            this.panel1.Controls.Add(this.pictureBox_color);
            this.panel1.Controls.Add(this.textBox_schedule_state_name);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(349, 179);
            this.panel1.TabIndex = 4;
            // 
            // ctrlNPicture_defalut_states_values
            // 
            this.ctrlNPicture_defalut_states_values.BackColor = Color.OrangeRed;
            this.ctrlNPicture_defalut_states_values.Location = new Point(258, 146);
            this.ctrlNPicture_defalut_states_values.Name = "ctrlNPicture_defalut_states_values";
            this.ctrlNPicture_defalut_states_values.Size = new Size(93, 22);
            this.ctrlNPicture_defalut_states_values.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_defalut_states_values.TabIndex = 8;
            this.ctrlNPicture_defalut_states_values.Text = "Default settings";
            this.ctrlNPicture_defalut_states_values.ToolTipString = "";
            this.ctrlNPicture_defalut_states_values.Click += new System.EventHandler(this.ctrlNPicture_defalut_states_values_Click);
            // 
            // label_edit_state_name
            // 
            this.label_edit_state_name.AutoSize = true;
            this.label_edit_state_name.Location = new Point(9, 66);
            this.label_edit_state_name.Name = "label_edit_state_name";
            this.label_edit_state_name.Size = new Size(80, 13);
            this.label_edit_state_name.TabIndex = 7;
            this.label_edit_state_name.Text = "Edit state name";
            // 
            // ctrlNPicture_change_color
            // 
            this.ctrlNPicture_change_color.BackColor = Color.OrangeRed;
            this.ctrlNPicture_change_color.Location = new Point(269, 91);
            this.ctrlNPicture_change_color.Name = "ctrlNPicture_change_color";
            this.ctrlNPicture_change_color.Size = new Size(82, 22);
            this.ctrlNPicture_change_color.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_change_color.TabIndex = 6;
            this.ctrlNPicture_change_color.Text = "Change color";
            this.ctrlNPicture_change_color.ToolTipString = "";
            this.ctrlNPicture_change_color.Click += new System.EventHandler(this.ctrlNPicture_change_color_Click);
            // 
            // label_select_state
            // 
            this.label_select_state.AutoSize = true;
            this.label_select_state.Location = new Point(3, 14);
            this.label_select_state.Name = "label_select_state";
            this.label_select_state.Size = new Size(150, 13);
            this.label_select_state.TabIndex = 5;
            this.label_select_state.Text = "Select state from the list below";
            // 
            // textBox_schedule_state_name
            // 
            this.textBox_schedule_state_name.Location = new Point(6, 91);
            this.textBox_schedule_state_name.MaxLength = 128;
            this.textBox_schedule_state_name.Name = "textBox_schedule_state_name";
            this.textBox_schedule_state_name.Size = new Size(150, 20);
            this.textBox_schedule_state_name.TabIndex = 3;
            this.textBox_schedule_state_name.TextChanged += new System.EventHandler(this.textBox_schedule_state_name_TextChanged);
            // 
            // ctrlNPicture_apply_changes
            // 
            this.ctrlNPicture_apply_changes.BackColor = Color.OrangeRed;
            this.ctrlNPicture_apply_changes.Enabled = false;
            this.ctrlNPicture_apply_changes.Location = new Point(81, 218);
            this.ctrlNPicture_apply_changes.Name = "ctrlNPicture_apply_changes";
            this.ctrlNPicture_apply_changes.Size = new Size(87, 22);
            this.ctrlNPicture_apply_changes.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_apply_changes.TabIndex = 2;
            this.ctrlNPicture_apply_changes.Text = "Apply changes";
            this.ctrlNPicture_apply_changes.ToolTipString = "";
            this.ctrlNPicture_apply_changes.Click += new System.EventHandler(this.ctrlNPicture_apply_changes_Click);
            // 
            // FormScheduleSettings
            // 
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(355, 248);
            this.Controls.Add(this.groupBox_edit_schedule_settings);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(371, 286);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(371, 286);
            this.Name = "FormScheduleSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit Schedule States";
            ((ISupportInitialize)(this.pictureBox_color)).EndInit();
            this.groupBox_edit_schedule_settings.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private PictureBox pictureBox_color;
        private CtrlNPicture ctrlNPicture_apply_changes;
        private GroupBox groupBox_edit_schedule_settings;
        private Panel panel1;
        private NTextBox textBox_schedule_state_name;
        private Label label_select_state;
        private CtrlNPicture ctrlNPicture_change_color;
        private CtrlNPicture ctrlNPicture_close;
        private CtrlNPicture ctrlNPicture_cancel;
        private Label label_edit_state_name;
        private CtrlNPicture ctrlNPicture_defalut_states_values;
    }
}

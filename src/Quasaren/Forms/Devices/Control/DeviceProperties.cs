/*
 * A WinForms user control that shows one device's properties as caption/value label pairs inside a
 * group box docked to the top. Assigning DeviceIp copies the device's current values into the
 * value labels. Within this class, those labels change only when DeviceIp is set again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Devices; 
using Quasaren.Globalizator;

namespace Quasaren.Forms.Devices.Control
{
    public class DeviceProperties : UserControl
    {
        DeviceIP deviceIp;

        private GroupBox groupBox_general;
        private Label label_IpAddressValue;
        private Label label_ipAddress;
        private Label label_nameValue;
        private Label label_name;
        private Label label_ChanelsCountValue;
        private Label label_chanelsCount;
        private Label label_ConnectionTypeValue;
        private Label label_ConnectionType;
        private Label label_descriptionValue;
        private Label label_description;
        private Label label_isConnectedValue;
        private Label label_IsConnected;
        private Label label_IsPTZValue;
        private Label label_IsPTZ;
        private IContainer components = null;

        public DeviceIP DeviceIp
        {
            get { return deviceIp; }
            // A null assignment stores null but leaves the labels as they were, showing either the
            // previous device's values or the designer's "null" text.
            set { deviceIp = value;
                if (deviceIp != null)
                {
                    label_ChanelsCountValue.Text = deviceIp.ChannelsCount.ToString();
                    label_ConnectionTypeValue.Text = deviceIp.ConnectionType.ToString();
                    label_descriptionValue.Text = deviceIp.Description;
                    label_IpAddressValue.Text = deviceIp.Address.GetAddress();
                    label_isConnectedValue.Text = deviceIp.IsConnected.ToString();
                    label_IsPTZValue.Text = deviceIp.IsOnBoardPTZ.ToString();
                    label_nameValue.Text = deviceIp.Name;
                }
            }
        }

        public DeviceProperties()
        {
            InitializeComponent();
        }

        private void groupBox_general_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// components is never created by InitializeComponent, so here only the base call does
        /// work, and it also disposes the child labels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions sit at x=6 or 7 and values at x=104, in rows from y=20 to y=115, about 16
        /// pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_general = new GroupBox();
            this.label_name = new Label();
            this.label_nameValue = new Label();
            this.label_ipAddress = new Label();
            this.label_IpAddressValue = new Label();
            this.label_chanelsCount = new Label();
            this.label_ChanelsCountValue = new Label();
            this.label_ConnectionTypeValue = new Label();
            this.label_ConnectionType = new Label();
            this.label_descriptionValue = new Label();
            this.label_description = new Label();
            this.label_isConnectedValue = new Label();
            this.label_IsConnected = new Label();
            this.label_IsPTZValue = new Label();
            this.label_IsPTZ = new Label();
            this.groupBox_general.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_general
            // 
            this.groupBox_general.Controls.Add(this.label_IsPTZValue);
            this.groupBox_general.Controls.Add(this.label_IsPTZ);
            this.groupBox_general.Controls.Add(this.label_isConnectedValue);
            this.groupBox_general.Controls.Add(this.label_IsConnected);
            this.groupBox_general.Controls.Add(this.label_descriptionValue);
            this.groupBox_general.Controls.Add(this.label_description);
            this.groupBox_general.Controls.Add(this.label_ConnectionTypeValue);
            this.groupBox_general.Controls.Add(this.label_ConnectionType);
            this.groupBox_general.Controls.Add(this.label_ChanelsCountValue);
            this.groupBox_general.Controls.Add(this.label_chanelsCount);
            this.groupBox_general.Controls.Add(this.label_IpAddressValue);
            this.groupBox_general.Controls.Add(this.label_ipAddress);
            this.groupBox_general.Controls.Add(this.label_nameValue);
            this.groupBox_general.Controls.Add(this.label_name);
            this.groupBox_general.Dock = DockStyle.Top;
            this.groupBox_general.Location = new Point(0, 0);
            this.groupBox_general.Name = "groupBox_general";
            this.groupBox_general.Size = new Size(312, 147);
            this.groupBox_general.TabIndex = 0;
            this.groupBox_general.TabStop = false;
            this.groupBox_general.Text = "General";
            this.groupBox_general.Enter += new EventHandler(this.groupBox_general_Enter);
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Location = new Point(7, 20);
            this.label_name.Name = "label_name";
            this.label_name.Size = new Size(38, 13);
            this.label_name.TabIndex = 0;
            this.label_name.Text = "Name:";
            // 
            // label_nameValue
            // 
            this.label_nameValue.AutoSize = true;
            this.label_nameValue.Location = new Point(104, 20);
            this.label_nameValue.Name = "label_nameValue";
            this.label_nameValue.Size = new Size(23, 13);
            this.label_nameValue.TabIndex = 1;
            this.label_nameValue.Text = "null";
            // 
            // label_ipAddress
            // 
            this.label_ipAddress.AutoSize = true;
            this.label_ipAddress.Location = new Point(7, 35);
            this.label_ipAddress.Name = "label_ipAddress";
            this.label_ipAddress.Size = new Size(59, 13);
            this.label_ipAddress.TabIndex = 2;
            this.label_ipAddress.Text = "Ip address:";
            // 
            // label_IpAddressValue
            // 
            this.label_IpAddressValue.AutoSize = true;
            this.label_IpAddressValue.Location = new Point(104, 35);
            this.label_IpAddressValue.Name = "label_IpAddressValue";
            this.label_IpAddressValue.Size = new Size(23, 13);
            this.label_IpAddressValue.TabIndex = 3;
            this.label_IpAddressValue.Text = "null";
            // 
            // label_chanelsCount
            // 
            this.label_chanelsCount.AutoSize = true;
            this.label_chanelsCount.Location = new Point(7, 51);
            this.label_chanelsCount.Name = "label_chanelsCount";
            this.label_chanelsCount.Size = new Size(78, 13);
            this.label_chanelsCount.TabIndex = 4;
            this.label_chanelsCount.Text = "Chanels count:";
            // 
            // label_ChanelsCountValue
            // 
            this.label_ChanelsCountValue.AutoSize = true;
            this.label_ChanelsCountValue.Location = new Point(104, 51);
            this.label_ChanelsCountValue.Name = "label_ChanelsCountValue";
            this.label_ChanelsCountValue.Size = new Size(23, 13);
            this.label_ChanelsCountValue.TabIndex = 5;
            this.label_ChanelsCountValue.Text = "null";
            // 
            // label_ConnectionTypeValue
            // 
            this.label_ConnectionTypeValue.AutoSize = true;
            this.label_ConnectionTypeValue.Location = new Point(104, 67);
            this.label_ConnectionTypeValue.Name = "label_ConnectionTypeValue";
            this.label_ConnectionTypeValue.Size = new Size(23, 13);
            this.label_ConnectionTypeValue.TabIndex = 7;
            this.label_ConnectionTypeValue.Text = "null";
            // 
            // label_ConnectionType
            // 
            this.label_ConnectionType.AutoSize = true;
            this.label_ConnectionType.Location = new Point(7, 67);
            this.label_ConnectionType.Name = "label_ConnectionType";
            this.label_ConnectionType.Size = new Size(91, 13);
            this.label_ConnectionType.TabIndex = 6;
            this.label_ConnectionType.Text = "Connection Type:";
            // 
            // label_descriptionValue
            // 
            this.label_descriptionValue.AutoSize = true;
            this.label_descriptionValue.Location = new Point(104, 83);
            this.label_descriptionValue.Name = "label_descriptionValue";
            this.label_descriptionValue.Size = new Size(23, 13);
            this.label_descriptionValue.TabIndex = 11;
            this.label_descriptionValue.Text = "null";
            // 
            // label_description
            // 
            this.label_description.AutoSize = true;
            this.label_description.Location = new Point(7, 83);
            this.label_description.Name = "label_description";
            this.label_description.Size = new Size(63, 13);
            this.label_description.TabIndex = 10;
            this.label_description.Text = "Description:";
            // 
            // label_isConnectedValue
            // 
            this.label_isConnectedValue.AutoSize = true;
            this.label_isConnectedValue.Location = new Point(104, 99);
            this.label_isConnectedValue.Name = "label_isConnectedValue";
            this.label_isConnectedValue.Size = new Size(23, 13);
            this.label_isConnectedValue.TabIndex = 13;
            this.label_isConnectedValue.Text = "null";
            // 
            // label_IsConnected
            // 
            this.label_IsConnected.AutoSize = true;
            this.label_IsConnected.Location = new Point(6, 99);
            this.label_IsConnected.Name = "label_IsConnected";
            this.label_IsConnected.Size = new Size(72, 13);
            this.label_IsConnected.TabIndex = 12;
            this.label_IsConnected.Text = "Is connected:";
            // 
            // label_IsPTZValue
            // 
            this.label_IsPTZValue.AutoSize = true;
            this.label_IsPTZValue.Location = new Point(104, 115);
            this.label_IsPTZValue.Name = "label_IsPTZValue";
            this.label_IsPTZValue.Size = new Size(23, 13);
            this.label_IsPTZValue.TabIndex = 15;
            this.label_IsPTZValue.Text = "null";
            // 
            // label_IsPTZ
            // 
            this.label_IsPTZ.AutoSize = true;
            this.label_IsPTZ.Location = new Point(6, 115);
            this.label_IsPTZ.Name = "label_IsPTZ";
            this.label_IsPTZ.Size = new Size(42, 13);
            this.label_IsPTZ.TabIndex = 14;
            this.label_IsPTZ.Text = "Is PTZ:";
            // 
            // DeviceProperties
            // 
            this.BackColor = Color.Black;
            this.Controls.Add(this.groupBox_general);
            this.ForeColor = Color.White;
            this.Name = "DeviceProperties";
            this.Size = new Size(312, 391);
            this.groupBox_general.ResumeLayout(false);
            this.groupBox_general.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

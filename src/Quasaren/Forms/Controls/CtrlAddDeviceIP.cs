/*
 * A WinForms user control for adding an IP device: the user enters an address, picks a device
 * type, and types credentials, and the control hands these to listeners through the ApplyChanges
 * event. The last-used values live in one static CACHE_SETUP object shared by every instance. The
 * static constructor loads it from Storage once, and each instance copies it into its fields on
 * construction. When Add is clicked, the click handler builds a DeviceInfoForFactory.
 * OnApplyChanges then writes the current fields back to CACHE_SETUP and to Storage before it
 * raises the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Enums;
using static Quasaren.Vss.Configuration;
using Quasaren.Devices;
using Quasaren.Devices.CommonBase;
using System.Xml.Serialization;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Crypt;
using Quasaren.Common.Static;
namespace Quasaren.Forms.Controls
{
	public class CtrlAddDeviceIP : UserControl
	{
		/// <summary>
		/// The setup object is persisted as XML under the name AddIpDevice. Its public fields are
		/// the defaults a new install starts with, for example RTSP port 554 and user root.
		/// </summary>
		[Serializable]
		public class CtrlAddDeviceIPSetup : ISaveSettings, IConfigurationSave
		{
			[XmlIgnore]
			public string Filename { get => "AddIpDevice.nconfig"; set { } }
			public Common.Base.AddressIP address = new Common.Base.AddressIP();
			public bool isDomain = true;
			public bool modeManual = true;
			public bool runChannels = true;
			public DeviceType devType = DeviceType.Unknown;
			public int portRTSP = 554;
			public int portWWW = 556;
			public int portQUASAREN = 555;
			public int portPlayback = 557;

			[XmlElement("pass")]
			public string PasswordOld { get => ""; set => pass = value; }
			[XmlIgnore]
			public string Password { get => pass; set => pass = value; }
			/// <summary>
			/// This is the form in which the password is serialized: on save it is RC4-encrypted
			/// and Base64-encoded, and on load it is decoded back into Password.
			/// </summary>
			public string PasswordEnc { get => RC4.EncryptToBase64(Password); set => Password = RC4.DecryptFromBase64(value); }
			private string pass = "pass";
			public string user = "root";


			#region ISaveSettings

			public string Path { get { return ""; } }
			public string Name { get { return "AddIpDevice"; } }
			public string Description { get { return "Temporal configuration for control to adding ip devices."; } }
			public SaveFileFormat Format { get { return SaveFileFormat.XML; } }

			#endregion
		}
		#region Settings
		/// <summary>
		/// One instance is shared by all controls. LoadSettings sets it before any constructor
		/// runs, so it holds either the stored setup or a fresh default one.
		/// </summary>
		internal static CtrlAddDeviceIPSetup CACHE_SETUP = null;

		#endregion


		/// <summary>
		/// Runs once, before the first instance is created, so LoadStatic can always read
		/// CACHE_SETUP.
		/// </summary>
		static CtrlAddDeviceIP()
		{
			LoadSettings();
		}

		private AddressIP _address;

		#region ServiceConfig
		private string text_CtrlText = "Add device";
		/// <summary>
		/// The getter always returns text_CtrlText. Assigning a value only updates base.Text, which
		/// this getter never reads.
		/// </summary>
		public override string Text { get { return text_CtrlText; } set { base.Text = value; } }
		#endregion

		private string text_Add = Quasaren.Common.Static.StaticTexts.text_add;
		private string text_Adding = "Adding...";

		/// <summary>
		/// The order matters. Strings are translated before the designer sets texts, and palette
		/// colors overwrite the designer colors afterwards. The combo box must be filled before
		/// LoadStatic, because LoadStatic selects the saved type from its items.
		/// </summary>
		public CtrlAddDeviceIP()
		{
			Quasaren.Globalizator.Globalizator.TranslateStrings(this);
			InitializeComponent();

			InitializeControlsColor();

			SetTexts();

			Quasaren.Globalizator.Globalizator.TranslateControls(this);

			initDeviceTypes();

			LoadStatic();
		}

        private void initDeviceTypes()
        {
            cbDeviceTypes.Items.Clear();
            cbDeviceTypes.Items.AddRange(GetDeviceTypesSupported().ToArray());
        }

        /// <summary>
        /// Builds the combo list in fixed groups: ITV8_01 and ONVIF first, then the NVR series,
        /// then the camera series, then three specific types. Every other supported IP device type
        /// comes last, excluding types already listed and RTSP. Each group is sorted on its own, so
        /// the full list is not sorted as a whole.
        /// </summary>
        private List<DeviceTypeSupported> GetDeviceTypesSupported()
        {
			List<DeviceTypeSupported> result = ConvertWithSort(new() { DeviceType.ITV8_01, DeviceType.ONVIF });
			result.AddRange(ConvertWithSort(DeviceTypeSupported.GetSeriesOfNvr().ToList()));
			result.AddRange(ConvertWithSort(DeviceTypeSupported.GetSeriesOfCameras().ToList()));
			result.AddRange(ConvertWithSort(new() { DeviceType.DVR_H7K, DeviceType.NvgRadar, DeviceType.Panoramic360 }));
			var listOfTypes = result.ConvertAll(x => x.deviceType);
			var noOnvif = DeviceTypeSupported.GetSupportedIpDevices();
			noOnvif.RemoveAll(x => listOfTypes.Contains(x));
			noOnvif.Remove(DeviceType.RTSP);
			result.AddRange(ConvertWithSort(noOnvif));
			return result;
		}

		private List<DeviceTypeSupported> ConvertWithSort(List<DeviceType> types)
        {
			// Drops every type whose entry in DeviceTypeSupported.Supported is false, wraps the
			// rest, and sorts them using DeviceTypeSupported's own ordering.
			var result = types.Where(t => DeviceTypeSupported.Supported[t]).ToList().ConvertAll(x => new DeviceTypeSupported(x));
			result.Sort();
			return result;
        }

		#region Colors

		private void InitializeControlsColor()
		{
			// Palette colors replace the colors set in InitializeComponent, so this must run after
			// it.
			nButtonAdd.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;

			groupBoxURL.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			checkBoxDns.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;

			groupBoxAddMode.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			checkBoxRunChannels.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			labelDeviceType.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			radioButtonAutoDetect.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			radioButtonManual.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;

			groupBoxPrarams.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			textBoxPass.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gray1;
			textBoxPass.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			textBoxUser.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gray1;
			textBoxUser.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;

			groupBoxPorts.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			labelPortWWW.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			textBoxRtsp.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gray1;
			textBoxRtsp.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			labelPortRTSP.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			textBoxQuasaren.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gray1;
			textBoxQuasaren.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			labelPortQUASAREN.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			textBoxWww.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gray1;
			textBoxWww.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;

			labelPassword.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
			labelLogin.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;

			BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
			ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		}

		#endregion

		private void SetTexts()
		{
			nButtonAdd.Text = text_Add;
		}

		#region Events

		public event DeviceInfoForFactoryEventHandler ApplyChanges;

		#endregion

		#region Properties

		public bool IsRunChannels
		{
			get
			{
				return checkBoxRunChannels.Checked;
			}
		}

		/// <summary>
		/// The value is always true, whatever the radio buttons show.
		/// </summary>
		public bool IsManual
		{
			get
			{
				return true;
			}
		}

		public DeviceType TypeOfDevice
		{
			get
			{
				if (cbDeviceTypes.SelectedItem != null)
					return ((DeviceTypeSupported)cbDeviceTypes.SelectedItem).deviceType;
				// Returned when no item is selected.
				return DeviceType.Unknown;
			}
		}

		public int PortRTSP
		{
			get
			{
				// The port is taken first from the text box, then from the cached setup, and
				// finally falls back to 0. For example, "8554" gives 8554. An empty box or an
				// out-of-range value such as "99999999999" fails TryParse, so the cached port is
				// returned (554 by default).
				int result = 0;
				if (CACHE_SETUP != null)
					result = CACHE_SETUP.portRTSP;
				if (Int32.TryParse(textBoxRtsp.Text, out int parsed))
					result = parsed;
				return result;
			}
		}

		public int PortQUASAREN
		{
			get
			{
				int result = 0;
				if (CACHE_SETUP != null)
					result = CACHE_SETUP.portQUASAREN;
				if (Int32.TryParse(textBoxQuasaren.Text, out int parsed))
					result = parsed;
				return result;
			}
		}

		public int PortWWW
		{
			get
			{
				int result = 0;
				if (CACHE_SETUP != null)
					result = CACHE_SETUP.portWWW;

				if (Int32.TryParse(textBoxWww.Text, out int parsed))
					result = parsed;
				return result;
			}
		}

		public int PortPLAYBACK
		{
			get
			{
				// No text box exists for this port, so only the cached value or 0 is returned.
				int result = 0;
				if (CACHE_SETUP != null)
					result = CACHE_SETUP.portPlayback;
				return result;
			}
		}
		#endregion

		#region SaveLoadSettings

		/// <summary>
		/// Copies CACHE_SETUP into the controls. If no combo item matches the saved device type,
		/// the first item is selected instead.
		/// </summary>
		private void LoadStatic()
		{
			checkBoxRunChannels.Checked = CACHE_SETUP.runChannels;
			txtAddress.Text = CACHE_SETUP.address.ToString();
			textBoxUser.Text = CACHE_SETUP.user;
			textBoxPass.Text = CACHE_SETUP.Password;
			textBoxQuasaren.Text = CACHE_SETUP.portQUASAREN.ToString();
			textBoxRtsp.Text = CACHE_SETUP.portRTSP.ToString();
			textBoxWww.Text = CACHE_SETUP.portWWW.ToString();
			foreach (DeviceTypeSupported item in cbDeviceTypes.Items)
				if (item.deviceType == CACHE_SETUP.devType)
				{
					cbDeviceTypes.SelectedItem = item;
					break;
				}
			if (cbDeviceTypes.SelectedIndex < 0)
				cbDeviceTypes.SelectedIndex = 0;
		}

		private void SaveStatic()
		{
			// These values come from the controls, not from the port getters.
			CACHE_SETUP.modeManual = radioButtonManual.Checked;
			// _address is set by nButtonAdd_Click, so this must be called after that handler has
			// run.
			CACHE_SETUP.address = _address;
			CACHE_SETUP.runChannels = checkBoxRunChannels.Checked;
			// TryParse writes 0 into the field when parsing fails, so an empty port box is saved
			// as port 0.
			Int32.TryParse(textBoxQuasaren.Text, out CACHE_SETUP.portQUASAREN);
			Int32.TryParse(textBoxRtsp.Text, out CACHE_SETUP.portRTSP);
			Int32.TryParse(textBoxWww.Text, out CACHE_SETUP.portWWW);
			CACHE_SETUP.user = textBoxUser.Text;
			CACHE_SETUP.Password = textBoxPass.Text;
			if (cbDeviceTypes.SelectedItem != null)
				CACHE_SETUP.devType = ((DeviceTypeSupported)cbDeviceTypes.Items[cbDeviceTypes.SelectedIndex]).deviceType;

			SaveSettings();
		}

		/// <summary>
		/// Returns false when nothing was stored; CACHE_SETUP then starts from the field defaults.
		/// </summary>
		private static bool LoadSettings()
		{
			if (!Storage.Load("AddIpDevice", out CACHE_SETUP))
			{
				CACHE_SETUP = new CtrlAddDeviceIPSetup();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns false without writing anything when there is no setup to save.
		/// </summary>
		private static bool SaveSettings()
		{
			if (CACHE_SETUP != null)
			{
				return Storage.Save("AddIpDevice", CACHE_SETUP, SerializationMethod.XmlString, false, false);
			}
			return false;
		}

		#endregion

		private void addressIPBaseControl1_EnterKeyPressed(object sender, KeyEventArgs e)
		{

		}

		protected virtual void OnApplyChanges(DeviceInfoForFactoryEventArgs e)
		{
			// The settings are saved before listeners run, so the values are stored even if a
			// handler throws.
			SaveStatic();
			if (ApplyChanges != null)
				ApplyChanges(this, e);
		}

		public bool ButtonAddEnabled
		{
			get
			{
				return nButtonAdd.Enabled;
			}
			set
			{
				// While the button is disabled, its caption switches to the "adding" text, and it
				// returns to the normal add text when re-enabled.
				nButtonAdd.Enabled = value;
				if (value)
					nButtonAdd.Text = text_Add;
				else
					nButtonAdd.Text = text_Adding;
			}
		}

		private void checkBoxDns_CheckedChanged(object sender, EventArgs e)
		{
			
		}

		private void radioButtonAutoDetect_CheckedChanged(object sender, EventArgs e)
		{
            // The device type can be chosen only in manual mode. The ports group is enabled only
            // in manual mode when ONVIF is selected.
            cbDeviceTypes.Enabled = radioButtonManual.Checked;
            groupBoxPorts.Enabled = radioButtonManual.Checked && TypeOfDevice == DeviceType.ONVIF;
        }

		private void nButtonAdd_Click(object sender, EventArgs e)
		{
			string str = txtAddress.Text;
			try
			{
				// If the text cannot be parsed as an address, any exception falls back to a
				// default AddressIP instead of stopping the add.
				_address = new AddressIP(str);
			}
			catch (Exception)
			{
				_address = new AddressIP();
			}

			// Ports are not part of the result; listeners receive only the address, type, flags
			// and credentials.
			DeviceInfoForFactory result = new DeviceInfoForFactory
			{
				Address = _address,
				TypeOfDevice = TypeOfDevice,
				IsManual = IsManual,
				IsRunChannels = IsRunChannels,
				Authentication = new DeviceAuthorization(textBoxUser.Text, textBoxPass.Text)
			};

			OnApplyChanges(new DeviceInfoForFactoryEventArgs(result));
		}

        private void radioButtonManual_CheckedChanged(object sender, EventArgs e)
        {
			
        }

		#region Port ranges

		protected bool IsNumKey(Keys key)
		{
			// Only digit keys on the main row or the number pad count. KeyCode carries no
			// modifiers, so Shift plus a digit key also passes.
			return ((key >= Keys.D0 && key <= Keys.D9) || (key >= Keys.NumPad0 && key <= Keys.NumPad9));
		}
		protected bool IsDeletingKey(Keys key)
		{
			return (key == Keys.Back || key == Keys.Delete);
		}

		protected bool IsNumeric(Keys key)
		{
			return IsNumKey(key) || IsDeletingKey(key);
		}

		#endregion

		private void textBoxRtsp_KeyDown(object sender, KeyEventArgs e)
		{
			// Any other key has its KeyPress suppressed, so no character reaches the box. The same
			// rule is used for all three port boxes.
			if (!IsNumeric(e.KeyCode))
				e.SuppressKeyPress = true;
		}

		private void textBoxQuasaren_KeyDown(object sender, KeyEventArgs e)
		{
			if (!IsNumeric(e.KeyCode))
				e.SuppressKeyPress = true;
		}

		private void textBoxWww_KeyDown(object sender, KeyEventArgs e)
		{
			if (!IsNumeric(e.KeyCode))
				e.SuppressKeyPress = true;
		}

		private void comboBoxDeviceTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
            // The ports group is enabled only when ONVIF is selected in manual mode, and is
            // disabled for every other type.
            if (TypeOfDevice == DeviceType.ONVIF)
                groupBoxPorts.Enabled = radioButtonManual.Checked;
            else
                groupBoxPorts.Enabled = false;
        }

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// The components container owns errorProvider1, so disposing it releases the
				// provider too.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Builds the layout. The ports group, both mode radio buttons, and the DNS check box start
		/// hidden, so changing their Enabled state elsewhere does not make them visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.cbDeviceTypes = new Quasaren.Forms.NBase_GUI.Controls.NSearchComboBox();
			this.groupBoxPrarams = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
			this.textBoxPass = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
			this.textBoxUser = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.labelLogin = new System.Windows.Forms.Label();
			this.nButtonAdd = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.groupBoxPorts = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
			this.labelPortWWW = new System.Windows.Forms.Label();
			this.textBoxRtsp = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
			this.labelPortRTSP = new System.Windows.Forms.Label();
			this.textBoxQuasaren = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
			this.labelPortQUASAREN = new System.Windows.Forms.Label();
			this.textBoxWww = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
			this.groupBoxAddMode = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
			this.checkBoxRunChannels = new System.Windows.Forms.CheckBox();
			this.labelDeviceType = new System.Windows.Forms.Label();
			this.radioButtonAutoDetect = new System.Windows.Forms.RadioButton();
			this.radioButtonManual = new System.Windows.Forms.RadioButton();
			this.groupBoxURL = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
			this.txtAddress = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
			this.checkBoxDns = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.groupBoxPrarams.SuspendLayout();
			this.groupBoxPorts.SuspendLayout();
			this.groupBoxAddMode.SuspendLayout();
			this.groupBoxURL.SuspendLayout();
			this.SuspendLayout();
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// cbDeviceTypes
			// 
			this.cbDeviceTypes.BackColor = System.Drawing.Color.DimGray;
			this.cbDeviceTypes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbDeviceTypes.FormattingEnabled = true;
			this.cbDeviceTypes.Location = new System.Drawing.Point(13, 39);
			this.cbDeviceTypes.Name = "cbDeviceTypes";
			this.cbDeviceTypes.Size = new System.Drawing.Size(305, 21);
			this.cbDeviceTypes.TabIndex = 15;
			// 
			// groupBoxPrarams
			// 
			this.groupBoxPrarams.Controls.Add(this.textBoxPass);
			this.groupBoxPrarams.Controls.Add(this.textBoxUser);
			this.groupBoxPrarams.Controls.Add(this.labelPassword);
			this.groupBoxPrarams.Controls.Add(this.labelLogin);
			this.groupBoxPrarams.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.groupBoxPrarams.Location = new System.Drawing.Point(341, 3);
			this.groupBoxPrarams.Name = "groupBoxPrarams";
			this.groupBoxPrarams.Size = new System.Drawing.Size(136, 108);
			this.groupBoxPrarams.TabIndex = 8;
			this.groupBoxPrarams.TabStop = false;
			this.groupBoxPrarams.Text = "Parameters";
			// 
			// textBoxPass
			// 
			this.textBoxPass.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.textBoxPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxPass.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.textBoxPass.Location = new System.Drawing.Point(15, 75);
			this.textBoxPass.MaxLength = 128;
			this.textBoxPass.Name = "textBoxPass";
			this.textBoxPass.Size = new System.Drawing.Size(109, 20);
			this.textBoxPass.TabIndex = 8;
			this.textBoxPass.UseSystemPasswordChar = true;
			// 
			// textBoxUser
			// 
			this.textBoxUser.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.textBoxUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxUser.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.textBoxUser.Location = new System.Drawing.Point(15, 35);
			this.textBoxUser.MaxLength = 128;
			this.textBoxUser.Name = "textBoxUser";
			this.textBoxUser.Size = new System.Drawing.Size(109, 20);
			this.textBoxUser.TabIndex = 7;
			// 
			// labelPassword
			// 
			this.labelPassword.AutoSize = true;
			this.labelPassword.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.labelPassword.Location = new System.Drawing.Point(12, 59);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(53, 13);
			this.labelPassword.TabIndex = 6;
			this.labelPassword.Text = "Password";
			// 
			// labelLogin
			// 
			this.labelLogin.AutoSize = true;
			this.labelLogin.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.labelLogin.Location = new System.Drawing.Point(12, 19);
			this.labelLogin.Name = "labelLogin";
			this.labelLogin.Size = new System.Drawing.Size(29, 13);
			this.labelLogin.TabIndex = 6;
			this.labelLogin.Text = "User";
			// 
			// nButtonAdd
			// 
			this.nButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.nButtonAdd.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.nButtonAdd.HideText = false;
			this.nButtonAdd.Location = new System.Drawing.Point(400, 155);
			this.nButtonAdd.Name = "nButtonAdd";
			this.nButtonAdd.Size = new System.Drawing.Size(80, 22);
			this.nButtonAdd.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.nButtonAdd.TabIndex = 12;
			this.nButtonAdd.Text = "Add";
			this.nButtonAdd.ToolTipString = "";
			this.nButtonAdd.Click += new System.EventHandler(this.nButtonAdd_Click);
			// 
			// groupBoxPorts
			// 
			this.groupBoxPorts.Controls.Add(this.labelPortWWW);
			this.groupBoxPorts.Controls.Add(this.textBoxRtsp);
			this.groupBoxPorts.Controls.Add(this.labelPortRTSP);
			this.groupBoxPorts.Controls.Add(this.textBoxQuasaren);
			this.groupBoxPorts.Controls.Add(this.labelPortQUASAREN);
			this.groupBoxPorts.Controls.Add(this.textBoxWww);
			this.groupBoxPorts.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.groupBoxPorts.Location = new System.Drawing.Point(7, 175);
			this.groupBoxPorts.Name = "groupBoxPorts";
			this.groupBoxPorts.Size = new System.Drawing.Size(139, 108);
			this.groupBoxPorts.TabIndex = 9;
			this.groupBoxPorts.TabStop = false;
			this.groupBoxPorts.Text = "Ports";
			this.groupBoxPorts.Visible = false;
			// 
			// labelPortWWW
			// 
			this.labelPortWWW.AutoSize = true;
			this.labelPortWWW.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.labelPortWWW.Location = new System.Drawing.Point(73, 73);
			this.labelPortWWW.Name = "labelPortWWW";
			this.labelPortWWW.Size = new System.Drawing.Size(40, 13);
			this.labelPortWWW.TabIndex = 6;
			this.labelPortWWW.Text = "WWW";
			// 
			// textBoxRtsp
			// 
			this.textBoxRtsp.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.textBoxRtsp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxRtsp.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.textBoxRtsp.Location = new System.Drawing.Point(9, 19);
			this.textBoxRtsp.MaxLength = 128;
			this.textBoxRtsp.Name = "textBoxRtsp";
			this.textBoxRtsp.Size = new System.Drawing.Size(58, 20);
			this.textBoxRtsp.TabIndex = 9;
			this.textBoxRtsp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxRtsp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxRtsp_KeyDown);
			// 
			// labelPortRTSP
			// 
			this.labelPortRTSP.AutoSize = true;
			this.labelPortRTSP.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.labelPortRTSP.Location = new System.Drawing.Point(73, 22);
			this.labelPortRTSP.Name = "labelPortRTSP";
			this.labelPortRTSP.Size = new System.Drawing.Size(36, 13);
			this.labelPortRTSP.TabIndex = 6;
			this.labelPortRTSP.Text = "RTSP";
			// 
			// textBoxQuasaren
			// 
			this.textBoxQuasaren.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.textBoxQuasaren.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxQuasaren.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.textBoxQuasaren.Location = new System.Drawing.Point(9, 45);
			this.textBoxQuasaren.MaxLength = 128;
			this.textBoxQuasaren.Name = "textBoxQuasaren";
			this.textBoxQuasaren.Size = new System.Drawing.Size(58, 20);
			this.textBoxQuasaren.TabIndex = 10;
			this.textBoxQuasaren.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxQuasaren.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxQuasaren_KeyDown);
			// 
			// labelPortQUASAREN
			// 
			this.labelPortQUASAREN.AutoSize = true;
			this.labelPortQUASAREN.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.labelPortQUASAREN.Location = new System.Drawing.Point(73, 48);
			this.labelPortQUASAREN.Name = "labelPortQUASAREN";
			this.labelPortQUASAREN.Size = new System.Drawing.Size(31, 13);
			this.labelPortQUASAREN.TabIndex = 6;
			this.labelPortQUASAREN.Text = "QUASAREN";
			// 
			// textBoxWww
			// 
			this.textBoxWww.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.textBoxWww.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxWww.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.textBoxWww.Location = new System.Drawing.Point(9, 70);
			this.textBoxWww.MaxLength = 128;
			this.textBoxWww.Name = "textBoxWww";
			this.textBoxWww.Size = new System.Drawing.Size(58, 20);
			this.textBoxWww.TabIndex = 11;
			this.textBoxWww.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxWww.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxWww_KeyDown);
			// 
			// groupBoxAddMode
			// 
			this.groupBoxAddMode.Controls.Add(this.checkBoxRunChannels);
			this.groupBoxAddMode.Controls.Add(this.cbDeviceTypes);
			this.groupBoxAddMode.Controls.Add(this.labelDeviceType);
			this.groupBoxAddMode.Controls.Add(this.radioButtonAutoDetect);
			this.groupBoxAddMode.Controls.Add(this.radioButtonManual);
			this.groupBoxAddMode.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.groupBoxAddMode.Location = new System.Drawing.Point(3, 3);
			this.groupBoxAddMode.Name = "groupBoxAddMode";
			this.groupBoxAddMode.Size = new System.Drawing.Size(332, 108);
			this.groupBoxAddMode.TabIndex = 4;
			this.groupBoxAddMode.TabStop = false;
			this.groupBoxAddMode.Text = "Mode";
			// 
			// checkBoxRunChannels
			// 
			this.checkBoxRunChannels.AutoSize = true;
			this.checkBoxRunChannels.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.checkBoxRunChannels.Location = new System.Drawing.Point(19, 76);
			this.checkBoxRunChannels.Name = "checkBoxRunChannels";
			this.checkBoxRunChannels.Size = new System.Drawing.Size(105, 17);
			this.checkBoxRunChannels.TabIndex = 3;
			this.checkBoxRunChannels.Text = "Run all channels";
			this.checkBoxRunChannels.UseVisualStyleBackColor = true;
			// 
			// labelDeviceType
			// 
			this.labelDeviceType.AutoSize = true;
			this.labelDeviceType.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.labelDeviceType.Location = new System.Drawing.Point(6, 19);
			this.labelDeviceType.Name = "labelDeviceType";
			this.labelDeviceType.Size = new System.Drawing.Size(64, 13);
			this.labelDeviceType.TabIndex = 5;
			this.labelDeviceType.Text = "Device type";
			// 
			// radioButtonAutoDetect
			// 
			this.radioButtonAutoDetect.AutoSize = true;
			this.radioButtonAutoDetect.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.radioButtonAutoDetect.Location = new System.Drawing.Point(149, 75);
			this.radioButtonAutoDetect.Name = "radioButtonAutoDetect";
			this.radioButtonAutoDetect.Size = new System.Drawing.Size(80, 17);
			this.radioButtonAutoDetect.TabIndex = 1;
			this.radioButtonAutoDetect.TabStop = true;
			this.radioButtonAutoDetect.Text = "Auto detect";
			this.radioButtonAutoDetect.UseVisualStyleBackColor = true;
			this.radioButtonAutoDetect.Visible = false;
			this.radioButtonAutoDetect.CheckedChanged += new System.EventHandler(this.radioButtonAutoDetect_CheckedChanged);
			// 
			// radioButtonManual
			// 
			this.radioButtonManual.AutoSize = true;
			this.radioButtonManual.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.radioButtonManual.Location = new System.Drawing.Point(254, 75);
			this.radioButtonManual.Name = "radioButtonManual";
			this.radioButtonManual.Size = new System.Drawing.Size(60, 17);
			this.radioButtonManual.TabIndex = 2;
			this.radioButtonManual.TabStop = true;
			this.radioButtonManual.Text = "Manual";
			this.radioButtonManual.UseVisualStyleBackColor = true;
			this.radioButtonManual.Visible = false;
			this.radioButtonManual.CheckedChanged += new System.EventHandler(this.radioButtonManual_CheckedChanged);
			// 
			// groupBoxURL
			// 
			this.groupBoxURL.Controls.Add(this.txtAddress);
			this.groupBoxURL.Controls.Add(this.checkBoxDns);
			this.groupBoxURL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxURL.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.groupBoxURL.Location = new System.Drawing.Point(7, 117);
			this.groupBoxURL.Name = "groupBoxURL";
			this.groupBoxURL.Size = new System.Drawing.Size(328, 52);
			this.groupBoxURL.TabIndex = 5;
			this.groupBoxURL.TabStop = false;
			this.groupBoxURL.Text = "URL";
			// 
			// txtAddress
			// 
			this.txtAddress.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
			this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAddress.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
			this.txtAddress.Location = new System.Drawing.Point(15, 19);
			this.txtAddress.MaxLength = 128;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(278, 20);
			this.txtAddress.TabIndex = 13;
			// 
			// checkBoxDns
			// 
			this.checkBoxDns.AutoSize = true;
			this.checkBoxDns.Enabled = false;
			this.checkBoxDns.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.checkBoxDns.Location = new System.Drawing.Point(313, 24);
			this.checkBoxDns.Name = "checkBoxDns";
			this.checkBoxDns.Size = new System.Drawing.Size(15, 14);
			this.checkBoxDns.TabIndex = 5;
			this.checkBoxDns.UseVisualStyleBackColor = true;
			this.checkBoxDns.Visible = false;
			this.checkBoxDns.CheckedChanged += new System.EventHandler(this.checkBoxDns_CheckedChanged);
			// 
			// CtrlAddDeviceIP
			// 
			this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.Controls.Add(this.groupBoxPrarams);
			this.Controls.Add(this.nButtonAdd);
			this.Controls.Add(this.groupBoxPorts);
			this.Controls.Add(this.groupBoxAddMode);
			this.Controls.Add(this.groupBoxURL);
			this.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.Name = "CtrlAddDeviceIP";
			this.Size = new System.Drawing.Size(483, 184);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.groupBoxPrarams.ResumeLayout(false);
			this.groupBoxPrarams.PerformLayout();
			this.groupBoxPorts.ResumeLayout(false);
			this.groupBoxPorts.PerformLayout();
			this.groupBoxAddMode.ResumeLayout(false);
			this.groupBoxAddMode.PerformLayout();
			this.groupBoxURL.ResumeLayout(false);
			this.groupBoxURL.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBoxAddMode;
		private System.Windows.Forms.RadioButton radioButtonAutoDetect;
		private System.Windows.Forms.RadioButton radioButtonManual;
		private System.Windows.Forms.Label labelDeviceType;
		private System.Windows.Forms.CheckBox checkBoxDns;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture nButtonAdd;
		private System.Windows.Forms.CheckBox checkBoxRunChannels;
		private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBoxPrarams;
		private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBoxPass;
		private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBoxUser;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelLogin;
		private System.Windows.Forms.Label labelPortWWW;
		private System.Windows.Forms.Label labelPortQUASAREN;
		private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBoxWww;
		private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBoxQuasaren;
		private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBoxPorts;
		private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBoxRtsp;
		private System.Windows.Forms.Label labelPortRTSP;
		private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBoxURL;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtAddress;
		private Quasaren.Forms.NBase_GUI.Controls.NSearchComboBox cbDeviceTypes;
	}
}

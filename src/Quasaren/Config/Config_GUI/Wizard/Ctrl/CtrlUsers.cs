using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Devices.Alarm;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa;
using Quasaren.Users.Users_GUI.Forms;

namespace Quasaren.Config.Config_GUI.Wizard.Ctrl
{
	/// <summary>
	/// Class CtrlUsers.
	/// Implements the <see cref="Quasaren.Forms.FenvaZa.ControlBase" />
	/// </summary>
	/// <seealso cref="Quasaren.Forms.FenvaZa.ControlBase" />
	public partial class CtrlUsers : ControlBase
	{
		/// <summary>
		/// The users
		/// </summary>
		private List<User> users = new List<User>();

		/// <summary>
		/// Initializes a new instance of the <see cref="CtrlUsers"/> class.
		/// </summary>
		public CtrlUsers()
		{
			InitializeComponent();
			label_Name.BackColor = CalsavexPalette.BasePalette.Transparent;
			label_Name.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			ctrlNPictureAdd.BackColor = CalsavexPalette.BasePalette.Transparent;
			labelAdded.BackColor = CalsavexPalette.BasePalette.Transparent;
			labelAdded.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			ctrlNPictureDelete.BackColor = CalsavexPalette.BasePalette.Transparent;
			enterPassword.BackColor = CalsavexPalette.BasePalette.Transparent;
			this.BackColor = CalsavexPalette.BasePalette.Transparent;
			SetTexts();
		}

		/// <summary>
		/// Sets the texts.
		/// </summary>
		private void SetTexts()
		{
			label_Name.Text = StaticTexts.text_login;
			labelAdded.Text = StaticTexts.text_added;
			ctrlNPictureAdd.Text = StaticTexts.text_add;
			ctrlNPictureDelete.Text = StaticTexts.text_delete;
			ctrlNPictureAddADUsers.Text = StaticTexts.text_AddADUsers;
		}

		/// <summary>
		/// Gets or sets the users.
		/// </summary>
		/// <value>The users.</value>
		public List<User> Users
		{
			get { return users; }
			set { users = value; }
		}

		/// <summary>
		/// Handles the Click event of the ctrlNPictureAdd control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void ctrlNPictureAdd_Click(object sender, EventArgs e)
		{
			if (enterPassword.IsConfirmed)
			{
				// The login must be non-blank, unknown to the user manager and not already pending
				// in this list; any failure shows the same "already exists" message.
				if (!string.IsNullOrWhiteSpace(textBoxLogin.Text)
					&& !Quasaren.Common.Root.BaseQuasarenRoot.UserManager.CheckLoginExists(textBoxLogin.Text)
					&& !users.Any(u => u.Login.UserName == textBoxLogin.Text))
				{
					// Users are created with no group; Commit adds them to the group it builds.
					User user = new User(null, textBoxLogin.Text);
					user.Password.SetPassword(enterPassword.Password, true);
					// The password and login fields are cleared only after a successful add, so a
					// rejected entry stays on screen for correction.
					enterPassword.Clear();
					textBoxLogin.Text = string.Empty;
					users.Add(user);
					Draw(users);
				}
				else
					NMessageBox.ShowF(StaticTexts.text_loginAlreadyExists, StaticTexts.text_CaptionInformation);
			}
			else
				NMessageBox.ShowF(StaticTexts.text_IncorrectPasswordConfirmed, StaticTexts.text_CaptionInformation);
		}

		/// <summary>
		/// Draws the specified users.
		/// </summary>
		/// <param name="users">The users.</param>
		private void Draw(List<User> users)
		{
			nListViewUsers.Items.Clear();
			foreach (User user in users)
				nListViewUsers.Items.Add(user.Name);
		}

		/// <summary>
		/// Handles the Click event of the ctrlNPictureDelete control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void ctrlNPictureDelete_Click(object sender, EventArgs e)
		{
			if (nListViewUsers.SelectedIndices.Count > 0)
			{
				// Only the first selected row is removed; list rows are drawn in the same order as
				// the users list, so the index matches.
				users.RemoveAt(nListViewUsers.SelectedIndices[0]);
				Draw(users);
			}
		}

		/// <summary>
		/// Adds the users in a new group.
		/// </summary>
		/// <returns><c>true</c> if any user was added; otherwise, <c>false</c>.</returns>
		public bool Commit()
		{
			// The name carries the current day and minute, e.g. "Group05-03_14:27", so two commits
			// within the same minute produce the same name.
			Group group = new Group("Group" + DateTime.Now.ToString("dd-MM_HH:mm"), true);
			// When no group exists yet, the new group becomes the Admin group instead of a user
			// group with explicit rights.
			if (Quasaren.Common.Root.BaseQuasarenRoot.UserManager.AllGroups.Count < 1)
			{
				group.Name = "Admin";
				group.GroupType = GroupType.Admin;
			}
			else
				SetAllTrueFor(group);

			foreach (User user in users)
				group.AddUser(user);

			// An empty user list adds no group, and false is returned so the caller can tell
			// nothing was committed.
			if (users.Count > 0)
				Quasaren.Common.Root.BaseQuasarenRoot.UserManager.AddGroup(group);

			return users.Count > 0;
		}

		/// <summary>
		/// Grants all rights and all devices to the group.
		/// </summary>
		/// <param name="group">The group.</param>
		private void SetAllTrueFor(Group group)
		{
			group.GroupType = GroupType.User;
			group.DevicesActive = true;
			group.ExportActive = true;
			group.LayoutActive = true;
			group.LogsActive = true;
			group.MapsActive = true;
			group.PlaybackActive = true;
			group.PlaybackRemoteActive = true;
			group.PtzActive = true;
			group.DeviceConnectingAndDisconnecting = true;
			group.TurnOffActive = true;
			group.AudioActive = true;
			group.AlarmZoneCanBypass = true;
			group.AlarmOutputsCanChange = true;
			group.AlarmPartitionCanArm = true;
			group.VideoOnOff = true;
			group.RemoteLogActive = true;
			group.RemoteCurrentLogActive = true;
			group.ExportRemoteActive = true;
			group.AlarmCanReset = true;
			// A fresh DevicesSaver replaces any earlier device list, so only the devices present
			// now are granted.
			group.DevicesSaver = new DevicesSaver();

			foreach (IDevice device in Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices)
			{
				// Every top-level device is added; systems then add their centrals with partition
				// and zone collections, and IP devices add each channel.
				group.DevicesSaver.AddDevice(device.QuasarenId);
				if (device is IDeviceSystem)
				{
					IDeviceSystem system = device as IDeviceSystem;
					if (system.CentralList != null)
					{
						foreach (IDeviceCentral central in system.CentralList)
						{
							// Centrals are cast to Device to get their id, so each central must
							// derive from Device or the cast throws.
							group.DevicesSaver.AddDevice(((Device)central).QuasarenId);
							if (central.DevicePartitionCollection != null)
								group.DevicesSaver.AddElement(((Device)central).QuasarenId, ((DevicePartitionCollection)central.DevicePartitionCollection).QuasarenId);
							if (central.DeviceZoneCollection != null)
								group.DevicesSaver.AddElement(((Device)central).QuasarenId, ((DeviceZoneCollection)central.DeviceZoneCollection).QuasarenId);
						}
					}
				}
				else if (device is DeviceIP)
				{
					DeviceIP deviceIp = device as DeviceIP;
					if (deviceIp.Channels != null)
					{
						foreach (ICamera camera in deviceIp.Channels)
							group.DevicesSaver.AddElement(deviceIp.QuasarenId, camera.QuasarenId);
					}
				}
			}
		}

		/// <summary>
		/// Clears this instance.
		/// </summary>
		internal void Clear()
		{
			users.Clear();
			nListViewUsers.Items.Clear();
			textBoxLogin.Focus();
		}

		/// <summary>
		/// Handles the Click event of the ctrlNPictureAddADUsers control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void ctrlNPictureAddADUsers_Click(object sender, EventArgs e)
		{
			ActiveDirectoryForm form = new ActiveDirectoryForm();
			form.ShowDialog();
			if (form.result != null && form.result.Count > 0)
			{
				foreach (ADUsers adUser in form.result)
				{
					User user = new User(null, adUser.Login);
					// As with manual adds, logins already pending in this list are also rejected.
					if (!Quasaren.Common.Root.BaseQuasarenRoot.UserManager.CheckLoginExists(user.Login.UserName)
						&& !users.Any(u => u.Login.UserName == user.Login.UserName))
					{
						// The counter is bumped only for directory users that pass the existence
						// check.
						Quasaren.Common.Root.LastUserAdded++;
						user.Detail.FirstName = adUser.FirstName;
						user.Detail.LastName = adUser.LastName;
						// Directory users get a random 24-byte password in Base64 (32 characters)
						// that nobody is shown, so they cannot log in locally with a typed
						// password.
						byte[] randomPassword = new byte[24];
						RandomNumberGenerator.Create().GetBytes(randomPassword);
						user.Password.SetPassword(Convert.ToBase64String(randomPassword), true);
						user.Detail.IsADUser = true;
						users.Add(user);
						Quasaren.Common.Root.LogSystemObject.AddRowUser(user);
					}
					else
						NMessageBox.ShowF(StaticTexts.text_Cannot_add_User + "\"" + user.Login.UserName + "\"");
				}
			}
			// The list is redrawn even if the dialog was cancelled or returned nothing.
			Draw(users);
		}
	}
}

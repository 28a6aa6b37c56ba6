/*
 * Lets the logged-in operator edit their own account: login name, password, contact details,
 * photo, email and authorization code. Assigning User loads the account into the controls and
 * writes null detail strings back as empty, and edits then live only in the controls and in the
 * pending password field. IsChanged and LogChanges compare those controls with the account. Save
 * first logs what differs, then copies every value into the account and syncs the auto-login
 * settings. Reset reassigns the same user to discard edits, and the change dialog encrypts a new
 * password into the pending field.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Password;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.Nodes;
using Quasaren.Vss.Enums;

namespace Quasaren.Config.Config_GUI.Controls;

/// <summary>
/// Editor for the logged-in operator's own account. It copies values into the shown NodeQuasarenUser
/// only in Save, and reports pending edits through IsChanged.
/// </summary>
public class CurrentUserConfigure : System.Windows.Forms.UserControl, IClose, ISave
{
    #region filed data
    /// <summary>
    /// Holds the stored, already encrypted password. It is replaced only by the change dialog and
    /// is written to the account in Save.
    /// </summary>
    string password;

    /// <summary>
    /// The account being edited, or null before one is assigned. IsChanged, Save, Reset and
    /// LogChanges all check for null first, but the password click handler does not.
    /// </summary>
    NodeQuasarenUser user;
    /// <summary>
    /// Shown when the last login date is unset. SetTexts replaces this default with the localized
    /// text.
    /// </summary>
    public string text_currentUserConfigure_never = "never";
    #endregion filed data

    /// <summary>
    /// Designer container, disposed in Dispose only when it is not null.
    /// </summary>
    System.ComponentModel.IContainer components = null;

    #region constructors
    /// <summary>
    /// Order matters: InitializeComponent creates every control that the lines below recolor and
    /// relabel.
    /// </summary>
    public CurrentUserConfigure()
	{
        InitializeComponent();

        // These palette colors take precedence over the fixed colors the designer assigns to the
        // same buttons.
        ctrlNPicture_deleteEmail.BackColor = CalsavexPalette.BasePalette.DimGray;
        ctrlNPicture_changeImage.BackColor = CalsavexPalette.BasePalette.DimGray;
        ctrlNPicture_changeEmail.BackColor = CalsavexPalette.BasePalette.DimGray;
        ctrlNPicture_change.BackColor = CalsavexPalette.BasePalette.DimGray;
        textBox_password.BackColor = System.Drawing.Color.DarkGray;

        BackColor = CalsavexPalette.BasePalette.Graphite;
        ForeColor = CalsavexPalette.BasePalette.Gainsboro;
        // Clears the designer's placeholder text so that no value shows before a user is assigned.
        tbAuthorizationCode.Text = "";

        // Also swaps the "never" default for its localized text, so it has to run before any User
        // assignment shows an unset login date.
        SetTexts();
	}
    #endregion //constructors

    #region public properties
	/// <summary>
	/// Setting a user loads the form from it. Setting null keeps the controls as they are and only
	/// clears the field.
	/// </summary>
	public NodeQuasarenUser User
	{
        get { return user; } 
		set
		{
            // Offers to save pending edits before switching to another user. Reset assigns the
            // same user, so it reloads without this prompt.
            if (user != value)
                Static.AskSaveSelected(this);

            // Assigned before loading so the control reads below see the new account.
            user = value;
			if (user != null)
			{
                textBox_name.Text = this.user.User.Name ?? "";
                // The pending password starts as the stored value. The read-only password box
                // keeps its designer text and is never filled from the account.
                this.password		= this.user.User.Password.Passwd ?? "";

                // Null details are also written back to the model as empty strings. Without that,
                // IsChanged and LogChanges would treat a null field beside an empty box as an
                // edit.
                textBox_department.Text = user.User.Detail.Department = user.User.Detail.Department ?? string.Empty;
                textBox_description.Text = user.User.Detail.Description = user.User.Detail.Description ?? string.Empty;
                label_email1.Text = user.User.Detail.Email = user.User.Detail.Email ?? string.Empty;
                textBox_firstName.Text = user.User.Detail.FirstName = user.User.Detail.FirstName ?? string.Empty;
                textBox_lastName.Text = user.User.Detail.LastName = user.User.Detail.LastName ?? string.Empty;
                textBox_phone.Text = user.User.Detail.Phone = user.User.Detail.Phone ?? string.Empty;
                textBox_street.Text = user.User.Detail.Street = user.User.Detail.Street ?? string.Empty;
                textBox_homeNum.Text = user.User.Detail.HomeNum = user.User.Detail.HomeNum ?? string.Empty;
                textBox_postalCode.Text = user.User.Detail.PostalCode = user.User.Detail.PostalCode ?? string.Empty;
                textBox_city.Text = user.User.Detail.City = user.User.Detail.City ?? string.Empty;
                textBox_country.Text = user.User.Detail.Country = user.User.Detail.Country ?? string.Empty;

				// The account's Image object is shown as is, so IsChanged compares it by
				// reference. When Photo is null, the designer's background image still shows.
				pictureBox_photo.Image = user.User.Detail.Photo;

                // Directory (AD) accounts may not change their password or login name here.
                ctrlNPicture_change.Enabled = !user.User.Detail.IsADUser;
                // Unlike the other details, the authorization code is not normalized to empty
                // here.
                tbAuthorizationCode.Text = user.User.Detail.AuthorizationCode;
                if (Quasaren.Common.Root.IsEmbedded)
                {
                    // On embedded systems the root login name is always locked, whatever its
                    // account type.
                    if(user.User.Name == "root")
                        textBox_name.Enabled = false;
                    else
                    {
                        textBox_name.Enabled = !user.User.Detail.IsADUser;
                    }
                }
                else
                    textBox_name.Enabled = !user.User.Detail.IsADUser;

                // A zero-tick date means no login has been recorded.
                if (user.User.Detail.LastLoggedDate.Ticks == 0)
                    label_date_logged.Text = text_currentUserConfigure_never;
                else
                    label_date_logged.Text = user.User.Detail.LastLoggedDate.ToString();
                // Shown with the default DateTime formatting of the current culture.
                label_date_reg.Text = user.User.Detail.RegistrationDate.ToString();

                // Configurator accounts never see or edit an authorization code.
                if (user.User.OwnerGroup.GroupType == Common.Enums.GroupType.Configurator)
                {
                    // Hidden but still filled, so Save writes the loaded code back unchanged.
                    labelAuthorization.Visible = false;
                    tbAuthorizationCode.Visible = false;
                }
                else
                {
                    labelAuthorization.Visible = true;
                    tbAuthorizationCode.Visible = true;
                }
            }
		}
	}
    #endregion //public properties

    #region public methods

    #region static function

    /// <summary>
    /// Fills every caption from the localized StaticTexts, replacing the designer's English
    /// defaults.
    /// </summary>
    void SetTexts()
    {
        label_general.Text = StaticTexts.text_general;
        label_Name.Text = StaticTexts.text_name;
        label_Password.Text = StaticTexts.text_password;
        label_city.Text = StaticTexts.text_city;
        label_country.Text = StaticTexts.text_country;
        label_department.Text = StaticTexts.text_department;
        label_description.Text = StaticTexts.text_description;
        label_firstName.Text = StaticTexts.text_firstName;
        label_homeNum.Text = StaticTexts.text_homeNum;
        label_lastLoginDate.Text = StaticTexts.text_dateLastLogged;
        label_lastName.Text = StaticTexts.text_lastName;
        label_phone.Text = StaticTexts.text_phoneNumber;
        label_postalCode.Text = StaticTexts.text_postalCode;
        label_regDate.Text = StaticTexts.text_dateRegistration;
        label_street.Text = StaticTexts.text_street;
        label_email.Text = StaticTexts.text_emailAddress;
        text_currentUserConfigure_never = StaticTexts.text_never;

        // One chained assignment gives all three change buttons the same caption.
        ctrlNPicture_change.Text =
        ctrlNPicture_changeEmail.Text =
        ctrlNPicture_changeImage.Text = StaticTexts.text_change;

        ctrlNPicture_deleteEmail.Text = StaticTexts.text_delete;

        labelAuthorization.Text = StaticTexts.text_AuthorizationCode;
    }
    #endregion //static function

    #region interface IClose
	/// <summary>
	/// Returns false when no user is assigned. Otherwise any difference in name, details, photo,
	/// authorization code or stored password counts as a change.
	/// </summary>
	public bool IsChanged()
	{
		if (user == null) return false;

        // The name uses string.Equals, so a null stored name never matches the box. Details use
        // CompareStrings, the photo is compared by reference, and the password is compared as
        // stored encrypted values. Example: typing a letter into City and deleting it again leaves
        // the form unchanged.
        if (string.Equals(textBox_name.Text, user.User.Name) &&
            Methods.CompareStrings(user.User.Detail.Department, textBox_department.Text) &&
            Methods.CompareStrings(user.User.Detail.Description, textBox_description.Text) &&
            Methods.CompareStrings(user.User.Detail.Email, label_email1.Text) &&
            Methods.CompareStrings(user.User.Detail.FirstName, textBox_firstName.Text) &&
            Methods.CompareStrings(user.User.Detail.LastName, textBox_lastName.Text) &&
            Methods.CompareStrings(user.User.Detail.Phone, textBox_phone.Text) &&
            Methods.CompareStrings(textBox_street.Text, user.User.Detail.Street) &&
            Methods.CompareStrings(textBox_homeNum.Text, user.User.Detail.HomeNum) &&
            Methods.CompareStrings(textBox_postalCode.Text, user.User.Detail.PostalCode) &&
            Methods.CompareStrings(textBox_city.Text, user.User.Detail.City) &&
            Methods.CompareStrings(textBox_country.Text, user.User.Detail.Country) &&
            pictureBox_photo.Image == user.User.Detail.Photo &&
            Methods.CompareStrings(tbAuthorizationCode.Text, user.User.Detail.AuthorizationCode) &&
            password == user.User.Password.Passwd)
        {
            return false;
        }
        return true;
	}

	/// <summary>
	/// Returns true only after a persisted user (ID other than -1) has been updated. An empty name
	/// is rejected before anything else runs.
	/// </summary>
	public bool Save()
	{
        // Checked before the null-user test, so the message can appear with no user assigned. Only
        // a fully empty name is refused: a single space passes.
        if (textBox_name.Text == "")
        {
            NMessageBox.ShowF(StaticTexts.text_userNameCanNotBeEmpty);
            return false;
        }
        // An ID of -1 marks an account that was never persisted, and such an account is not
        // updated.
        if ((user != null) && user.User.ID != -1)
		{
            // Must run before the model is overwritten below. It compares form values with stored
            // ones, and afterwards nothing would differ, so nothing would be logged.
            LogChanges();

            // If the typed login already exists (this includes the user's own, unchanged name),
            // only the password is applied and the stored name is kept.
            if (Quasaren.Common.Root.BaseQuasarenRoot.UserManager.CheckLoginExists(textBox_name.Text))
            {
                user.User.Password.SetPassword(password, false);
            }
            else
            {
                user.User.Name = textBox_name.Text;
                user.User.Password.SetPassword(password, false);

                // Propagates the renamed login to the log system only when the name actually
                // changes.
                UpdateUserLogin(user.User.ID, user.User.Name);
            }

            // Every detail is copied back, whether or not it was edited.
            user.User.Detail.Department = textBox_department.Text;
            user.User.Detail.Description = textBox_description.Text;
            user.User.Detail.Email = label_email1.Text;
            user.User.Detail.FirstName = textBox_firstName.Text;
            user.User.Detail.LastName = textBox_lastName.Text;
            user.User.Detail.Phone = textBox_phone.Text;
            user.User.Detail.Street = textBox_street.Text;
            user.User.Detail.HomeNum = textBox_homeNum.Text;
            user.User.Detail.PostalCode = textBox_postalCode.Text;
            user.User.Detail.City = textBox_city.Text;
            user.User.Detail.Country = textBox_country.Text;

            // The account takes the same Image object that the picture box shows.
            user.User.Detail.Photo = pictureBox_photo.Image;
            user.User.Detail.AuthorizationCode = tbAuthorizationCode.Text;

            // The auto-login settings are reloaded, saved if they differ, and cleared if that save
            // fails.
            if (Configure.CtrlAutoLogin.Reset())
            {
                if (Configure.CtrlAutoLogin.IsChanged())
                {
                    if (!Configure.CtrlAutoLogin.Save())
                    {
                        Configure.CtrlAutoLogin.Clear();
                    }
                }
            }
			// Returns true even when the auto-login save failed and was cleared.
			return true;
		}

        // For an unsaved user (ID -1), the name box is reverted to the stored name.
        if (user != null)
            textBox_name.Text = user.User.Name;

        // Also reached when no user is assigned.
        return false;
	}

	/// <summary>
	/// Reloads all fields from the current user and discards edits. Returns false when no user is
	/// set.
	/// </summary>
	public bool Reset()
	{
		if ((user != null) )
		{
			// Goes through the setter. The account is never modified by edits, so reloading from
			// it discards them.
			User = user;
			return true;
		}
		return false;
	}
    #endregion //interface IClose

    #region interface ISave
    /// <summary>
    /// This panel has no tree node. Assignments are ignored and reading always yields null.
    /// </summary>
    public System.Windows.Forms.TreeNode Node
    {
        set { ;}
        get { return null;}
    }
    #endregion //interface ISave

    #region public override function
    /// <summary>
    /// Always a single space. The panel provides no change summary.
    /// </summary>
    public string GetInfoChange()
    {
        return " ";
    }
    #endregion //public override function

    #endregion //public methods

    #region private methods

    /// <summary>
    /// Runs on a click of the password change button, which the User setter disables for directory
    /// accounts.
    /// </summary>
    private void ctrlNPicture_change_Click(object sender, System.EventArgs e)
    {
        // On embedded systems the root password cannot be changed here. The operator is told to
        // use the system shell instead. The check goes by the user's ToString value.
        if (Quasaren.Common.Root.IsEmbedded)
        {
            if (User.ToString() == "root")
            {
                Messager.ShowMessage(this, $"{StaticTexts.text_ToChangeRootPasswordOpenShell} {System.Environment.NewLine} {StaticTexts.text_SystemConfiguration} > {StaticTexts.text_ChangePassword} ");
                return;
            }
        }
        // A new dialog is created for each click.
        ChangePassword form = new ChangePassword();

        // The dialog receives the stored, encrypted value, not plain text.
        form.CurrentPassword = password;

        // Cancelling leaves the pending password as it was. A new value reaches the account only
        // through Save.
        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // Only a confirmed dialog changes the pending password. It is encrypted at once, so
            // the comparisons with the stored hash stay consistent.
            password = Quasaren.Common.Base.Password.Password.CryptPassword(form.Password);
        }
    }
    #region Methods

    /// <summary>
    /// Called from Save only in the branch where the login is applied as a new name.
    /// </summary>
    private void UpdateUserLogin(int userId, string newLogin)
    {
        Quasaren.Common.Root.LogSystemObject.UpdateUserLogin(userId, newLogin);
    }
    #endregion Methods

    /// <summary>
    /// Runs on a click of the email change button. Email is shown in a label, so this dialog and
    /// the delete button are the only ways to change it.
    /// </summary>
    private void ctrlNPicture1_Click(object sender, System.EventArgs e)
    {
        // Passed by ref: it starts empty and receives the address only when the dialog returns
        // true.
        string str_tmp = "";

        // The label changes only when the input dialog confirms an address.
        if (FormEmailAddressInput.Instance.GetEmailAddress(ref str_tmp))
        {
            label_email1.Text = str_tmp;
        }
    }

    /// <summary>
    /// Runs on a click of the photo change button.
    /// </summary>
    private void ctrlNPicture_changeImage_Click(object sender, System.EventArgs e)
    {
        try
        {
            NOpenFileDialog dlg = new NOpenFileDialog();
            // Limits the picker to JPEG, GIF and BMP. A file that still fails to decode lands in
            // the catch and leaves the current photo unchanged.
            dlg.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (dlg.ShowDialog())
            {
                // Each load creates a new Bitmap, so IsChanged reports a change even when the same
                // file is picked again.
                pictureBox_photo.Image = new Bitmap(dlg.FileName);
            }
        }
        catch (Exception)
        {
            // Covers failures of the dialog as well as failures to decode the image.
            NMessageBox.ShowF("Failed loading image!");
        }
    }

    /// <summary>
    /// Runs on a click of the email delete button.
    /// </summary>
    private void ctrlNPicture1_Click_1(object sender, System.EventArgs e)
    {
        // Clearing sets an empty string. The model's email is normalized to empty too, so deleting
        // an absent address is not a change.
        label_email1.Text = "";
    }

    private void ctrlNPicture_change_StateChanged(object sender, CtrlNPicture.CtrlNPictureEventArgs e)
    {
    }

    private void CurrentUserConfigure_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        // Moves focus back to the name box every time the control repaints.
        textBox_name.Select();
    }

    /// <summary>
    /// Writes up to two entries: one for any detail or authorization-code change, and a separate
    /// one, naming the login typed in the name box, when the password changed.
    /// </summary>
    private void LogChanges()
    {
        if (user == null)
            return;

        // The first group covers name, details and photo, and the authorization code is added with
        // OR, so any mix of these yields one entry. Example: phone edited alone gives one entry,
        // password alone gives only the second entry, and both give two entries.
        if ((string.Equals(textBox_name.Text, user.User.Name) &&
            Methods.CompareStrings(user.User.Detail.Department, textBox_department.Text) &&
            Methods.CompareStrings(user.User.Detail.Description, textBox_description.Text) &&
            Methods.CompareStrings(user.User.Detail.Email, label_email1.Text) &&
            Methods.CompareStrings(user.User.Detail.FirstName, textBox_firstName.Text) &&
            Methods.CompareStrings(user.User.Detail.LastName, textBox_lastName.Text) &&
            Methods.CompareStrings(user.User.Detail.Phone, textBox_phone.Text) &&
            Methods.CompareStrings(textBox_street.Text, user.User.Detail.Street) &&
            Methods.CompareStrings(textBox_homeNum.Text, user.User.Detail.HomeNum) &&
            Methods.CompareStrings(textBox_postalCode.Text, user.User.Detail.PostalCode) &&
            Methods.CompareStrings(textBox_city.Text, user.User.Detail.City) &&
            Methods.CompareStrings(textBox_country.Text, user.User.Detail.Country) &&
            pictureBox_photo.Image == user.User.Detail.Photo) == false ||
                (Methods.CompareStrings(tbAuthorizationCode.Text, user.User.Detail.AuthorizationCode) == false))
        {
            // Logged at Risk priority as a config change under the current login.
            Quasaren.Common.Root.LogSystemObject.AddLogApplication(StaticTexts.text_UsersConfigChanged,
                 Priority.Risk, LogType.AppConfigChange, Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin, null);
        }

        if (password != user.User.Password.Passwd)
        {
            // Uses the name box text, so a rename shows the new login rather than the stored one.
            Quasaren.Common.Root.LogSystemObject.AddLogApplication(StaticTexts.text_UserPasswordChanged + " (" + textBox_name.Text + ")",
                Priority.Risk, LogType.AppConfigChange, Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin, null);
        }
    }
    #endregion //private methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components is disposed only when it is not null and disposing is true. The base class
        // still runs in every case.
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
            this.panel_general = new System.Windows.Forms.Panel();
            this.labelAuthorization = new System.Windows.Forms.Label();
            this.tbAuthorizationCode = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_phone = new System.Windows.Forms.MaskedTextBox();
            this.ctrlNPicture_deleteEmail = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_changeImage = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.pictureBox_photo = new System.Windows.Forms.PictureBox();
            this.ctrlNPicture_changeEmail = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_email1 = new System.Windows.Forms.Label();
            this.label_date_logged = new System.Windows.Forms.Label();
            this.label_date_reg = new System.Windows.Forms.Label();
            this.label_lastLoginDate = new System.Windows.Forms.Label();
            this.label_regDate = new System.Windows.Forms.Label();
            this.textBox_postalCode = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_postalCode = new System.Windows.Forms.Label();
            this.textBox_homeNum = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_homeNum = new System.Windows.Forms.Label();
            this.textBox_street = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_street = new System.Windows.Forms.Label();
            this.textBox_country = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_country = new System.Windows.Forms.Label();
            this.textBox_city = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_city = new System.Windows.Forms.Label();
            this.textBox_description = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_description = new System.Windows.Forms.Label();
            this.textBox_department = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_department = new System.Windows.Forms.Label();
            this.textBox_lastName = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_lastName = new System.Windows.Forms.Label();
            this.textBox_firstName = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_firstName = new System.Windows.Forms.Label();
            this.label_phone = new System.Windows.Forms.Label();
            this.label_email = new System.Windows.Forms.Label();
            this.ctrlNPicture_change = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.textBox_password = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.textBox_name = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_general = new System.Windows.Forms.Label();
            this.panel_general.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_photo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_general
            // 
            this.panel_general.Controls.Add(this.labelAuthorization);
            this.panel_general.Controls.Add(this.tbAuthorizationCode);
            this.panel_general.Controls.Add(this.label1);
            this.panel_general.Controls.Add(this.textBox_phone);
            this.panel_general.Controls.Add(this.ctrlNPicture_deleteEmail);
            this.panel_general.Controls.Add(this.ctrlNPicture_changeImage);
            this.panel_general.Controls.Add(this.pictureBox_photo);
            this.panel_general.Controls.Add(this.ctrlNPicture_changeEmail);
            this.panel_general.Controls.Add(this.label_email1);
            this.panel_general.Controls.Add(this.label_date_logged);
            this.panel_general.Controls.Add(this.label_date_reg);
            this.panel_general.Controls.Add(this.label_lastLoginDate);
            this.panel_general.Controls.Add(this.label_regDate);
            this.panel_general.Controls.Add(this.textBox_postalCode);
            this.panel_general.Controls.Add(this.label_postalCode);
            this.panel_general.Controls.Add(this.textBox_homeNum);
            this.panel_general.Controls.Add(this.label_homeNum);
            this.panel_general.Controls.Add(this.textBox_street);
            this.panel_general.Controls.Add(this.label_street);
            this.panel_general.Controls.Add(this.textBox_country);
            this.panel_general.Controls.Add(this.label_country);
            this.panel_general.Controls.Add(this.textBox_city);
            this.panel_general.Controls.Add(this.label_city);
            this.panel_general.Controls.Add(this.textBox_description);
            this.panel_general.Controls.Add(this.label_description);
            this.panel_general.Controls.Add(this.textBox_department);
            this.panel_general.Controls.Add(this.label_department);
            this.panel_general.Controls.Add(this.textBox_lastName);
            this.panel_general.Controls.Add(this.label_lastName);
            this.panel_general.Controls.Add(this.textBox_firstName);
            this.panel_general.Controls.Add(this.label_firstName);
            this.panel_general.Controls.Add(this.label_phone);
            this.panel_general.Controls.Add(this.label_email);
            this.panel_general.Controls.Add(this.ctrlNPicture_change);
            this.panel_general.Controls.Add(this.textBox_password);
            this.panel_general.Controls.Add(this.label_Password);
            this.panel_general.Controls.Add(this.textBox_name);
            this.panel_general.Controls.Add(this.label_Name);
            this.panel_general.Controls.Add(this.label_general);
            this.panel_general.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_general.Location = new System.Drawing.Point(0, 0);
            this.panel_general.Name = "panel_general";
            this.panel_general.Size = new System.Drawing.Size(461, 521);
            this.panel_general.TabIndex = 2;
            // 
            // labelAuthorization
            // 
            this.labelAuthorization.Location = new System.Drawing.Point(8, 71);
            this.labelAuthorization.Name = "labelAuthorization";
            this.labelAuthorization.Size = new System.Drawing.Size(106, 13);
            this.labelAuthorization.TabIndex = 120;
            this.labelAuthorization.Text = "Authorization code";
            this.labelAuthorization.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAuthorizationCode
            // 
            this.tbAuthorizationCode.BackColor = System.Drawing.SystemColors.Window;
            this.tbAuthorizationCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAuthorizationCode.Location = new System.Drawing.Point(120, 69);
            this.tbAuthorizationCode.MaxLength = 128;
            this.tbAuthorizationCode.Name = "tbAuthorizationCode";
            this.tbAuthorizationCode.Size = new System.Drawing.Size(182, 20);
            this.tbAuthorizationCode.TabIndex = 119;
            this.tbAuthorizationCode.Text = "12345678";
            this.tbAuthorizationCode.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(221, 293);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 118;
            this.label1.Text = "(+xx xxx xxx xxx)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_phone
            // 
            this.textBox_phone.Location = new System.Drawing.Point(120, 290);
            this.textBox_phone.Name = "textBox_phone";
            this.textBox_phone.Size = new System.Drawing.Size(95, 20);
            this.textBox_phone.TabIndex = 117;
            // 
            // ctrlNPicture_deleteEmail
            // 
            this.ctrlNPicture_deleteEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_deleteEmail.HideText = false;
            this.ctrlNPicture_deleteEmail.Location = new System.Drawing.Point(194, 258);
            this.ctrlNPicture_deleteEmail.Name = "ctrlNPicture_deleteEmail";
            this.ctrlNPicture_deleteEmail.Size = new System.Drawing.Size(59, 22);
            this.ctrlNPicture_deleteEmail.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.ctrlNPicture_deleteEmail.TabIndex = 116;
            this.ctrlNPicture_deleteEmail.Text = "Delete";
            this.ctrlNPicture_deleteEmail.ToolTipString = "";
            this.ctrlNPicture_deleteEmail.Click += new System.EventHandler(this.ctrlNPicture1_Click_1);
            // 
            // ctrlNPicture_changeImage
            // 
            this.ctrlNPicture_changeImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_changeImage.HideText = false;
            this.ctrlNPicture_changeImage.Location = new System.Drawing.Point(308, 174);
            this.ctrlNPicture_changeImage.Name = "ctrlNPicture_changeImage";
            this.ctrlNPicture_changeImage.Size = new System.Drawing.Size(59, 22);
            this.ctrlNPicture_changeImage.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.ctrlNPicture_changeImage.TabIndex = 115;
            this.ctrlNPicture_changeImage.Text = "Change";
            this.ctrlNPicture_changeImage.ToolTipString = "";
            this.ctrlNPicture_changeImage.Click += new System.EventHandler(this.ctrlNPicture_changeImage_Click);
            // 
            // pictureBox_photo
            // 
            this.pictureBox_photo.BackgroundImage = Quasaren.Config.Config_GUI.Properties.Resources.no_photo;
            this.pictureBox_photo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_photo.Image = Quasaren.Config.Config_GUI.Properties.Resources.no_photo;
            this.pictureBox_photo.Location = new System.Drawing.Point(308, 97);
            this.pictureBox_photo.Name = "pictureBox_photo";
            this.pictureBox_photo.Size = new System.Drawing.Size(59, 71);
            this.pictureBox_photo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_photo.TabIndex = 114;
            this.pictureBox_photo.TabStop = false;
            // 
            // ctrlNPicture_changeEmail
            // 
            this.ctrlNPicture_changeEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_changeEmail.HideText = false;
            this.ctrlNPicture_changeEmail.Location = new System.Drawing.Point(120, 258);
            this.ctrlNPicture_changeEmail.Name = "ctrlNPicture_changeEmail";
            this.ctrlNPicture_changeEmail.Size = new System.Drawing.Size(59, 22);
            this.ctrlNPicture_changeEmail.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.ctrlNPicture_changeEmail.TabIndex = 112;
            this.ctrlNPicture_changeEmail.Text = "Change";
            this.ctrlNPicture_changeEmail.ToolTipString = "";
            this.ctrlNPicture_changeEmail.Click += new System.EventHandler(this.ctrlNPicture1_Click);
            // 
            // label_email1
            // 
            this.label_email1.Location = new System.Drawing.Point(120, 229);
            this.label_email1.Name = "label_email1";
            this.label_email1.Size = new System.Drawing.Size(247, 24);
            this.label_email1.TabIndex = 111;
            this.label_email1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_date_logged
            // 
            this.label_date_logged.Location = new System.Drawing.Point(120, 500);
            this.label_date_logged.Name = "label_date_logged";
            this.label_date_logged.Size = new System.Drawing.Size(115, 13);
            this.label_date_logged.TabIndex = 36;
            this.label_date_logged.Text = "?";
            this.label_date_logged.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_date_reg
            // 
            this.label_date_reg.Location = new System.Drawing.Point(120, 478);
            this.label_date_reg.Name = "label_date_reg";
            this.label_date_reg.Size = new System.Drawing.Size(115, 13);
            this.label_date_reg.TabIndex = 35;
            this.label_date_reg.Text = "_";
            this.label_date_reg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lastLoginDate
            // 
            this.label_lastLoginDate.Location = new System.Drawing.Point(8, 500);
            this.label_lastLoginDate.Name = "label_lastLoginDate";
            this.label_lastLoginDate.Size = new System.Drawing.Size(106, 13);
            this.label_lastLoginDate.TabIndex = 34;
            this.label_lastLoginDate.Text = "Last logged";
            this.label_lastLoginDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_regDate
            // 
            this.label_regDate.Location = new System.Drawing.Point(8, 478);
            this.label_regDate.Name = "label_regDate";
            this.label_regDate.Size = new System.Drawing.Size(106, 13);
            this.label_regDate.TabIndex = 33;
            this.label_regDate.Text = "Registration date";
            this.label_regDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_postalCode
            // 
            this.textBox_postalCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_postalCode.Location = new System.Drawing.Point(120, 394);
            this.textBox_postalCode.MaxLength = 128;
            this.textBox_postalCode.Name = "textBox_postalCode";
            this.textBox_postalCode.Size = new System.Drawing.Size(247, 20);
            this.textBox_postalCode.TabIndex = 90;
            // 
            // label_postalCode
            // 
            this.label_postalCode.Location = new System.Drawing.Point(8, 398);
            this.label_postalCode.Name = "label_postalCode";
            this.label_postalCode.Size = new System.Drawing.Size(106, 13);
            this.label_postalCode.TabIndex = 31;
            this.label_postalCode.Text = "Postal code";
            this.label_postalCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_homeNum
            // 
            this.textBox_homeNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_homeNum.Location = new System.Drawing.Point(120, 368);
            this.textBox_homeNum.MaxLength = 128;
            this.textBox_homeNum.Name = "textBox_homeNum";
            this.textBox_homeNum.Size = new System.Drawing.Size(247, 20);
            this.textBox_homeNum.TabIndex = 80;
            // 
            // label_homeNum
            // 
            this.label_homeNum.Location = new System.Drawing.Point(8, 371);
            this.label_homeNum.Name = "label_homeNum";
            this.label_homeNum.Size = new System.Drawing.Size(106, 13);
            this.label_homeNum.TabIndex = 29;
            this.label_homeNum.Text = "Number";
            this.label_homeNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_street
            // 
            this.textBox_street.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_street.Location = new System.Drawing.Point(120, 342);
            this.textBox_street.MaxLength = 128;
            this.textBox_street.Name = "textBox_street";
            this.textBox_street.Size = new System.Drawing.Size(247, 20);
            this.textBox_street.TabIndex = 70;
            // 
            // label_street
            // 
            this.label_street.Location = new System.Drawing.Point(8, 346);
            this.label_street.Name = "label_street";
            this.label_street.Size = new System.Drawing.Size(106, 13);
            this.label_street.TabIndex = 27;
            this.label_street.Text = "Street";
            this.label_street.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_country
            // 
            this.textBox_country.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_country.Location = new System.Drawing.Point(120, 446);
            this.textBox_country.MaxLength = 128;
            this.textBox_country.Name = "textBox_country";
            this.textBox_country.Size = new System.Drawing.Size(247, 20);
            this.textBox_country.TabIndex = 110;
            // 
            // label_country
            // 
            this.label_country.Location = new System.Drawing.Point(8, 449);
            this.label_country.Name = "label_country";
            this.label_country.Size = new System.Drawing.Size(106, 13);
            this.label_country.TabIndex = 25;
            this.label_country.Text = "Country";
            this.label_country.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_city
            // 
            this.textBox_city.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_city.Location = new System.Drawing.Point(120, 420);
            this.textBox_city.MaxLength = 128;
            this.textBox_city.Name = "textBox_city";
            this.textBox_city.Size = new System.Drawing.Size(247, 20);
            this.textBox_city.TabIndex = 100;
            // 
            // label_city
            // 
            this.label_city.Location = new System.Drawing.Point(8, 424);
            this.label_city.Name = "label_city";
            this.label_city.Size = new System.Drawing.Size(106, 13);
            this.label_city.TabIndex = 23;
            this.label_city.Text = "City";
            this.label_city.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_description
            // 
            this.textBox_description.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_description.Location = new System.Drawing.Point(120, 316);
            this.textBox_description.MaxLength = 128;
            this.textBox_description.Name = "textBox_description";
            this.textBox_description.Size = new System.Drawing.Size(247, 20);
            this.textBox_description.TabIndex = 60;
            // 
            // label_description
            // 
            this.label_description.Location = new System.Drawing.Point(8, 318);
            this.label_description.Name = "label_description";
            this.label_description.Size = new System.Drawing.Size(106, 13);
            this.label_description.TabIndex = 21;
            this.label_description.Text = "Description";
            this.label_description.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_department
            // 
            this.textBox_department.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_department.Location = new System.Drawing.Point(120, 97);
            this.textBox_department.MaxLength = 128;
            this.textBox_department.Name = "textBox_department";
            this.textBox_department.Size = new System.Drawing.Size(182, 20);
            this.textBox_department.TabIndex = 10;
            // 
            // label_department
            // 
            this.label_department.Location = new System.Drawing.Point(8, 104);
            this.label_department.Name = "label_department";
            this.label_department.Size = new System.Drawing.Size(106, 13);
            this.label_department.TabIndex = 19;
            this.label_department.Text = "Department";
            this.label_department.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_lastName
            // 
            this.textBox_lastName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_lastName.Location = new System.Drawing.Point(120, 149);
            this.textBox_lastName.MaxLength = 128;
            this.textBox_lastName.Name = "textBox_lastName";
            this.textBox_lastName.Size = new System.Drawing.Size(182, 20);
            this.textBox_lastName.TabIndex = 30;
            // 
            // label_lastName
            // 
            this.label_lastName.Location = new System.Drawing.Point(8, 152);
            this.label_lastName.Name = "label_lastName";
            this.label_lastName.Size = new System.Drawing.Size(106, 13);
            this.label_lastName.TabIndex = 17;
            this.label_lastName.Text = "Last name";
            this.label_lastName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_firstName
            // 
            this.textBox_firstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_firstName.Location = new System.Drawing.Point(120, 123);
            this.textBox_firstName.MaxLength = 128;
            this.textBox_firstName.Name = "textBox_firstName";
            this.textBox_firstName.Size = new System.Drawing.Size(182, 20);
            this.textBox_firstName.TabIndex = 20;
            // 
            // label_firstName
            // 
            this.label_firstName.Location = new System.Drawing.Point(8, 127);
            this.label_firstName.Name = "label_firstName";
            this.label_firstName.Size = new System.Drawing.Size(106, 13);
            this.label_firstName.TabIndex = 15;
            this.label_firstName.Text = "First name";
            this.label_firstName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_phone
            // 
            this.label_phone.Location = new System.Drawing.Point(8, 293);
            this.label_phone.Name = "label_phone";
            this.label_phone.Size = new System.Drawing.Size(106, 13);
            this.label_phone.TabIndex = 13;
            this.label_phone.Text = "Phone";
            this.label_phone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_email
            // 
            this.label_email.Location = new System.Drawing.Point(8, 233);
            this.label_email.Name = "label_email";
            this.label_email.Size = new System.Drawing.Size(106, 13);
            this.label_email.TabIndex = 11;
            this.label_email.Text = "Email";
            this.label_email.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctrlNPicture_change
            // 
            this.ctrlNPicture_change.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_change.HideText = false;
            this.ctrlNPicture_change.Location = new System.Drawing.Point(308, 43);
            this.ctrlNPicture_change.Name = "ctrlNPicture_change";
            this.ctrlNPicture_change.Size = new System.Drawing.Size(59, 22);
            this.ctrlNPicture_change.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.ctrlNPicture_change.TabIndex = 3;
            this.ctrlNPicture_change.Text = "Change";
            this.ctrlNPicture_change.ToolTipString = "";
            this.ctrlNPicture_change.StateChanged += new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.CtrlNPictureEventHandler(this.ctrlNPicture_change_StateChanged);
            this.ctrlNPicture_change.Click += new System.EventHandler(this.ctrlNPicture_change_Click);
            // 
            // textBox_password
            // 
            this.textBox_password.BackColor = System.Drawing.Color.DarkGray;
            this.textBox_password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_password.Location = new System.Drawing.Point(120, 43);
            this.textBox_password.MaxLength = 128;
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.ReadOnly = true;
            this.textBox_password.Size = new System.Drawing.Size(182, 20);
            this.textBox_password.TabIndex = 2;
            this.textBox_password.Text = "12345678";
            this.textBox_password.UseSystemPasswordChar = true;
            // 
            // label_Password
            // 
            this.label_Password.Location = new System.Drawing.Point(8, 46);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(106, 13);
            this.label_Password.TabIndex = 3;
            this.label_Password.Text = "Password";
            this.label_Password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_name
            // 
            this.textBox_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_name.Location = new System.Drawing.Point(120, 17);
            this.textBox_name.MaxLength = 128;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(247, 20);
            this.textBox_name.TabIndex = 1;
            // 
            // label_Name
            // 
            this.label_Name.Location = new System.Drawing.Point(8, 20);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(106, 13);
            this.label_Name.TabIndex = 1;
            this.label_Name.Text = "Name";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_general
            // 
            this.label_general.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_general.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_general.Location = new System.Drawing.Point(0, 0);
            this.label_general.Name = "label_general";
            this.label_general.Size = new System.Drawing.Size(461, 13);
            this.label_general.TabIndex = 0;
            this.label_general.Text = "General";
            // 
            // CurrentUserConfigure
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.panel_general);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "CurrentUserConfigure";
            this.Size = new System.Drawing.Size(461, 524);
            this.panel_general.ResumeLayout(false);
            this.panel_general.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_photo)).EndInit();
            this.ResumeLayout(false);

    }
    #endregion

    Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_description;
    private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_department;
    private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_lastName;
    private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_firstName;
    private System.Windows.Forms.Label label_firstName;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_deleteEmail;
    private System.Windows.Forms.Label label_date_logged;
    private System.Windows.Forms.Label label_date_reg;
    private System.Windows.Forms.Label label_lastLoginDate;
    private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_postalCode;
    private System.Windows.Forms.Label label_postalCode;
    private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_homeNum;
    private System.Windows.Forms.Label label_homeNum;
    private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_street;
    private System.Windows.Forms.Label label_street;
    private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_country;
    private System.Windows.Forms.Label label_country;
    private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_city;
    private System.Windows.Forms.Label label_city;
    private System.Windows.Forms.Label label_description;
    private System.Windows.Forms.Label label_department;
    private System.Windows.Forms.Label label_lastName;
    private System.Windows.Forms.Label label_regDate;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_changeEmail;
    /// <summary>
    /// Holds the pending email. As a label it cannot be typed into.
    /// </summary>
    private System.Windows.Forms.Label label_email1;
    private System.Windows.Forms.Label label_email;
    private System.Windows.Forms.Label label_phone;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_change;
    /// <summary>
    /// Read-only and masked. It keeps its designer text and never shows the real password.
    /// </summary>
    private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_password;
    private System.Windows.Forms.Label label_Password;
    private System.Windows.Forms.Panel panel_general;
    private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_name;
    private System.Windows.Forms.Label label_general;
    private System.Windows.Forms.Label label_Name;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_changeImage;
    /// <summary>
    /// Its Image is the pending photo and is compared by reference with the account's photo.
    /// </summary>
    private System.Windows.Forms.PictureBox pictureBox_photo;
    private System.Windows.Forms.MaskedTextBox textBox_phone;
    /// <summary>
    /// Shows the expected phone format next to the phone box.
    /// </summary>
    private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelAuthorization;
        /// <summary>
        /// Masked input. The User setter hides it for Configurator groups.
        /// </summary>
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox tbAuthorizationCode;
    }

namespace Quasaren.Config.Config_GUI.Wizard.Ctrl
{
	/// <summary>
	/// Class CtrlUsers.
	/// Implements the <see cref="Quasaren.Forms.FenvaZa.ControlBase" />
	/// </summary>
	/// <seealso cref="Quasaren.Forms.FenvaZa.ControlBase" />
	public partial class CtrlUsers
	{
		/// <summary>
		/// The text box login
		/// </summary>
		private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBoxLogin;
		/// <summary>
		/// The label name
		/// </summary>
		private System.Windows.Forms.Label label_Name;
		/// <summary>
		/// The control n picture add
		/// </summary>
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureAdd;
		/// <summary>
		/// The label added
		/// </summary>
		private System.Windows.Forms.Label labelAdded;
		/// <summary>
		/// The n list view users
		/// </summary>
		private Quasaren.Forms.NBase_GUI.Controls.NListView nListViewUsers;
		/// <summary>
		/// The control n picture delete
		/// </summary>
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureDelete;
		/// <summary>
		/// The enter password
		/// </summary>
		private Quasaren.Forms.FenvaZa.Controls.EnterPassword enterPassword;
		/// <summary>
		/// The login
		/// </summary>
		private System.Windows.Forms.ColumnHeader Login;
		/// <summary>
		/// The control n picture add a d users
		/// </summary>
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureAddADUsers;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBoxLogin = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
			this.label_Name = new System.Windows.Forms.Label();
			this.ctrlNPictureAdd = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.labelAdded = new System.Windows.Forms.Label();
			this.nListViewUsers = new Quasaren.Forms.NBase_GUI.Controls.NListView();
			this.Login = new System.Windows.Forms.ColumnHeader();
			this.ctrlNPictureDelete = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.enterPassword = new Quasaren.Forms.FenvaZa.Controls.EnterPassword();
			this.ctrlNPictureAddADUsers = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.SuspendLayout();
			// 
			// textBoxLogin
			// 
			this.textBoxLogin.Location = new System.Drawing.Point(155, 28);
			this.textBoxLogin.MaxLength = 128;
			this.textBoxLogin.Name = "textBoxLogin";
			this.textBoxLogin.Size = new System.Drawing.Size(106, 21);
			this.textBoxLogin.TabIndex = 1;
			// 
			// label_Name
			// 
			this.label_Name.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.label_Name.ForeColor = System.Drawing.Color.Gainsboro;
			this.label_Name.Location = new System.Drawing.Point(37, 31);
			this.label_Name.Name = "label_Name";
			this.label_Name.Size = new System.Drawing.Size(81, 13);
			this.label_Name.TabIndex = 9;
			this.label_Name.Text = "Login";
			this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ctrlNPictureAdd
			// 
			this.ctrlNPictureAdd.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPictureAdd.HideText = false;
			this.ctrlNPictureAdd.Location = new System.Drawing.Point(155, 115);
			this.ctrlNPictureAdd.Name = "ctrlNPictureAdd";
			this.ctrlNPictureAdd.Size = new System.Drawing.Size(78, 22);
			this.ctrlNPictureAdd.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
			this.ctrlNPictureAdd.TabIndex = 3;
			this.ctrlNPictureAdd.Text = "Add";
			this.ctrlNPictureAdd.ToolTipString = "";
			this.ctrlNPictureAdd.Click += new System.EventHandler(this.ctrlNPictureAdd_Click);
			// 
			// labelAdded
			// 
			this.labelAdded.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.labelAdded.ForeColor = System.Drawing.Color.Gainsboro;
			this.labelAdded.Location = new System.Drawing.Point(469, 12);
			this.labelAdded.Name = "labelAdded";
			this.labelAdded.Size = new System.Drawing.Size(81, 13);
			this.labelAdded.TabIndex = 16;
			this.labelAdded.Text = "Added";
			this.labelAdded.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nListViewUsers
			// 
			this.nListViewUsers.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.nListViewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Login});
			this.nListViewUsers.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.nListViewUsers.FullRowSelect = true;
			this.nListViewUsers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.nListViewUsers.Location = new System.Drawing.Point(472, 28);
			this.nListViewUsers.Name = "nListViewUsers";
			this.nListViewUsers.OwnerDraw = true;
			this.nListViewUsers.Size = new System.Drawing.Size(130, 164);
			this.nListViewUsers.TabIndex = 17;
			this.nListViewUsers.UseCompatibleStateImageBehavior = false;
			this.nListViewUsers.View = System.Windows.Forms.View.Details;
			// 
			// Login
			// 
			this.Login.Text = "Login";
			this.Login.Width = 114;
			// 
			// ctrlNPictureDelete
			// 
			this.ctrlNPictureDelete.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPictureDelete.HideText = false;
			this.ctrlNPictureDelete.Location = new System.Drawing.Point(472, 198);
			this.ctrlNPictureDelete.Name = "ctrlNPictureDelete";
			this.ctrlNPictureDelete.Size = new System.Drawing.Size(78, 22);
			this.ctrlNPictureDelete.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
			this.ctrlNPictureDelete.TabIndex = 18;
			this.ctrlNPictureDelete.Text = "Delete";
			this.ctrlNPictureDelete.ToolTipString = "";
			this.ctrlNPictureDelete.Click += new System.EventHandler(this.ctrlNPictureDelete_Click);
			// 
			// enterPassword
			// 
			this.enterPassword.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.enterPassword.Location = new System.Drawing.Point(9, 55);
			this.enterPassword.Name = "enterPassword";
			this.enterPassword.Size = new System.Drawing.Size(391, 54);
			this.enterPassword.TabIndex = 2;
			// 
			// ctrlNPictureAddADUsers
			// 
			this.ctrlNPictureAddADUsers.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPictureAddADUsers.HideText = false;
			this.ctrlNPictureAddADUsers.Location = new System.Drawing.Point(239, 115);
			this.ctrlNPictureAddADUsers.Name = "ctrlNPictureAddADUsers";
			this.ctrlNPictureAddADUsers.Size = new System.Drawing.Size(161, 22);
			this.ctrlNPictureAddADUsers.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
			this.ctrlNPictureAddADUsers.TabIndex = 19;
			this.ctrlNPictureAddADUsers.Text = "Add Active directory users";
			this.ctrlNPictureAddADUsers.ToolTipString = "";
			this.ctrlNPictureAddADUsers.Click += new System.EventHandler(this.ctrlNPictureAddADUsers_Click);
			// 
			// CtrlUsers
			// 
			this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.Controls.Add(this.ctrlNPictureAddADUsers);
			this.Controls.Add(this.enterPassword);
			this.Controls.Add(this.ctrlNPictureDelete);
			this.Controls.Add(this.nListViewUsers);
			this.Controls.Add(this.labelAdded);
			this.Controls.Add(this.ctrlNPictureAdd);
			this.Controls.Add(this.textBoxLogin);
			this.Controls.Add(this.label_Name);
			this.Name = "CtrlUsers";
			this.Size = new System.Drawing.Size(630, 236);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

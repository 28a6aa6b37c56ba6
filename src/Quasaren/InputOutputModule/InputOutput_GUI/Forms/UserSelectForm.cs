/*
 * A dialog for choosing one user name from all of the user manager's groups. The constructor fills
 * the combo box and preselects the name it receives, or the first entry if that name is not in the
 * list. Save stores the chosen name in UserName and closes the dialog with OK; Cancel closes it
 * with Cancel. UserName stays null unless Save succeeded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using static Quasaren.Common.Root;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa;
using Quasaren.Common.Static;
namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms
{
    /// <summary>
    /// Class for displaying SelectUserForm
    /// </summary>
    public class UserSelectForm : NBaseDialog
    {
        #region Fields

        /// <summary>
        /// Null until btnSave_Click assigns it.
        /// </summary>
        string userName;

        private System.ComponentModel.IContainer components = null;
        private NComboBox cbName;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_user"></param>
        public UserSelectForm(string _user) : base()
        {
            // Order matters: InitializeComponent creates cbName, and FillCombobox must run before
            // SetSelectedItem so that FindStringExact has items to search.
            InitializeComponent();
            SetTextes();
            FillCombobox();
            SetSelectedItem(_user);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Selected user name
        /// </summary>
        public string UserName
        {
            get { return userName; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Set texts on control
        /// </summary>
        private void SetTextes()
        {
            Text = StaticTexts.text_SelectUser;
        }
        /// <summary>
        /// Fill combobox
        /// </summary>
        private void FillCombobox()
        {
            // Names are added group by group, so a user who belongs to two groups appears twice.
            foreach (Group group in BaseQuasarenRoot.UserManager.AllGroups)
            {
                foreach (User user in group.Users)
                {                    
                    cbName.Items.Add(user.Name);
                }
            }
        }
        private void SetSelectedItem(string _user)
        {
            int itemIndex = cbName.FindStringExact(_user);
            // A name that is not found gives -1, so the first entry is selected instead.
            if (itemIndex < 0)
            {
                itemIndex = 0;
            }

            cbName.SelectedIndex = itemIndex;
        }
        #endregion

        #region Events

        /// <summary>
        /// Save changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when the list is empty or nothing is selected, so the dialog
            // stays open until an entry is chosen.
            if (cbName.SelectedItem == null)
            {
                return;
            }
            userName = cbName.SelectedItem.ToString();   

            // Setting DialogResult on a modal dialog closes it and returns this value from
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnSave and btnCancel come from NBaseDialog, and only their positions and Click handlers
        /// are set here. Each SetChildIndex(…, 0) moves its control to the front, so cbName ends up
        /// on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbName = new NComboBox();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(12, 52);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(137, 52);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // cbName
            // 
            this.cbName.FormattingEnabled = true;
            this.cbName.Location = new Point(56, 12);
            this.cbName.Name = "cbName";
            this.cbName.Size = new Size(163, 21);
            this.cbName.TabIndex = 110;
            // 
            // UserSelectForm
            // 
            this.BackColor = Color.FromArgb(65, 65, 65);
            this.ClientSize = new Size(281, 100);
            this.Controls.Add(this.cbName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSelectForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "UserSelectForm";
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.cbName, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

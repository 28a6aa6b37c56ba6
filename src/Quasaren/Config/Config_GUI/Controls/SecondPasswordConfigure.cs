using System;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    public partial class SecondPasswordConfigure : System.Windows.Forms.UserControl, Common.Interfaces.IClose, Common.Interfaces.ISave
    {
        private bool valuesLoaded;

        public SecondPasswordConfigure()
        {
            this.InitializeComponent();
            this.nGroupBox1.Text = Common.Static.StaticTexts.text_loginWithConfirmation;
            this.nCheckBox1.Text = Common.Static.StaticTexts.text_secondAdminDesc;
            this.label1.Text = "";
        }
        public void SetValues()
        {
            this.nCheckBox1.Checked = Root.Setup.SecondPassword;
        }
        /// <summary>
        /// Compares against the stored setup value, which the Paint handler may already have forced
        /// to false.
        /// </summary>
        public bool IsChanged()
        {
            if (this.nCheckBox1.Checked != Root.Setup.SecondPassword) return true;
            return false;
        }
        public bool Reset()
        {
            this.SetValues();
            return true;
        }

        /// <summary>
        /// This panel has no tree node: the getter always returns null and the setter ignores the
        /// value.
        /// </summary>
        public TreeNode Node
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string GetInfoChange()
        {
            return this.nCheckBox1.Checked ? Common.Static.StaticTexts.text_on : Common.Static.StaticTexts.text_off;
        }

        public bool Save()
        {
            Root.Setup.SecondPassword = this.nCheckBox1.Checked;
            return Root.Setup.SaveToFile();
        }

        /// <summary>
        /// Runs on every repaint; the checkbox is loaded from the setup on the first repaint only,
        /// so unsaved ticks survive redraws. With fewer than two users in the current group, the setting is forced
        /// off straight into the setup, without Save, and the checkbox is locked.
        /// </summary>
        private void SecondPasswordConfigure_Paint(object sender, PaintEventArgs e)
        {
            if (!this.valuesLoaded)
            {
                this.SetValues();
                this.valuesLoaded = true;
            }
            Common.Interfaces.Users.IUserManager um = Root.BaseQuasarenRoot.UserManager;
            if (um.CurrentGroup.Users.Count < 2)
            {
                Root.Setup.SecondPassword = false;
                this.nCheckBox1.Checked = false;
                this.nCheckBox1.Enabled = false;
                this.label1.Text = Common.Static.StaticTexts.text_tooFewAdmins;
            }
            else
            {
                this.nCheckBox1.Enabled = true;
                this.label1.Text = "";
            }
        }
    }
}

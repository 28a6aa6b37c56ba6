using System;
using System.Windows.Forms;
using Quasaren.Common.Enums;
using Quasaren.Forms.Wizard;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Common.Static;
using Quasaren.Common;

namespace Quasaren.Config.Config_GUI.Wizard
{
    using Root = global::Quasaren.Common.Root;
  /// <summary>
  /// Wizard step that creates application users.
  /// </summary>
  public class FormUsers : FormBaseWiz
  {
    #region Members
    /// <summary>
    /// Shared instance, recreated by Instance once the previous one is disposed.
    /// </summary>
    protected static FormUsers singleton = null;
    /// <summary>
    /// Created with the form and added to Controls in the constructor, after InitializeComponent.
    /// </summary>
    private Quasaren.Config.Config_GUI.Wizard.Ctrl.CtrlUsers ctrlUsers = new Quasaren.Config.Config_GUI.Wizard.Ctrl.CtrlUsers();
    #endregion
    #region Constructors
    
		/// <summary>
		/// Constructor
		/// </summary>
    public FormUsers()
    {
      // Translation runs before SetTexts so labelInfo gets the translated text_info.
      Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(FormUsers), "");
      InitializeComponent();
      this.BackColor = BasePalette.Graphite;
      this.Controls.Add(this.ctrlUsers);
      // Placed below the top of the page so it stays clear of the title area.
      ctrlUsers.Top = 50;
      SetTexts();
		}

    #endregion
    #region Properties
    /// <summary>
    /// Gets object of type FormUsers
    /// </summary>
    public static FormUsers Instance
    {
      get
      {
        if (singleton == null || singleton.IsDisposed)
          singleton = new FormUsers();
        return singleton;
      }
    }
    /// <summary>
    /// Text of label information (translated by Globalizator)
    /// </summary>
    public static string text_info = "Add user that you want to use and login to application. After login users will be able to change password.";
    
    #endregion

    private void SetTexts()
    {
      this.labelInfo.Text = FormUsers.text_info;
      this.Text = StaticTexts.text_wizard + @" - " + StaticTexts.text_users;
    }
    #region Methods
    
    
    /// <summary>
    /// Moves to the next step when at least one user exists
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event type</param>
    private void ctrlNPictureNext_Click(object sender, EventArgs e)
    {
      // Users of the existing groups and users still pending in the control both count; Next is
      // blocked only when both are zero.
      if (Root.BaseQuasarenRoot.UserManager.AllGroups.Cast<Quasaren.Common.Base.Accounts.Group>().Sum(g => g.Users.Count) + ctrlUsers.Users.Count  < 1)
      {
        Messager.MsgShow("At least one user must be created before move to next step", MessageType.Warning);
        return;
      }
      ShowNext(FormFinal.Instance);
    }
    /// <summary>
    /// Commits and saves content of current dialog to Root object
    /// </summary>
    public bool Commit()
    {
      // Returns the control's result, so a failed commit is reported to the caller rather than
      // hidden here.
      return ctrlUsers.Commit();
    }
    public void Clear()
    {
      this.ctrlUsers.Clear();
    }
    #endregion
    #region Implemented abstract members

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    #region Private
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // ctrlNPictureNext
      // 
      this.ctrlNPictureNext.Click += new System.EventHandler(this.ctrlNPictureNext_Click);
      // 
      // FormUsers
      // 
      this.ClientSize = new System.Drawing.Size(632, 557);
      this.Name = "FormUsers";
      this.Text = "FormUsers";
      this.ResumeLayout(false);
      this.BackColor = BasePalette.Graphite;
    }
    #endregion
  }
}

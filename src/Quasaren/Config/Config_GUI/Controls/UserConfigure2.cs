/*
 * A user and group permissions screen: a tree of users and groups sits on the left, and a panel on
 * the right holds a group editor and a user editor stacked on top of each other. When a tree
 * selection raises EventSelectNewObject, the handler shows the matching editor, clears the other
 * one, and records the node in lastNode. IsChanged, Save and Reset then forward to whichever
 * editor matches lastNode's type. Setting UserManager passes the manager on to the tree, and
 * Dispose clears it before base disposal.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Forms.FenvaZa.Controls.Nodes;
using Quasaren.Globalizator;
using Quasaren.Save;
using Quasaren.Users.Users_GUI.Controls;

namespace Quasaren.Config.Config_GUI.Controls
{
  /// <summary>
  /// Панель, отображающая управление операторскими группами и правами операторов
  /// </summary>
  public partial class UserConfigure2 : global::Quasaren.Forms.NBase_GUI.Controls.NBaseControl, IClose, ISave, ISelectedElement
  {
    private IUserManager userManager;
    public UserConfigure2()
    {
      InitializeComponent();
      // The designer gives both editors fixed sizes at the same spot in panel1. Docking them to
      // Fill makes each one cover the panel, so Visible alone decides which editor is seen.
      currentGroupConfigure1.Dock = DockStyle.Fill;
      currentUserConfigure1.Dock = DockStyle.Fill;
    }
    /// <summary>
    /// Менеджер пользователей
    /// </summary>
    public IUserManager UserManager
    {
      get { return userManager; }
      set
      {
        userManager = value;
        // The tree always receives the same manager, including null when Dispose clears it.
        ctrlTreeUserManager1.Manager = userManager;
      }
    }

    /// <summary>
    /// Clears the object in the editor that is about to be hidden, so only the visible editor holds
    /// a node. Layout is suspended so that both visibility changes are applied in a single pass.
    /// </summary>
    private void SetControl(bool isGroup)
    {
      SuspendLayout();
      if (isGroup)
        currentUserConfigure1.User = null;
      else
        currentGroupConfigure1.Group = null;
      currentGroupConfigure1.Visible = isGroup;
      currentUserConfigure1.Visible = !isGroup;
      ResumeLayout();
      Invalidate();
    }

    /// <summary>
    /// Holds the last group or user selected, and decides which editor IsChanged, Save and Reset
    /// act on. A later selection of any other kind keeps this value even though both editors are
    /// then hidden.
    /// </summary>
    private object lastNode = null;
    private void ctrlTreeUserManager1_EventSelectNewObject(object sender, CtrlTreeUserManager2.ObjectEventArgs oea)
    {
      object o = oea.o;
      if (o is NodeQuasarenGroup)
      {
        // SetControl runs before the new Group is assigned, so the user editor's User is already
        // null when the group editor appears.
        SetControl(true);
        currentGroupConfigure1.Group = (NodeQuasarenGroup)o;
        lastNode = o;
      }
      else if (o is NodeQuasarenUser)
      {
        SetControl(false);
        currentUserConfigure1.User = (NodeQuasarenUser)o;
        lastNode = o;
      }
      else
      {
        // lastNode and the editors' contents are left unchanged here.
        currentGroupConfigure1.Visible = false;
        currentUserConfigure1.Visible = false;
      }
    }
    /// <summary>
    /// Выбор первой группы
    /// </summary>
    public void SelectFirstGroup()
    {
      ctrlTreeUserManager1.SelectFirstGroup();
    }
    #region ISaveClose Members
    /// <summary>
    /// Были ли измнения на конфигураторе
    /// </summary>
    public bool IsChanged()
    {
      // Before any group or user has been selected there is nothing to compare, so the result is
      // false.
      if (lastNode != null)
      {
        if (lastNode is NodeQuasarenGroup)
          return currentGroupConfigure1.IsChanged();
        if (lastNode is NodeQuasarenUser)
          return currentUserConfigure1.IsChanged();
      }
      return false;
    }
    /// <summary>
    /// Сохранение
    /// </summary>
    public bool Save()
    {
      if (lastNode != null)
      {
        try
        {
          if (lastNode is NodeQuasarenGroup)
            return currentGroupConfigure1.Save();
          if (lastNode is NodeQuasarenUser)
            return currentUserConfigure1.Save();
        }
        finally
        {
          // This runs after the editor's Save returns or throws. It also runs when lastNode is
          // neither a group nor a user, in which case Save returns false.
          global::Quasaren.Save.Configuration.SaveUsers();
        }
      }
      return false;
    }

    /// <summary>
    /// Сброс параметров
    /// </summary>
    public bool Reset()
    {
      if (lastNode != null)
      {
        if (lastNode is NodeQuasarenGroup)
          return currentGroupConfigure1.Reset();
        if (lastNode is NodeQuasarenUser)
          return currentUserConfigure1.Reset();
      }
      return false;
    }
    #endregion
    #region ISelectedElement Members
    private TreeNode node;
    /// <summary>
    /// Выбранный узел
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TreeNode Node
    {
      get { return node; }
      // Only stores the value; nothing in this class reads it.
      set { node = value; }
    }
    #endregion

    string text_ChangeUserConfigure = "Changed user configure";
    #region IClose Members
    public string GetInfoChange()
    {
      return text_ChangeUserConfigure;
    }
    #endregion
    #region ISaveClose Members


    /// <summary>
    /// Has no body, so any selection passed in is ignored.
    /// </summary>
    public void SelectObject(object sender, object obj)
    {
    }
    #endregion
    #region ISaveClose Members

    public bool IsDisposedObject
    {
      get
      {
        return IsDisposed;
      }
    }

    #endregion
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Going through the property also detaches the tree from the manager.
      UserManager = null;
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
  }
}

/*
 * A user control that hosts one docked TreePlayerDevices and passes calls straight to it: list
 * refresh, playback start, object selection and the parent form. It also turns Ctrl+Alt+S into a
 * fill-mode toggle on the tree. IsDisposedObject reports the control's own disposed state.
 */
using System;
using System.Windows.Forms;
using Quasaren.Controller.Interfaces;
using Quasaren.Common.Interfaces;

namespace Quasaren.FileSystem.NPlayer_GUI.Controls
{
  public class NPlayer_Control : UserControl, ISelectedElement
  {
    private TreePlayerDevices treePlayerDevices1;
    private System.ComponentModel.IContainer components = null;

    public TreePlayerDevices TreePlayerDevices1
    {
      get { return treePlayerDevices1; }
      set { treePlayerDevices1 = value; }
    }

    Form formParent = null;

    public Form FormParent
    {
      get
      {
        return formParent;
      }
      set
      {
        // Keeps the tree's parent form in step with this control's, so the tree must exist before
        // this is set.
        formParent = value;
        treePlayerDevices1.FormParent = value;
      }
    }

    public NPlayer_Control()
    {
      InitializeComponent();
      // Sets the palette colours again after InitializeComponent, so the palette wins over any
      // designer value.
      treePlayerDevices1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
      treePlayerDevices1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
    }

    public void ReloadEverythig()
    {
      // Skips the refresh once the hosted tree has been disposed, for example while its parent
      // form is closing.
      if (treePlayerDevices1.IsDisposed) return;
      treePlayerDevices1.RefreshList();
    }

    public void SetPlaybackStartStamp(DateTime stampStart, bool play = true)
    {
      treePlayerDevices1.SetPlaybackStartStamp(stampStart, play);
    }

    internal void WhenKeyUp(KeyEventArgs e)
    {
      // Ctrl+Alt+S, checked on key-up, toggles the tree's fill mode.
      if ((e.Alt && e.Control && e.KeyCode == Keys.S))
      {
        treePlayerDevices1.ChangeFillMode();
      }
    }

    public void SelectObject(object sender, object obj)
    {
      treePlayerDevices1.SelectObject(sender, obj);
    }

    #region ISelectedElement Members

    public bool IsDisposedObject
    {
      get
      {
        return this.IsDisposed;
      }
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.treePlayerDevices1 = new TreePlayerDevices();
      this.SuspendLayout();
      // 
      // treePlayerDevices1
      // 
      this.treePlayerDevices1.AutoScroll = true;
      this.treePlayerDevices1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
      this.treePlayerDevices1.CausesValidation = false;
      this.treePlayerDevices1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treePlayerDevices1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.treePlayerDevices1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
      this.treePlayerDevices1.FormParent = null;
      this.treePlayerDevices1.Location = new System.Drawing.Point(0, 0);
      this.treePlayerDevices1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
      this.treePlayerDevices1.MinimumSize = new System.Drawing.Size(730, 70);
      this.treePlayerDevices1.Name = "treePlayerDevices1";
      this.treePlayerDevices1.Size = new System.Drawing.Size(870, 84);
      this.treePlayerDevices1.TabIndex = 0;
      // 
      // NPlayer_Control
      // 
      this.Controls.Add(this.treePlayerDevices1);
      this.Name = "NPlayer_Control";
      this.Size = new System.Drawing.Size(870, 84);
      this.ResumeLayout(false);
    }
  }
}

/*
 * Edits a CameraElement in a property panel built on SelectedElementProperties, reusing its shared
 * controls and adding a camera group with path and address options plus a preview checkbox.
 * SetPrivateValues copies camera values into the controls, and the change handlers write control
 * values back to Camera. A CameraDragBox dropped on the panel sets the path text, which then
 * reaches Camera.Path through the TextChanged handler. Choosing an icon background opens a dialog
 * limited to noCom.png. Its folder must hold every name from CameraElement.ImagesNames before the
 * base handler runs and ImgFolder is stored.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using Quasaren.Map.Maps.Elements;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quasaren.Map.Maps.Controls
{
  using Forms = global::Quasaren.Forms;
  /// <summary>
  /// Property panel for a camera element: path, address in description, preview toggle, and an icon
  /// folder that must hold a complete image set.
  /// </summary>
  public class CameraElementProperties : SelectedElementProperties
  {
    #region GControls

    NGroupBox groupBox_Camera;
    CheckBox checkBox_addAddress;
    global::Quasaren.Forms.NBase_GUI.Controls.NTextBox txtPath;
    private System.Windows.Forms.Label label5;
    CheckBox checkBox_showPreview;

    private System.ComponentModel.IContainer components = null;

    #endregion

    public CameraElementProperties()
    {
      // Controls must exist before SetTexts assigns their text, and translation runs last so it
      // sees the final texts.
      this.InitializeComponent();
      this.SetTexts();
      Globalizator.Globalizator.TranslateControls(this);
    }

    /// <summary>
    /// Replaces the designer texts "Camera" and "Show preview" with the StaticTexts values before
    /// translation runs.
    /// </summary>
    private void SetTexts()
    {
      this.label_Label.Text = StaticTexts.text_camera;
      this.checkBox_showPreview.Text = StaticTexts.text_showPreview;
    }

    /// <summary>
    /// Casts the base Element, so a non-camera Element throws InvalidCastException here, while a
    /// null Element yields null.
    /// </summary>
    public CameraElement Camera => (CameraElement)Element;

    protected override void SetPrivateValues()
    {
      // Assigning Text raises TextChanged, so textBox_Path_TextChanged also runs while the values
      // are loaded.
      txtPath.Text = this.Camera.Path;
      checkBox_addAddress.Checked = Camera.AddAddressToDescription;
      this.checkBox_showPreview.Checked = this.Camera.ShowPreview;
    }

    private void textBox_Path_TextChanged(object sender, EventArgs e)
    {
      // isSetting guards against writing back while SetPrivateValues fills the controls.
      if (!isSetting & element != null)
        Camera.Path = txtPath.Text;
    }

    /// <summary>
    /// Fills only txtPath, and Camera.Path then changes through textBox_Path_TextChanged. A box
    /// with null FirstItems, or with items that are not IMediaPath, leaves the path unchanged.
    /// </summary>
    private void CameraElementProperties_DragDrop(object sender, DragEventArgs e)
    {
      string[] formats = e.Data.GetFormats();
      // Only the first offered format is read; other drag data makes the cast below throw.
      object iData = e.Data.GetData(formats[0]);
      global::Quasaren.Common.Base.CameraDragBox box = (global::Quasaren.Common.Base.CameraDragBox)iData;
      if (box != null)
      {
        if (box.FirstItems != null)
        {
          IMediaPath fullnamer = box.FirstItems as IMediaPath;
          if (fullnamer != null)
            txtPath.Text = fullnamer.FullPath;
        }
      }
    }

    private void CameraElementProperties_DragEnter(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.Copy;
    }

    private void CameraElementProperties_DragOver(object sender, DragEventArgs e)
    {
      string[] formats = e.Data.GetFormats();
      // Uses an is test rather than a cast, so non-camera drag data gives the None effect instead
      // of an exception.
      object obj = e.Data.GetData(formats[0]);
      if (obj is CameraDragBox)
      {
        CameraDragBox box = (CameraDragBox)obj;
        if (box.FirstItems != null)
        {
          // DragOver overrides the Copy effect set on enter: Move only for a camera box with
          // items, otherwise None.
          e.Effect = DragDropEffects.Move;
          return;
        }
      }
      e.Effect = DragDropEffects.None;
    }

    private void groupBox_Camera_DragEnter(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.Copy;
    }

    /// <summary>
    /// Overrides the base icon-background click; the chosen file is then handled by the
    /// openFileDialog_iconBackground_FileOk override below.
    /// </summary>
    public override void SetIconBackGroundClick()
    {
      // The dialog only offers noCom.png; its folder is then checked for every image the camera
      // needs.
      base.openFileDialog_iconBackground.Filter = "Image files|noCom.png";
      base.openFileDialog_iconBackground.ShowDialog();
    }

    protected override void openFileDialog_iconBackground_FileOk(object sender, CancelEventArgs e)
    {
      try
      {
        if (element != null)
        {

          // The sender is the icon dialog, so FileName is the full path of the chosen noCom.png.
          string filename = ((Quasaren.Forms.FileDialog.NOpenFileDialog)sender).FileName;
          // Keeps the folder with its trailing backslash, e.g. "C:\icons\noCom.png" gives
          // "C:\icons\".
          string path = filename.Substring(0, filename.LastIndexOf('\\') + 1);
          // Collects missing names; an empty result means the folder holds the complete image set.
          string filesNotFinded = string.Empty;
          foreach (string name in Elements.CameraElement.ImagesNames().Values)
            if (!File.Exists(path + name))
              filesNotFinded += name + System.Environment.NewLine;

          // The icon is applied and the folder stored only when no image from ImagesNames is
          // missing; otherwise the missing names are listed, one per line.
          if (string.IsNullOrWhiteSpace(filesNotFinded))
          {
            // Runs before ImgFolder is stored, so if it throws, ImgFolder keeps its old value and
            // the catch shows the message.
            base.openFileDialog_iconBackground_FileOk(sender, e);
            ((CameraElement)element).ImgFolder = filename.Substring(0, filename.LastIndexOf('\\') + 1);
          }
          else
            Forms.NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_cantFindFiles + System.Environment.NewLine + filesNotFinded);
        }
      }
      catch
      {
        // Any exception from the checks or the base handler is reported as an unsupported format.
        Forms.NBase_GUI.Forms.NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_formatNotSupported, Quasaren.Common.Static.StaticTexts.text_CaptionInformation);
      }
    }

    private void checkBox_addAddress_CheckedChanged(object sender, EventArgs e)
    {
      if (!isSetting & element != null)
      {
        Camera.AddAddressToDescription = checkBox_addAddress.Checked;
        // Only this handler calls RefreshParent; path and preview changes do not.
        RefreshParent();
      }
    }

    private void checkBox_showPreview_CheckedChanged(object sender, EventArgs e)
    {
      // Unlike the other handlers this has no isSetting check, so loading values also writes
      // ShowPreview back.
      this.Camera.ShowPreview = this.checkBox_showPreview.Checked;
    } 

    #region Component Designer generated code
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Docks groupBox_Camera at the top and sets AllowDrop on the panel, which the drag handlers
    /// need to receive events. It hides the base map group, the proportion lock, the draw-as-icon
    /// option and the clean-icon control.
    /// </summary>
    private void InitializeComponent()
    {
            groupBox_Camera = new Forms.NBase_GUI.Controls.NGroupBox();
            txtPath = new Forms.NBase_GUI.Controls.NTextBox();
            label5 = new System.Windows.Forms.Label();
            checkBox_addAddress = new System.Windows.Forms.CheckBox();
            checkBox_showPreview = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Icon).BeginInit();
            groupBox_Map.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox_mapBackground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_mapHeight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_map_width).BeginInit();
            panel_Label.SuspendLayout();
            groupBox_Icon.SuspendLayout();
            groupBox_fontEdit.SuspendLayout();
            groupBox_name.SuspendLayout();
            groupBox_Camera.SuspendLayout();
            SuspendLayout();
            // 
            // ctrlNPicture_icon_background_clean
            // 
            this.ctrlNPicture_icon_background_clean.Visible = false;
            // 
            // groupBox_Map
            // 
            this.groupBox_Map.Location = new System.Drawing.Point(0, 537);
            this.groupBox_Map.Size = new System.Drawing.Size(276, 206);
            this.groupBox_Map.Visible = false;
            // 
            // textBox_name
            // 
            this.textBox_name.Size = new System.Drawing.Size(270, 21);
            // 
            // panel_Label
            // 
            this.panel_Label.Size = new System.Drawing.Size(276, 36);
            // 
            // label_Label
            // 
            this.label_Label.Size = new System.Drawing.Size(276, 22);
            this.label_Label.Text = "Camera";
            // 
            // groupBox_Icon
            // 
            this.groupBox_Icon.Controls.Add(this.checkBox_showPreview);
            this.groupBox_Icon.Size = new System.Drawing.Size(276, 369);
            this.groupBox_Icon.Controls.SetChildIndex(this.checkBox_drawBackGroundAsAIcon, 0);
            this.groupBox_Icon.Controls.SetChildIndex(this.checkBox_lockProportion, 0);
            this.groupBox_Icon.Controls.SetChildIndex(this.pictureBox_Icon, 0);
            this.groupBox_Icon.Controls.SetChildIndex(this.ctrlNPicture_setIconBackground, 0);
            this.groupBox_Icon.Controls.SetChildIndex(this.ctrlNPicture_icon_background_clean, 0);
            this.groupBox_Icon.Controls.SetChildIndex(this.checkBox_showPreview, 0);
            // 
            // groupBox_fontEdit
            // 
            this.groupBox_fontEdit.Location = new System.Drawing.Point(0, 446);
            this.groupBox_fontEdit.Size = new System.Drawing.Size(276, 91);
            // 
            // groupBox_name
            // 
            this.groupBox_name.Size = new System.Drawing.Size(276, 41);
            // 
            // checkBox_lockProportion
            // 
            this.checkBox_lockProportion.Visible = false;
            // 
            // checkBox_drawBackGroundAsAIcon
            // 
            this.checkBox_drawBackGroundAsAIcon.Visible = false;
            // 
            // groupBox_Camera
            // 
            this.groupBox_Camera.Controls.Add(this.txtPath);
            this.groupBox_Camera.Controls.Add(this.label5);
            this.groupBox_Camera.Controls.Add(this.checkBox_addAddress);
            this.groupBox_Camera.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_Camera.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.groupBox_Camera.Location = new System.Drawing.Point(0, 743);
            this.groupBox_Camera.Name = "groupBox_Camera";
            this.groupBox_Camera.Size = new System.Drawing.Size(276, 112);
            this.groupBox_Camera.TabIndex = 3;
            this.groupBox_Camera.TabStop = false;
            this.groupBox_Camera.Text = "Camera";
            this.groupBox_Camera.DragEnter += new System.Windows.Forms.DragEventHandler(this.groupBox_Camera_DragEnter);
            // 
            // txtPath
            // 
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPath.Location = new System.Drawing.Point(89, 20);
            this.txtPath.MaxLength = 128;
            this.txtPath.Multiline = true;
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(133, 62);
            this.txtPath.TabIndex = 12;
            this.txtPath.TextChanged += new System.EventHandler(this.textBox_Path_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.label5.Location = new System.Drawing.Point(22, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Path:";
            // 
            // checkBox_addAddress
            // 
            this.checkBox_addAddress.AutoSize = true;
            this.checkBox_addAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.checkBox_addAddress.Location = new System.Drawing.Point(9, 88);
            this.checkBox_addAddress.Name = "checkBox_addAddress";
            this.checkBox_addAddress.Size = new System.Drawing.Size(154, 17);
            this.checkBox_addAddress.TabIndex = 9;
            this.checkBox_addAddress.Text = "Add address to description";
            this.checkBox_addAddress.UseVisualStyleBackColor = true;
            this.checkBox_addAddress.CheckedChanged += new System.EventHandler(this.checkBox_addAddress_CheckedChanged);
            // 
            // checkBox_showPreview
            // 
            this.checkBox_showPreview.AutoSize = true;
            this.checkBox_showPreview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.checkBox_showPreview.Location = new System.Drawing.Point(25, 343);
            this.checkBox_showPreview.Name = "checkBox_showPreview";
            this.checkBox_showPreview.Size = new System.Drawing.Size(93, 17);
            this.checkBox_showPreview.TabIndex = 25;
            this.checkBox_showPreview.Text = "Show preview";
            this.checkBox_showPreview.UseVisualStyleBackColor = true;
            this.checkBox_showPreview.CheckedChanged += new System.EventHandler(this.checkBox_showPreview_CheckedChanged);
            // 
            // CameraElementProperties
            // 
            this.AllowDrop = true;
            this.Controls.Add(this.groupBox_Camera);
            this.Name = "CameraElementProperties";
            this.Size = new System.Drawing.Size(276, 846);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CameraElementProperties_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CameraElementProperties_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.CameraElementProperties_DragOver);
            this.Controls.SetChildIndex(this.panel_Label, 0);
            this.Controls.SetChildIndex(this.groupBox_name, 0);
            this.Controls.SetChildIndex(this.groupBox_Icon, 0);
            this.Controls.SetChildIndex(this.groupBox_fontEdit, 0);
            this.Controls.SetChildIndex(this.groupBox_Map, 0);
            this.Controls.SetChildIndex(this.groupBox_Camera, 0);
            ((System.ComponentModel.ISupportInitialize)pictureBox_Icon).EndInit();
            groupBox_Map.ResumeLayout(false);
            groupBox_Map.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox_mapBackground).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_mapHeight).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_map_width).EndInit();
            panel_Label.ResumeLayout(false);
            groupBox_Icon.ResumeLayout(false);
            groupBox_Icon.PerformLayout();
            groupBox_fontEdit.ResumeLayout(false);
            groupBox_name.ResumeLayout(false);
            groupBox_name.PerformLayout();
            groupBox_Camera.ResumeLayout(false);
            groupBox_Camera.PerformLayout();
            ResumeLayout(false);

    }
    #endregion
  }
}

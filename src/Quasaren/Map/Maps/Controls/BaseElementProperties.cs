/*
 * A properties panel for a map element that sets the inherited Element's background image from a
 * file the user picks. A button click opens the file dialog, and its FileOk handler loads the
 * image and assigns it. If the image size differs from the element's, a Yes/No prompt can resize
 * the element to match, and a picture refresh follows either way. Strings are translated before
 * the controls are built.
 */
using Quasaren.Common;
using Quasaren.Common.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using Quasaren.Map.Maps.Elements;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Map.Maps.Controls
{
  using Forms = global::Quasaren.Forms;
  public class BaseElementProperties : SelectedElementProperties
  {
    #region Variables

    private Quasaren.Forms.FileDialog.NOpenFileDialog openFileDialog_MapBackgroundSet;
    protected string f = "Level";
    protected string text_MapSizeIsDifferent = "Map size is different by image. Do you have to use image size ?";

    #endregion
    #region GControls

    protected string text_Question = "Question";
    private System.ComponentModel.IContainer components = null;

    #endregion

    public BaseElementProperties()
    {
      // Translating first means the field f holds the translated text, so it replaces the
      // designer's hard-coded "Level" caption set in InitializeComponent.
      Globalizator.Globalizator.TranslateStrings(this, "");
      this.InitializeComponent();

      this.label_Label.Text = f;
    }

    private void ctrlNPicture_setBackground_Click(object sender, EventArgs e)
    {
      this.openFileDialog_MapBackgroundSet.ShowDialog();
    }

    private void openFileDialog_MapBackgroundSet_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
    {
      Image BMP;
      // Any load failure shows a format message and returns, so BMP is non-null below.
      try { BMP = Image.FromFile(this.openFileDialog_MapBackgroundSet.FileName); }
      catch { BMP = null; Forms.NBase_GUI.Forms.NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_formatNotSupported, Quasaren.Common.Static.StaticTexts.text_CaptionInformation); return; }
      if (BMP != null)
        Element.BackGroundImage = BMP;

      // The non-short-circuit | compares both sides; an 800x600 element with an 800x640 image
      // still prompts.
      if ((Element.Width != BMP.Width) | (Element.Height != BMP.Height))
        if (Forms.NBase_GUI.Forms.NMessageBox.ShowF(text_MapSizeIsDifferent, text_Question, Forms.NBase_GUI.Forms.NMessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          Element.Width = element.BackGroundImage.Width;
          Element.Height = element.BackGroundImage.Height;
          // Called after the resize so the panel's values reflect the new dimensions.
          SetValues();
        }
      OnEventRefreshPicture();
    }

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
      this.openFileDialog_MapBackgroundSet = new Forms.FileDialog.NOpenFileDialog();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
      this.groupBox_Map.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mapBackground)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mapHeight)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_map_width)).BeginInit();
      this.panel_Label.SuspendLayout();
      this.groupBox_Icon.SuspendLayout();
      this.groupBox_fontEdit.SuspendLayout();
      this.groupBox_name.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox_Icon
      // 
      this.pictureBox_Icon.Visible = false;
      // 
      // groupBox_Map
      // 
      this.groupBox_Map.Size = new System.Drawing.Size(310, 206);
      this.groupBox_Map.Visible = false;
      this.groupBox_Map.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
      // 
      // textBox_name
      // 
      this.textBox_name.Size = new System.Drawing.Size(304, 20);
      // 
      // ctrlNPicture_setBackground
      // 
      this.ctrlNPicture_setBackground.Click += new System.EventHandler(ctrlNPicture_setBackground_Click);
      // 
      // pictureBox_mapBackground
      // 
      this.pictureBox_mapBackground.Visible = false;
      // 
      // panel_Label
      // 
      this.panel_Label.Size = new System.Drawing.Size(310, 36);
      // 
      // label_Label
      // 
      this.label_Label.Size = new System.Drawing.Size(310, 36);
      this.label_Label.Text = "Level";
      this.label_Label.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
      // 
      // groupBox_Icon
      // 
      this.groupBox_Icon.Size = new System.Drawing.Size(310, 347);
      this.groupBox_Icon.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
      // 
      // groupBox_fontEdit
      // 
      this.groupBox_fontEdit.Size = new System.Drawing.Size(310, 91);
      this.groupBox_fontEdit.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
      // 
      // groupBox_name
      // 
      this.groupBox_name.Size = new System.Drawing.Size(310, 41);
      this.groupBox_name.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
      // 
      // openFileDialog_MapBackgroundSet
      // 
      this.openFileDialog_MapBackgroundSet.Filter = "Image files|*.png;*.bmp;*.jpeg;*.jpg";
      this.openFileDialog_MapBackgroundSet.Title = "Background";
      this.openFileDialog_MapBackgroundSet.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_MapBackgroundSet_FileOk);
      // 
      // BaseElementProperties
      // 
      this.Name = "BaseElementProperties";
      this.Size = new System.Drawing.Size(310, 779);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
      this.groupBox_Map.ResumeLayout(false);
      this.groupBox_Map.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mapBackground)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mapHeight)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_map_width)).EndInit();
      this.panel_Label.ResumeLayout(false);
      this.groupBox_Icon.ResumeLayout(false);
      this.groupBox_Icon.PerformLayout();
      this.groupBox_fontEdit.ResumeLayout(false);
      this.groupBox_name.ResumeLayout(false);
      this.groupBox_name.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}

/*
 * Shows and edits a ServerElement's path, address-in-description flag and preview flag in a
 * properties panel built on SelectedElementProperties. SetPrivateValues copies the element's
 * values into the controls, and the change handlers write user edits back. The isSetting flag
 * tells a load apart from an edit. Dropping a CameraDragBox onto the panel fills the path from its
 * item, and that new text then reaches the element through the text-changed handler. Picking an
 * icon background file is accepted only when every camera image sits in the chosen file's folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using Quasaren.Map.Maps.Elements;
using Quasaren.Common.Base;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;

namespace Quasaren.Map.Maps.Controls
{
    public class ServerElementProperties : SelectedElementProperties
    {
        /// <summary>
        /// Holds the path box, its label and the add-address checkbox; InitializeComponent docks it
        /// at the top of the panel.
        /// </summary>
        private NGroupBox groupBox_Camera;
        private CheckBox checkBox_addAddress;
        private NTextBox txtPath;
        private Label label5;
        /// <summary>
        /// Added to the inherited icon group, not to groupBox_Camera.
        /// </summary>
        private CheckBox checkBox_showPreview;

        #region Vars

        private IContainer components = null;

        #endregion Vars

        #region Constructors

        public ServerElementProperties()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it replaces the designer texts such as
            // "Camera" and "Show preview" with localized strings.
            SetTexts();
        }

        private void SetTexts()
        {
            label_Label.Text = StaticTexts.text_server;
            checkBox_showPreview.Text = StaticTexts.text_showPreview;
        }

        #endregion Constructors

        #region Get / Set

        /// <summary>
        /// Get the server element
        /// </summary>
        public ServerElement Server
        {
            get
            {
                // The cast throws InvalidCastException if Element is set to anything other than a
                // ServerElement, so every member reading Server assumes that type.
                return (ServerElement)Element;
            }
        }

        #endregion Get / Set

        #region private void SetPrivateValues()

        protected override void SetPrivateValues()
        {
            // Each assignment raises the matching changed handler, so the guards in those handlers
            // decide whether the value is written back.
            txtPath.Text = Server.Path;
            checkBox_addAddress.Checked = Server.AddAddressToDescription;
            checkBox_showPreview.Checked = Server.ShowPreview;
        }

        #endregion private void SetPrivateValues()

        #region Events

        private void textBox_Path_TextChanged(object sender, EventArgs e)
        {
            // The isSetting check keeps SetPrivateValues from writing the loaded path straight
            // back into the element; '&' evaluates both operands, which is harmless here.
            if (!isSetting & element != null)
                Server.Path = txtPath.Text;
        }

        private void CameraElementProperties_DragDrop(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            // Only the first format offered by the drag data is read; a drop whose first format is
            // not CameraDragBox makes the cast below throw.
            object dataFromClipboard = e.Data.GetData(formats[0]);
            CameraDragBox dbi = (CameraDragBox)dataFromClipboard;
            // dbi is null only when GetData returned null; in that case, or with no first item,
            // the path stays unchanged.
            if (dbi?.FirstItems != null)
            {
                var firstItem = dbi.FirstItems;
                // Only items implementing IMediaPath give a path; setting txtPath.Text then goes
                // through textBox_Path_TextChanged, which stores it on the element.
                var mediaPath = firstItem as IMediaPath;
                if (mediaPath != null)
                    txtPath.Text = mediaPath.FullPath;
            }
        }

        private void CameraElementProperties_DragEnter(object sender, DragEventArgs e)
        {
            // Always offers Copy on entry; DragOver then narrows the effect to Link or None while
            // the mouse moves.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Link is shown only for a CameraDragBox with items, matching the Link effect the map view
        /// offers when dragging a camera out.
        /// </summary>
        private void CameraElementProperties_DragOver(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            // This reads the same first format as the drop, but the 'is' test below lets other
            // data end in None instead of throwing.
            object dataFromClipboard = e.Data.GetData(formats[0]);
            if (dataFromClipboard is CameraDragBox)
            {
                CameraDragBox dbi = (CameraDragBox)dataFromClipboard;

                if (dbi?.FirstItems != null)
                {
                    e.Effect = DragDropEffects.Link;
                    return;
                }
            }

            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Mirrors the panel's own DragEnter, so entering over the camera group also offers Copy.
        /// </summary>
        private void groupBox_Camera_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        #endregion Events

        #region IUuiOwner - Event

        public override void SetIconBackGroundClick()
        {
            // The filter only matches files named noCom.png, and that file's folder is then
            // checked for the remaining images.
            openFileDialog_iconBackground.Filter = "Image files|noCom.png";

            // The dialog result is ignored here; all the work happens in the FileOk handler.
            openFileDialog_iconBackground.ShowDialog();
        }

        protected override void openFileDialog_iconBackground_FileOk(object sender, CancelEventArgs e)
        {
            //Try to load the image
            try
            {
                // Without an element nothing is checked and the dialog closes normally; any
                // exception, including one from the base handler, shows the format message
                // instead.
                if (element != null)
                {
                    //Get the new folder path
                    string path = ((NOpenFileDialog)sender).FileName;

                    //Check if the images exists
                    string filesMissing = string.Empty;
                    // Every image named by CameraElement.ImagesNames must sit in the chosen file's
                    // folder; for "C:\icons\noCom.png" each name is looked up under "C:\icons\".
                    foreach (var fileName in CameraElement.ImagesNames().Values)
                        if (!System.IO.File.Exists(path.Substring(0, path.LastIndexOf('\\') + 1) + fileName))
                            filesMissing += fileName + Environment.NewLine;

                    // Only when no name is missing does the base handler run and ImgFolder get
                    // stored with its trailing backslash, e.g. "C:\icons\".
                    if (string.IsNullOrWhiteSpace(filesMissing))
                    {
                        //All is ok
                        base.openFileDialog_iconBackground_FileOk(sender, e);
                        ((CameraElement)element).ImgFolder = path.Substring(0, path.LastIndexOf('\\') + 1);
                    }
                    else
                        NMessageBox.ShowF(StaticTexts.text_cantFindFiles + Environment.NewLine + filesMissing);
                }
            }
            catch
            {
                // The dialog event is not cancelled in either failure path, so the dialog still
                // closes.
                NMessageBox.ShowF(StaticTexts.text_formatNotSupported, StaticTexts.text_CaptionInformation);
            }
        }

        #endregion IUuiOwner - Event

        private void checkBox_addAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (!isSetting & element != null)
            {
                Server.AddAddressToDescription = checkBox_addAddress.Checked;
                // The description shown depends on this flag, so the parent is refreshed right
                // away.
                RefreshParent();
            }
        }

        private void checkBox_showPreview_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers this writes without the isSetting or null check, so it
            // also runs while SetPrivateValues loads the checkbox.
            Server.ShowPreview = checkBox_showPreview.Checked;
        }
        #region Component Designer generated code

        /// <summary>
        /// Disposes the component container first, then lets the base control release its own
        /// children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the inherited map group, the clean button, the lock-proportion checkbox and the
        /// draw-background-as-icon checkbox, and resizes the remaining inherited groups. The
        /// SetChildIndex calls set the z-order that decides how the top-docked groups stack,
        /// leaving groupBox_Camera frontmost. AllowDrop together with the three drag handlers lets
        /// the whole panel accept dragged cameras.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox_Camera = new NGroupBox();
            txtPath = new NTextBox();
            label5 = new Label();
            checkBox_addAddress = new CheckBox();
            checkBox_showPreview = new CheckBox();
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
            ctrlNPicture_icon_background_clean.Visible = false;
            // 
            // groupBox_Map
            // 
            groupBox_Map.Location = new System.Drawing.Point(0, 537);
            groupBox_Map.Size = new System.Drawing.Size(276, 206);
            groupBox_Map.Visible = false;
            // 
            // textBox_name
            // 
            textBox_name.Size = new System.Drawing.Size(270, 21);
            // 
            // panel_Label
            // 
            panel_Label.Size = new System.Drawing.Size(276, 36);
            // 
            // label_Label
            // 
            label_Label.Size = new System.Drawing.Size(276, 22);
            label_Label.Text = "Camera";
            // 
            // groupBox_Icon
            // 
            groupBox_Icon.Controls.Add(checkBox_showPreview);
            groupBox_Icon.Size = new System.Drawing.Size(276, 369);
            groupBox_Icon.Controls.SetChildIndex(checkBox_drawBackGroundAsAIcon, 0);
            groupBox_Icon.Controls.SetChildIndex(checkBox_lockProportion, 0);
            groupBox_Icon.Controls.SetChildIndex(pictureBox_Icon, 0);
            groupBox_Icon.Controls.SetChildIndex(ctrlNPicture_setIconBackground, 0);
            groupBox_Icon.Controls.SetChildIndex(ctrlNPicture_icon_background_clean, 0);
            groupBox_Icon.Controls.SetChildIndex(checkBox_showPreview, 0);
            // 
            // groupBox_fontEdit
            // 
            groupBox_fontEdit.Location = new System.Drawing.Point(0, 446);
            groupBox_fontEdit.Size = new System.Drawing.Size(276, 91);
            // 
            // groupBox_name
            // 
            groupBox_name.Size = new System.Drawing.Size(276, 41);
            // 
            // checkBox_lockProportion
            // 
            checkBox_lockProportion.Visible = false;
            // 
            // checkBox_drawBackGroundAsAIcon
            // 
            checkBox_drawBackGroundAsAIcon.Visible = false;
            // 
            // groupBox_Camera
            // 
            groupBox_Camera.Controls.Add(txtPath);
            groupBox_Camera.Controls.Add(label5);
            groupBox_Camera.Controls.Add(checkBox_addAddress);
            groupBox_Camera.Dock = DockStyle.Top;
            groupBox_Camera.ForeColor = Color.FromArgb(220, 220, 220);
            groupBox_Camera.Location = new System.Drawing.Point(0, 743);
            groupBox_Camera.Name = "groupBox_Camera";
            groupBox_Camera.Size = new System.Drawing.Size(276, 112);
            groupBox_Camera.TabIndex = 3;
            groupBox_Camera.TabStop = false;
            groupBox_Camera.Text = "Camera";
            groupBox_Camera.DragEnter += new DragEventHandler(groupBox_Camera_DragEnter);
            // 
            // txtPath
            // 
            txtPath.BorderStyle = BorderStyle.FixedSingle;
            txtPath.Location = new System.Drawing.Point(89, 20);
            txtPath.MaxLength = 128;
            txtPath.Multiline = true;
            txtPath.Name = "txtPath";
            txtPath.Size = new System.Drawing.Size(133, 62);
            txtPath.TabIndex = 12;
            txtPath.TextChanged += new EventHandler(textBox_Path_TextChanged);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = Color.FromArgb(220, 220, 220);
            label5.Location = new System.Drawing.Point(22, 22);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(33, 13);
            label5.TabIndex = 11;
            label5.Text = "Path:";
            // 
            // checkBox_addAddress
            // 
            checkBox_addAddress.AutoSize = true;
            checkBox_addAddress.ForeColor = Color.FromArgb(220, 220, 220);
            checkBox_addAddress.Location = new System.Drawing.Point(9, 88);
            checkBox_addAddress.Name = "checkBox_addAddress";
            checkBox_addAddress.Size = new System.Drawing.Size(154, 17);
            checkBox_addAddress.TabIndex = 9;
            checkBox_addAddress.Text = "Add address to description";
            checkBox_addAddress.UseVisualStyleBackColor = true;
            checkBox_addAddress.CheckedChanged += new EventHandler(checkBox_addAddress_CheckedChanged);
            // 
            // checkBox_showPreview
            // 
            checkBox_showPreview.AutoSize = true;
            checkBox_showPreview.ForeColor = Color.FromArgb(220, 220, 220);
            checkBox_showPreview.Location = new System.Drawing.Point(25, 343);
            checkBox_showPreview.Name = "checkBox_showPreview";
            checkBox_showPreview.Size = new System.Drawing.Size(93, 17);
            checkBox_showPreview.TabIndex = 25;
            checkBox_showPreview.Text = "Show preview";
            checkBox_showPreview.UseVisualStyleBackColor = true;
            checkBox_showPreview.CheckedChanged += new EventHandler(checkBox_showPreview_CheckedChanged);
            // 
            // CameraElementProperties
            // 
            AllowDrop = true;
            Controls.Add(groupBox_Camera);
            Name = "CameraElementProperties";
            Size = new System.Drawing.Size(276, 846);
            DragDrop += new DragEventHandler(CameraElementProperties_DragDrop);
            DragEnter += new DragEventHandler(CameraElementProperties_DragEnter);
            DragOver += new DragEventHandler(CameraElementProperties_DragOver);
            Controls.SetChildIndex(panel_Label, 0);
            Controls.SetChildIndex(groupBox_name, 0);
            Controls.SetChildIndex(groupBox_Icon, 0);
            Controls.SetChildIndex(groupBox_fontEdit, 0);
            Controls.SetChildIndex(groupBox_Map, 0);
            Controls.SetChildIndex(groupBox_Camera, 0);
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

        #endregion Component Designer generated code
    }
}

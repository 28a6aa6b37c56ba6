/*
 * Edits one camera's name, description, control flags, stream mode and media path in a Windows
 * Forms panel. SelectObject stores the camera, and SetValues copies its values into the fields.
 * Key or mouse input on any nested control marks a possible edit, which IsChanged confirms by
 * comparing the fields with the camera. Save writes the fields back, may switch the whole device's
 * stream mode, renames the attached tree node, reloads the form and logs the change. The delete
 * handler removes the camera's stream from its device, clears the panel and requests a device
 * save.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Save;
using Quasaren.Common.Static;
using Quasaren.Common.Enums.Devices;
using Quasaren.Vss.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Enums;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common.Base;
using Quasaren.Globalizator;
using Quasaren.Vss.Interfaces;
using Quasaren.Devices;

namespace Quasaren.Config.Config_GUI.Controls
{
    /// <summary>
    /// Settings panel for one camera. Edits are made in the form fields and only reach the camera
    /// object on Save; until then Reset or a reload from the camera discards them.
    /// </summary>
    public class CameraConfigure : UserControl, IClose, ISave, ISelectedElement
    {
        /// <summary>
        /// The camera being edited, or null when nothing is selected. With null, SetValues disables
        /// the control, IsConfigChanged reports no change and Save returns false.
        /// </summary>
        private ICamera camera;

        /// <summary>
        /// Optional tree node whose label Save sets to the saved name. It is set only through the
        /// Node property.
        /// </summary>
        private TreeNode node = null;

        public CameraConfigure()
        {
            // The designer controls must exist before translation and event pinning, since both
            // walk the Controls collection.
            InitializeComponent();

            Globalizator.Globalizator.TranslateControls(this);
            // Handlers are attached once, here. Controls added to the panel later do not trigger
            // the change check.
            PinToControls(Controls);
            // Path and URL fields stay hidden until SelectObject receives a camera that implements
            // IMediaPath.
            EnablePath(false);
            // These captions come from StaticTexts and are set after TranslateControls, so they
            // override any translation of the designer text.
            checkBox_Enabled.Text = StaticTexts.text_checlBoxEnable;
            label_mode.Text = StaticTexts.text_cameraMode;
            radioButton_DivisionStream.Text = StaticTexts.text_divisionStream;
            radioButton_secondaryStream.Text = StaticTexts.text_secondaryStream;

            //premature feature
            textBox_userDescription.Visible = false;
            checkBox_AddUserDescription.Visible = false;
            label_PictureView.Visible = false;
            checkBox_AddAdressDescription.Visible = false;
        }

        /// <summary>
        /// Recurses into child controls so fields inside nested panels also raise the change check.
        /// Nested controls do not forward their mouse and key events to the parent panel.
        /// </summary>
        private void PinToControls(Control.ControlCollection ctrl)
        {
            // Depth first: a container's children get the handlers before the container itself,
            // and containers such as panels also get them.
            foreach (Control c in ctrl)
            {
                if (c.Controls != null && c.Controls.Count > 0)
                    PinToControls(c.Controls);
                c.MouseDown += new MouseEventHandler(c_MouseDown);
                c.KeyDown += new KeyEventHandler(c_KeyDown);
            }
        }
        /// <summary>
        /// Any key press counts as a possible edit. IsChanged later compares the fields with the
        /// camera to confirm a real difference.
        /// </summary>
        private void c_KeyDown(object sender, KeyEventArgs e)
        {
            CheckModificationByOutsideModule();
            isConfigChanged = true;
        }

        /// <summary>
        /// A click counts as a possible edit in the same way as a key press.
        /// </summary>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            CheckModificationByOutsideModule();
            isConfigChanged = true;
        }

        /// <summary>
        /// If nothing has been typed or clicked since the last load but the fields no longer match
        /// the camera, the camera changed elsewhere. The form is reloaded before this input counts
        /// as an edit, so the edit does not start from stale values.
        /// </summary>
        private void CheckModificationByOutsideModule()
        {
            // Example: the form was loaded with name "A" and has had no input since. Elsewhere the
            // camera is renamed "B". The next click finds a mismatch, reloads "B" and clears the
            // flag, and the handler then sets the flag again.
            if (!isConfigChanged && IsConfigChanged())
            {
                SetValues();
            }
        }

        /// <summary>
        /// Copies every shown field from the camera. With a null camera it only disables the
        /// control and leaves the fields as they were.
        /// </summary>
        private void SetValues()
        {
            // Loading from the camera makes the fields match it, so the pending-edit flag is
            // cleared first.
            isConfigChanged = false;
            if (camera != null)
            {
                textBox_description.Text = camera.Description;
                textBox_name.Text = camera.Name;
                checkBox_Enabled.Checked = camera.Enabled;
                checkBox_AllowEnabled.Checked = camera.AllowControl;

                // Cameras whose device is an IQuasarenDevice never show the stream mode choice,
                // whatever their CameraStreamMode.
                if (camera.Device is IQuasarenDevice)
                {
                    panel_cameraMode.Visible = false;
                }
                else
                {
                    switch (camera.CameraStreamMode)
                    {
                        case CameraStreamMode.None:
                            panel_cameraMode.Visible = false;
                            break;

                        case CameraStreamMode.DivisionStream:
                            panel_cameraMode.Visible = true;
                            radioButton_DivisionStream.Checked = true;
                            break;

                        case CameraStreamMode.SecondaryStreamOnly:
                            panel_cameraMode.Visible = true;
                            radioButton_secondaryStream.Checked = true;
                            break;
                    }
                }

                // Cameras without IMediaPath skip this block, so the path and URL fields keep the
                // previous camera's values, but SelectObject hides them.
                if (camera is IMediaPath)
                {
                    IMediaPath path = (IMediaPath)camera;
                    // With a known list, the path is limited to its entries. With a null or empty
                    // list, the combo box becomes free text.
                    if (path.AvailablePaths != null && path.AvailablePaths.Count > 0)
                    {
                        comboBox_Path.DataSource = path.AvailablePaths;
                        comboBox_Path.DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    else
                    {
                        comboBox_Path.DataSource = null;
                        comboBox_Path.DropDownStyle = ComboBoxStyle.Simple;
                    }

                    // Set after DataSource, because assigning a data source changes the selected
                    // text.
                    comboBox_Path.Text = path.Path;

                    // Only IP devices get a URL. For any other device the URL box is emptied.
                    IDeviceIP ip = camera.Device as IDeviceIP;
                    if (ip != null)
                    {
                        // The device address is cloned so the port and path set below affect only
                        // the displayed URL. For example, a device address with port 80 on an RTSP
                        // device shows the RtspPort instead, and the path is always the camera's
                        // path.
                        AddressIP a = ip.Address.Clone();
                        if (ip is IRtspDevice) a.Port = ((IRtspDevice)ip).RtspPort;
                        a.Path = ((IMediaPath)camera).Path;
                        textBoxURL.Text = string.Format("{0}", a.ToString());
                    }
                    else textBoxURL.Text = "";
                }

                // The picture view panel is hidden for every camera.
                panel_IPicture.Visible = false;

                // Re-enables the control after an earlier load with no camera.
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }
        }

        /// <summary>
        /// Compares the fields with the camera in a fixed order: description, name, stream mode,
        /// Enabled, AllowControl, path. It returns true at the first difference. For example, an
        /// equal description and a changed name return true without checking the rest.
        /// </summary>
        private bool IsConfigChanged()
        {
            if (camera == null) return false;
            else if (!(Methods.CompareStrings(textBox_description.Text, camera.Description))) return true;
            else if (!(Methods.CompareStrings(textBox_name.Text, camera.Name))) return true;
            else
            {
                // The stream mode counts only when its panel is shown. A hidden panel keeps
                // whatever radio state was left from an earlier camera.
                if (panel_cameraMode.Visible)
                {
                    // If neither radio button is checked, the stream mode reports no difference.
                    if ((radioButton_DivisionStream.Checked) && !(camera.CameraStreamMode == CameraStreamMode.DivisionStream)) return true;
                    if ((radioButton_secondaryStream.Checked) && !(camera.CameraStreamMode == CameraStreamMode.SecondaryStreamOnly)) return true;
                }
                if (!(checkBox_Enabled.Checked == camera.Enabled)) return true;
                else if (!(checkBox_AllowEnabled.Checked == camera.AllowControl)) return true;
                else
                {
                    if (camera is IMediaPath)
                        if (!(Methods.CompareStrings(comboBox_Path.Text, ((IMediaPath)camera).Path))) return true;
                    return false;
                }
            }
        }

        #region "Specific Methods"
        /// <summary>
        /// Set by any key or mouse input on the panel and cleared by SetValues, which runs on
        /// selection, Reset and Save. On its own it does not prove an edit.
        /// </summary>
        private bool isConfigChanged = false;
        /// <summary>
        /// The cheap flag is checked first. The field comparison runs only after some key or mouse
        /// input.
        /// </summary>
        public bool IsChanged()
        {
            // Example: with no input since the last load, this returns false even if the camera
            // was changed elsewhere.
            if (!isConfigChanged) return false;
            return IsConfigChanged();
        }

        /// <summary>
        /// The stream mode goes to the device first. Then the name, description, allow-control flag
        /// and path go to the camera, and the form reloads from it.
        /// </summary>
        public bool Save()
        {
            if (camera != null)
            {
                // The stream mode is applied to the whole device, not just this camera. It is
                // skipped when the panel is hidden, so those devices keep their mode.
                if (panel_cameraMode.Visible)
                {
                    if (radioButton_DivisionStream.Checked)
                    {
                        // DivisionStream on the form corresponds to MultipleStreams on the device.
                        Device.ConfigureStreamMode(camera.Device as IDevice, DeviceStreamMode.MultipleStreams);
                    }
                    else if (radioButton_secondaryStream.Checked)
                    {
                        Device.ConfigureStreamMode(camera.Device as IDevice, DeviceStreamMode.SecondaryStreamOnly);
                    }
                }

                camera.Description = textBox_description.Text;
                camera.Name = textBox_name.Text;
                camera.AllowControl = checkBox_AllowEnabled.Checked;

                // Keeps the tree label in step with the new name when a node is attached.
                if (node != null)
                {
                    node.Text = textBox_name.Text;
                }

                // In DropDownList mode the text is one of AvailablePaths. In free-text mode it is
                // whatever was typed.
                if (camera is Common.Interfaces.Devices.IMediaPath)
                    ((IMediaPath)camera).Path = comboBox_Path.Text;

                // Reloading after writing clears the pending-edit flag and shows the values as the
                // camera now holds them. The log entry follows, so it records the saved state.
                SetValues();
                Common.Root.LogDevice(Common.Enums.LogSystem.LogType.EMD_DeviceChanged,
                               Priority.Low,
                               Confirm.NotNecessary,
                               camera.Device,
                               camera,
                               StaticTexts.text_deviceCameraConfigurationChanged);
                // Returns false only when no camera is selected.
                return true;
            }
            else return false;
        }

        /// <summary>
        /// The tree node that Save renames. It may stay null.
        /// </summary>
        public TreeNode Node
        {
            get
            {
                return node;
            }
            set
            {
                node = value;
            }
        }

        /// <summary>
        /// Discards pending edits by reloading from the camera. It returns true even when no camera
        /// is selected, in which case the control is simply disabled.
        /// </summary>
        public bool Reset()
        {
            SetValues();
            return true;
        }

        /// <summary>
        /// Always a single space, whatever was changed.
        /// </summary>
        public string GetInfoChange()
        {
            return " ";
        }

        #endregion

        /// <summary>
        /// Save button handler. The result of Save is not shown to the user.
        /// </summary>
        private void ctrlNPicture_save_Click(object sender, EventArgs e)
        {
            Save();
        }

        #region ISelectedElement Members

        /// <summary>
        /// A non-null object that is not an ICamera enables the panel but keeps the previous camera
        /// and the values shown for it.
        /// </summary>
        public void SelectObject(object sender, object obj)
        {
            // Layout is resumed after the try, and the empty catch absorbs every exception, so
            // layout is never left suspended.
            SuspendLayout();
            try
            {
                if (obj != null)
                {
                    Enabled = true;

                    ICamera cam = obj as ICamera;
                    if (cam != null)
                    {
                        camera = cam;

                        // Values are loaded before the path fields are shown or hidden. A camera
                        // without IMediaPath leaves the path fields untouched in SetValues.
                        SetValues();
                        if (cam is IMediaPath)
                        {
                            EnablePath(true);
                        }
                        else EnablePath(false);
                    }
                }
                else
                {
                    // With no selection the whole panel is disabled and later Save calls return
                    // false.
                    Enabled = false;
                    camera = null;
                }
            }
            catch { }
            ResumeLayout();
        }
        #endregion

        #region IClose Members

        /// <summary>
        /// Reports whether this control has been disposed, as given by Control.IsDisposed.
        /// </summary>
        public bool IsDisposedObject
        {
            get
            {
                return this.IsDisposed;
            }
        }

        #endregion

        /// <summary>
        /// Asks for confirmation, removes the camera's stream from its device, clears the panel and
        /// requests a save of the device configuration.
        /// </summary>
        private void ctrlNPicture_delete_Click(object sender, EventArgs e)
        {
            if (camera != null)
            {
                QuasarenObject nObj = camera as QuasarenObject;

                // Only cameras on devices that support dynamic streams can be removed. For other
                // devices the click does nothing and shows no prompt.
                if (camera.Device is IDynamicStreams)
                {
                    // Any answer other than Yes leaves the camera and the panel untouched.
                    if (NMessageBox.ShowF(StaticTexts.text_removeSelectedQuestion, StaticTexts.text_remove, NMessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) return;

                    IDynamicStreams iDynamicStreams = camera.Device as IDynamicStreams;
                    iDynamicStreams.RemoveStream(nObj as ICamera);
                    // The panel is cleared before the save request, so it no longer refers to the
                    // removed camera.
                    this.SelectObject(this, null);
                    // Requested after removal, so the saved device list no longer includes the
                    // stream.
                    global::Quasaren.Save.Configuration.SaveDevicesRequest();
                }
            }
        }

        /// <summary>
        /// Shows or hides the path and URL labels and fields as one group.
        /// </summary>
        private void EnablePath(bool val)
        {
            labelPath.Visible = val;
            comboBox_Path.Visible = val;
            labelUrl.Visible = val;
            textBoxURL.Visible = val;
        }

        /// <summary>
        /// The borderless read-only URL box takes the control's background so it reads as plain
        /// text rather than an input.
        /// </summary>
        private void panel_general_BackColorChanged(object sender, EventArgs e)
        {
            textBoxURL.BackColor = this.BackColor;
        }

        /// <summary>
        /// Runs when the panel's font changes, but copies the control's foreground color to the URL
        /// box, not the font.
        /// </summary>
        private void panel_general_FontChanged(object sender, EventArgs e)
        {
            textBoxURL.ForeColor = this.ForeColor;
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds designer components and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel_general;
        private NTextBox textBox_description;
        private System.Windows.Forms.Label label1;
        private NTextBox textBox_name;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_general;
        private System.Windows.Forms.CheckBox checkBox_Enabled;
        /// <summary>
        /// Its visibility, set by SetValues, decides whether the stream mode is compared in
        /// IsConfigChanged and applied in Save.
        /// </summary>
        private System.Windows.Forms.Panel panel_cameraMode;
        private System.Windows.Forms.CheckBox checkBox_AllowEnabled;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.Label labelUrl;
        /// <summary>
        /// A read-only display built from the device address and the camera path. Save never reads
        /// it.
        /// </summary>
        private NTextBox textBoxURL;
        private System.Windows.Forms.Panel panel_IPicture;
        private System.Windows.Forms.Label label_PictureView;
        private System.Windows.Forms.CheckBox checkBox_AddAdressDescription;
        private NTextBox textBox_userDescription;
        private System.Windows.Forms.CheckBox checkBox_AddUserDescription;
        /// <summary>
        /// SetValues switches it at run time between DropDownList for a known path list and Simple
        /// for free text. The designer starts it as DropDownList.
        /// </summary>
        private NComboBox comboBox_Path;
        private System.Windows.Forms.Label label_mode;
        private System.Windows.Forms.RadioButton radioButton_secondaryStream;
        private System.Windows.Forms.RadioButton radioButton_DivisionStream;

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then the base control.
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
        /// Lays out three top-docked panels. Their Location values of 0, 192 and 270 give the
        /// stacking order: general, camera mode, then picture view. The Enabled and AllowControl
        /// check boxes start hidden here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_general = new System.Windows.Forms.Panel();
            this.comboBox_Path = new NComboBox();
            this.textBoxURL = new NTextBox();
            this.labelUrl = new System.Windows.Forms.Label();
            this.labelPath = new System.Windows.Forms.Label();
            this.checkBox_AllowEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox_Enabled = new System.Windows.Forms.CheckBox();
            this.textBox_description = new NTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_name = new NTextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_general = new System.Windows.Forms.Label();
            this.panel_cameraMode = new System.Windows.Forms.Panel();
            this.radioButton_secondaryStream = new System.Windows.Forms.RadioButton();
            this.radioButton_DivisionStream = new System.Windows.Forms.RadioButton();
            this.label_mode = new System.Windows.Forms.Label();
            this.panel_IPicture = new System.Windows.Forms.Panel();
            this.textBox_userDescription = new NTextBox();
            this.checkBox_AddUserDescription = new System.Windows.Forms.CheckBox();
            this.label_PictureView = new System.Windows.Forms.Label();
            this.checkBox_AddAdressDescription = new System.Windows.Forms.CheckBox();
            this.panel_general.SuspendLayout();
            this.panel_cameraMode.SuspendLayout();
            this.panel_IPicture.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_general
            // 
            this.panel_general.Controls.Add(this.comboBox_Path);
            this.panel_general.Controls.Add(this.textBoxURL);
            this.panel_general.Controls.Add(this.labelUrl);
            this.panel_general.Controls.Add(this.labelPath);
            this.panel_general.Controls.Add(this.checkBox_AllowEnabled);
            this.panel_general.Controls.Add(this.checkBox_Enabled);
            this.panel_general.Controls.Add(this.textBox_description);
            this.panel_general.Controls.Add(this.label1);
            this.panel_general.Controls.Add(this.textBox_name);
            this.panel_general.Controls.Add(this.label_Name);
            this.panel_general.Controls.Add(this.label_general);
            this.panel_general.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_general.Location = new System.Drawing.Point(0, 0);
            this.panel_general.Name = "panel_general";
            this.panel_general.Size = new System.Drawing.Size(419, 192);
            this.panel_general.TabIndex = 0;
            this.panel_general.BackColorChanged += new System.EventHandler(this.panel_general_BackColorChanged);
            this.panel_general.FontChanged += new System.EventHandler(this.panel_general_FontChanged);
            // 
            // comboBox_Path
            // 
            this.comboBox_Path.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Path.FormattingEnabled = true;
            this.comboBox_Path.Location = new System.Drawing.Point(120, 138);
            this.comboBox_Path.Name = "comboBox_Path";
            this.comboBox_Path.Size = new System.Drawing.Size(206, 21);
            this.comboBox_Path.TabIndex = 20;
            // 
            // textBoxURL
            // 
            this.textBoxURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxURL.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.textBoxURL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxURL.Location = new System.Drawing.Point(120, 168);
            this.textBoxURL.MaxLength = 128;
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.ReadOnly = true;
            this.textBoxURL.Size = new System.Drawing.Size(396, 13);
            this.textBoxURL.TabIndex = 19;
            this.textBoxURL.TabStop = false;
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.Location = new System.Drawing.Point(85, 167);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Size = new System.Drawing.Size(29, 13);
            this.labelUrl.TabIndex = 18;
            this.labelUrl.Text = "URL";
            this.labelUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPath
            // 
            this.labelPath.Location = new System.Drawing.Point(8, 141);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(106, 13);
            this.labelPath.TabIndex = 17;
            this.labelPath.Text = "Path";
            this.labelPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_AllowEnabled
            // 
            this.checkBox_AllowEnabled.AutoSize = true;
            this.checkBox_AllowEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBox_AllowEnabled.Location = new System.Drawing.Point(120, 117);
            this.checkBox_AllowEnabled.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_AllowEnabled.Name = "checkBox_AllowEnabled";
            this.checkBox_AllowEnabled.Size = new System.Drawing.Size(223, 17);
            this.checkBox_AllowEnabled.TabIndex = 15;
            this.checkBox_AllowEnabled.Text = "Allow enabled/disabled from contex menu";
            this.checkBox_AllowEnabled.UseVisualStyleBackColor = true;
            this.checkBox_AllowEnabled.Visible = false;
            // 
            // checkBox_Enabled
            // 
            this.checkBox_Enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBox_Enabled.Location = new System.Drawing.Point(120, 100);
            this.checkBox_Enabled.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_Enabled.Name = "checkBox_Enabled";
            this.checkBox_Enabled.Size = new System.Drawing.Size(223, 17);
            this.checkBox_Enabled.TabIndex = 14;
            this.checkBox_Enabled.Text = "Enabled";
            this.checkBox_Enabled.UseVisualStyleBackColor = true;
            this.checkBox_Enabled.Visible = false;
            // 
            // textBox_description
            // 
            this.textBox_description.Location = new System.Drawing.Point(120, 43);
            this.textBox_description.MaxLength = 128;
            this.textBox_description.Multiline = true;
            this.textBox_description.Name = "textBox_description";
            this.textBox_description.Size = new System.Drawing.Size(206, 54);
            this.textBox_description.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Description";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(120, 17);
            this.textBox_name.MaxLength = 128;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(206, 20);
            this.textBox_name.TabIndex = 2;
            // 
            // label_Name
            // 
            this.label_Name.Location = new System.Drawing.Point(8, 24);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(106, 13);
            this.label_Name.TabIndex = 1;
            this.label_Name.Text = "Name";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_general
            // 
            this.label_general.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_general.Location = new System.Drawing.Point(0, 0);
            this.label_general.Name = "label_general";
            this.label_general.Size = new System.Drawing.Size(419, 13);
            this.label_general.TabIndex = 0;
            this.label_general.Text = "General";
            // 
            // panel_cameraMode
            // 
            this.panel_cameraMode.Controls.Add(this.radioButton_secondaryStream);
            this.panel_cameraMode.Controls.Add(this.radioButton_DivisionStream);
            this.panel_cameraMode.Controls.Add(this.label_mode);
            this.panel_cameraMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_cameraMode.Location = new System.Drawing.Point(0, 192);
            this.panel_cameraMode.Name = "panel_cameraMode";
            this.panel_cameraMode.Size = new System.Drawing.Size(419, 78);
            this.panel_cameraMode.TabIndex = 1;
            // 
            // radioButton_secondaryStream
            // 
            this.radioButton_secondaryStream.AutoSize = true;
            this.radioButton_secondaryStream.Location = new System.Drawing.Point(120, 46);
            this.radioButton_secondaryStream.Name = "radioButton_secondaryStream";
            this.radioButton_secondaryStream.Size = new System.Drawing.Size(110, 17);
            this.radioButton_secondaryStream.TabIndex = 4;
            this.radioButton_secondaryStream.TabStop = true;
            this.radioButton_secondaryStream.Text = "Secondary stream";
            this.radioButton_secondaryStream.UseVisualStyleBackColor = true;
            // 
            // radioButton_DivisionStream
            // 
            this.radioButton_DivisionStream.AutoSize = true;
            this.radioButton_DivisionStream.Location = new System.Drawing.Point(120, 23);
            this.radioButton_DivisionStream.Name = "radioButton_DivisionStream";
            this.radioButton_DivisionStream.Size = new System.Drawing.Size(96, 17);
            this.radioButton_DivisionStream.TabIndex = 3;
            this.radioButton_DivisionStream.TabStop = true;
            this.radioButton_DivisionStream.Text = "Division stream";
            this.radioButton_DivisionStream.UseVisualStyleBackColor = true;
            // 
            // label_mode
            // 
            this.label_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_mode.Location = new System.Drawing.Point(0, 3);
            this.label_mode.Name = "label_mode";
            this.label_mode.Size = new System.Drawing.Size(419, 17);
            this.label_mode.TabIndex = 2;
            this.label_mode.Text = "Camera mode";
            // 
            // panel_IPicture
            // 
            this.panel_IPicture.Controls.Add(this.textBox_userDescription);
            this.panel_IPicture.Controls.Add(this.checkBox_AddUserDescription);
            this.panel_IPicture.Controls.Add(this.label_PictureView);
            this.panel_IPicture.Controls.Add(this.checkBox_AddAdressDescription);
            this.panel_IPicture.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_IPicture.Location = new System.Drawing.Point(0, 270);
            this.panel_IPicture.Name = "panel_IPicture";
            this.panel_IPicture.Size = new System.Drawing.Size(419, 161);
            this.panel_IPicture.TabIndex = 2;
            this.panel_IPicture.Visible = false;
            // 
            // textBox_userDescription
            // 
            this.textBox_userDescription.Location = new System.Drawing.Point(120, 63);
            this.textBox_userDescription.MaxLength = 128;
            this.textBox_userDescription.Multiline = true;
            this.textBox_userDescription.Name = "textBox_userDescription";
            this.textBox_userDescription.Size = new System.Drawing.Size(206, 63);
            this.textBox_userDescription.TabIndex = 3;
            // 
            // checkBox_AddUserDescription
            // 
            this.checkBox_AddUserDescription.AutoSize = true;
            this.checkBox_AddUserDescription.Location = new System.Drawing.Point(120, 39);
            this.checkBox_AddUserDescription.Name = "checkBox_AddUserDescription";
            this.checkBox_AddUserDescription.Size = new System.Drawing.Size(122, 17);
            this.checkBox_AddUserDescription.TabIndex = 2;
            this.checkBox_AddUserDescription.Text = "Add user description";
            this.checkBox_AddUserDescription.UseVisualStyleBackColor = true;
            // 
            // label_PictureView
            // 
            this.label_PictureView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_PictureView.Location = new System.Drawing.Point(0, 0);
            this.label_PictureView.Name = "label_PictureView";
            this.label_PictureView.Size = new System.Drawing.Size(419, 13);
            this.label_PictureView.TabIndex = 1;
            this.label_PictureView.Text = "Picture view";
            // 
            // checkBox_AddAdressDescription
            // 
            this.checkBox_AddAdressDescription.AutoSize = true;
            this.checkBox_AddAdressDescription.Location = new System.Drawing.Point(120, 16);
            this.checkBox_AddAdressDescription.Name = "checkBox_AddAdressDescription";
            this.checkBox_AddAdressDescription.Size = new System.Drawing.Size(139, 17);
            this.checkBox_AddAdressDescription.TabIndex = 0;
            this.checkBox_AddAdressDescription.Text = "Add address description";
            this.checkBox_AddAdressDescription.UseVisualStyleBackColor = true;
            // 
            // CameraConfigure
            // 
            this.Controls.Add(this.panel_IPicture);
            this.Controls.Add(this.panel_cameraMode);
            this.Controls.Add(this.panel_general);
            this.Name = "CameraConfigure";
            this.Size = new System.Drawing.Size(419, 401);
            this.panel_general.ResumeLayout(false);
            this.panel_general.PerformLayout();
            this.panel_cameraMode.ResumeLayout(false);
            this.panel_cameraMode.PerformLayout();
            this.panel_IPicture.ResumeLayout(false);
            this.panel_IPicture.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Drives a pan/tilt/zoom camera from a panel of buttons. Assigning Icamera checks per-camera
 * permission, enables the panel from the camera's EnabledPtz flag, labels it and loads the
 * camera's preset list in the background. Direction, zoom, focus and iris buttons start an action
 * on MouseDown at the track-bar speed and send PtzStop on MouseUp, so each press is a start/stop
 * pair. The digit keys, the preset combo and typing all feed txtNumber, and GetNum turns that text
 * into the numeric argument for the preset, pattern, tour, scan, on/off, enter and autofocus
 * commands. Most of these commands clear the box afterwards, so an empty box selects their second
 * branch (remove, playback, stop). The icamera field is the state that the camera handlers share,
 * and they send nothing while it is null or does not implement ICameraPTZ.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Enums.PTZ;
using static Quasaren.Common.Root;
using Quasaren.Forms.NBase_GUI;
using System.Collections.Generic;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
namespace Quasaren.Forms.Controls
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    public partial class CtrlPTZ : UserControl
    {
        /// <summary>
        /// Advanced window for IWelrinix cameras. ctrlConfig5000series_Click creates it on first
        /// use and reuses it until it is disposed, so each panel has at most one live window.
        /// </summary>
        _5000seriesPtzAdvance form;
        public CtrlPTZ()
        {
            // Must run first, because it creates every child control that the next two calls
            // touch; the palette then overwrites part of what it sets.
            InitializeComponent();
            InitializeControlsColor();
            // Reads the current login's group once, at construction time.
            HidePtzSettingButtons();
        }

        private void HidePtzSettingButtons()
        {
            // When the owner group lacks PTZ configuration rights, the six setup controls (menu,
            // esc, preset set, enter, advanced, control switch) are hidden. When it has them,
            // nothing changes here and the designer's default visibility stands. The Icamera
            // setter re-shows ctrlConfig5000series only when this same flag is true, so the two
            // places agree.
            var ptzSettingsSet = BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.PtzConfiguration;
            if (!ptzSettingsSet)
            {
                this.nButton_menu.Visible = ptzSettingsSet;
                nButton_esc.Visible = ptzSettingsSet;
                nButton_presetSet.Visible = ptzSettingsSet;
                ctrlNPictureExtendedEnter.Visible = ptzSettingsSet;
                ctrlConfig5000series.Visible = ptzSettingsSet;
                ctrlNPicture_ctrl.Visible = ptzSettingsSet;
            }
        }

        private bool sendCommand = false;
        private int x = 0;
        private int y = 0;
        private int z = 0;
        private bool sendZero = false;
        /// <summary>
        /// Label text shown when no usable camera is assigned; the setter appends "&lt;&gt;" when
        /// the camera supports PTZ but the user lacks permission for it.
        /// </summary>
        private string text_none = "None";
        /// <summary>
        /// Camera currently driven by the panel; null means none. Each command handler re-checks it
        /// with an "is ICameraPTZ" pattern before sending, and UpdateAvailablePresets compares
        /// against it to drop stale results.
        /// </summary>
        ICamera icamera = null;
        /// <summary>
        /// Assigning a camera reconfigures the whole panel (enabled state, label, advanced button,
        /// presets); assigning null detaches it and disables the panel.
        /// </summary>
        public ICamera Icamera
        {
            set
            {
                // The field is stored before any check, so the getter returns whatever was
                // assigned, even a camera that leaves the panel disabled.
                icamera = value;
                if (icamera != null && icamera is ICameraPTZ camPtz)
                {
                    // The permission check is per camera, keyed by QuasarenId. Being allowed PTZ on one
                    // camera says nothing about the next one assigned.
                    if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.PTZ_FullAccessPermision(icamera.QuasarenId))
                    {
                        // Enabled follows the camera's own EnabledPtz flag, and a disabled panel
                        // disables all of its child controls. Most command handlers check
                        // EnabledPtz again at send time.
                        this.Enabled = ((ICameraPTZ)icamera).EnabledPtz;

                        if (icamera is IWelrinix)
                        {
                            IWelrinix cameraWelrinix = (IWelrinix)icamera;
                            // The advanced button is shown only for IWelrinix cameras whose IsWelrinix is
                            // true. Every other camera type hides it.
                            ctrlConfig5000series.Visible = cameraWelrinix.IsWelrinix
                                && BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.PtzConfiguration;
                        }
                        else
                        {
                            ctrlConfig5000series.Visible = false;
                        }
                        // Label example: a camera named Gate with PtzId 7 shows "Gate; ID:7".
                        label_cameraName.Text = icamera.Name + "; ID:" + ((ICameraPTZ)(icamera)).PtzId.ToString();
                        // The call is fire-and-forget: the setter returns before the preset list
                        // arrives, and a later assignment can overtake it.
                        UpdateAvailablePresets(camPtz);
                    }
                    else
                    {
                        // Permission is denied for this camera, so the panel is disabled while the
                        // field still holds the camera.
                        label_cameraName.Text = text_none + "<>";
                        this.Enabled = false;
                    }
                }
                else
                {
                    // A null or non-PTZ camera disables the panel.
                    label_cameraName.Text = text_none;
                    this.Enabled = false;
                }
            }

            get
            {
                return icamera;
            }
        }

        /// <summary>
        /// Fetches the camera's preset names off the UI thread and binds them to cbPresets. Because
        /// it is async void, nothing awaits it and exceptions must not escape it, so any failure
        /// from GetAvailablePresets is swallowed and the combo keeps its previous list.
        /// </summary>
        private async void UpdateAvailablePresets(ICameraPTZ camPtz)
        {
            List<string> camPresets;
            try
            {
                // Task.Run keeps a slow camera query from freezing the UI. When the method is
                // called from the UI thread, the await resumes there, which the DataSource
                // assignment below needs.
                camPresets = await System.Threading.Tasks.Task.Run(() => camPtz.GetAvailablePresets());
            }
            catch
            {
                // Returning here leaves cbPresets and txtNumber as they were.
                return;
            }
            // Guards against out-of-order completions: if Icamera was reassigned while the query
            // ran, the list belongs to the old camera and is discarded rather than shown for the
            // new one.
            if (!ReferenceEquals(icamera, camPtz))
                return;
            // Binding a non-empty list selects its first item, which raises
            // cbPresets_SelectedIndexChanged and writes "1" into txtNumber.
            cbPresets.DataSource = camPresets;
        }

        /// <summary>
        /// Replaces the designer's fixed colours with palette colours. It also swaps the embedded
        /// images of the eight direction buttons for PNG files loaded from
        /// PaletteSingleton.LayoutPath plus "ptz/". Image.FromFile throws when a file is missing or
        /// is not an image, so a missing layout file makes the constructor throw.
        /// </summary>
        private void InitializeControlsColor()
        {
            label_speed.ForeColor = CalsavexPalette.BasePalette.GraySelect;
            trackBar_speed.BackColor = CalsavexPalette.BasePalette.Graphite;
            textBox_speed.BackColor = CalsavexPalette.BasePalette.Gray1;
            label_cameraName.ForeColor = CalsavexPalette.BasePalette.GraySelect;
            txtNumber.BackColor = CalsavexPalette.BasePalette.Gray1;
            ctrlNPictureExtended_autofocus.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            ctrlNPictureExtended_autofocus.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            ctrlNPictureExtended_autofocus.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            ctrlNPictureExtended_autofocus.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;

            ctrlNPictureExtendedEnter.BackColor = CalsavexPalette.BasePalette.Silver;
            ctrlNPictureExtendedEnter.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            ctrlNPictureExtendedEnter.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            ctrlNPictureExtendedEnter.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            ctrlNPictureExtendedEnter.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            ctrlNPicture_off.BackColor = CalsavexPalette.BasePalette.Silver;
            ctrlNPicture_off.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            ctrlNPicture_off.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            ctrlNPicture_off.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            ctrlNPicture_off.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;

            ctrlNPicture_on.BackColor = CalsavexPalette.BasePalette.Silver;
            ctrlNPicture_on.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            ctrlNPicture_on.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            ctrlNPicture_on.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            ctrlNPicture_on.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;

            ctrlNPicture_ctrl.BackColor = CalsavexPalette.BasePalette.Silver;
            ctrlNPicture_ctrl.TextColorDisabled = CalsavexPalette.BasePalette.TextColorDisabled;
            // The switch uses the plain TextColor properties of CtrlNSwitch rather than the Set
            // variants of CtrlNPictureExtended. Only two of its colours come from the palette; the
            // others stay as the designer set them.
            ctrlNPicture_ctrl.TextColorEnabled = CalsavexPalette.BasePalette.GraySelect;

            nButton_downRight.BackColor = CalsavexPalette.BasePalette.Silver;
            // Each direction button gets four images, one per state, assigned in the order
            // disabled, enabled, hover and selected; the file name suffixes UNACTIV, OFF, OVER and
            // ON follow the same order.
            nButton_downRight.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/PD_UNACTIV.png");
            nButton_downRight.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/PD_OFF.png");
            nButton_downRight.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/PD_OVER.png");
            nButton_downRight.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/PD_ON.png");
            nButton_downRight.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_downRight.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_downRight.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_downRight.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_downLeft.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_downLeft.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/LD_UNACTIV.png");
            nButton_downLeft.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/LD_OFF.png");
            nButton_downLeft.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/LD_OVER.png");
            nButton_downLeft.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/LD_ON.png");
            nButton_downLeft.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_downLeft.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_downLeft.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_downLeft.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;

            nButton_upRight.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_upRight.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/PG_UNACTIV.png");
            nButton_upRight.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/PG_OFF.png");
            nButton_upRight.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/PG_OVER.png");
            nButton_upRight.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/PG_ON.png");
            nButton_upRight.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_upRight.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_upRight.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_upRight.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_upLeft.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/LG_UNACTIV.png");
            nButton_upLeft.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/LG_OFF.png");
            nButton_upLeft.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/LG_OVER.png");
            nButton_upLeft.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/LG_ON.png");
            nButton_upLeft.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_upLeft.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_upLeft.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_upLeft.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;

            nButton_upLeft.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_home.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_home.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_home.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_home.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_home.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_esc.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_esc.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_esc.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_esc.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_esc.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_menu.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_menu.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_menu.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_menu.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_menu.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_right.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_right.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/P_UNACTIV.png");
            nButton_right.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/P_OFF.png");
            nButton_right.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/P_OVER.png");
            nButton_right.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/P_ON.png");
            nButton_right.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_right.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_right.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_right.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_down.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_down.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/D_UNACTIV.png");
            nButton_down.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/D_OFF.png");
            nButton_down.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/D_OVER.png");
            nButton_down.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/D_ON.png");
            nButton_down.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_down.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_down.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_down.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_left.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_left.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/L_UNACTIV.png");
            nButton_left.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/L_OFF.png");
            nButton_left.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/L_OVER.png");
            nButton_left.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/L_ON.png");
            nButton_left.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_left.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_left.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_left.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_up.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_up.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/G_UNACTIV.png");
            nButton_up.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/G_OFF.png");
            nButton_up.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/G_OVER.png");
            nButton_up.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "ptz/G_ON.png");
            nButton_up.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_up.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_up.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_up.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;

            nButton_zommMinus.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_zommMinus.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_zommMinus.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_zommMinus.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_zommMinus.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_zoomPlus.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_zoomPlus.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_zoomPlus.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_zoomPlus.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_zoomPlus.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_focusMinus.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_focusMinus.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_focusMinus.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_focusMinus.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_focusMinus.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_focusPlus.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_focusPlus.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_focusPlus.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_focusPlus.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_focusPlus.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_irisMinus.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_irisMinus.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_irisMinus.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_irisMinus.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_irisMinus.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_irisPlus.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_irisPlus.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_irisPlus.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_irisPlus.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_irisPlus.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_pattern.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_pattern.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_pattern.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_pattern.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_pattern.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_tour.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_tour.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_tour.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_tour.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_tour.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_autoScan.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_autoScan.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_autoScan.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_autoScan.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_autoScan.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_presetGo.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_presetGo.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_presetGo.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_presetGo.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_presetGo.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_presetSet.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_presetSet.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_presetSet.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_presetSet.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_presetSet.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_del.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_del.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_del.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_del.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_del.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_0.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_0.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_0.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_0.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_0.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_9.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_9.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_9.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_9.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_9.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_8.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_8.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_8.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_8.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_8.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_7.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_7.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_7.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_7.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_7.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_6.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_6.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_6.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_6.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_6.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_5.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_5.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_5.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_5.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_5.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_4.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_4.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_4.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_4.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_4.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_3.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_3.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_3.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_3.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_3.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_2.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_2.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_2.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_2.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_2.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            nButton_1.BackColor = CalsavexPalette.BasePalette.Silver;
            nButton_1.TextColorDisabledSet = CalsavexPalette.BasePalette.TextColorDisabled;
            nButton_1.TextColorEnabledSet = CalsavexPalette.BasePalette.TextColorEnabled;
            nButton_1.TextColorOverSet = CalsavexPalette.BasePalette.TextColorOver;
            nButton_1.TextColorSelectedSet = CalsavexPalette.BasePalette.TextColorSelected;
            // The panel's own background is set last and replaces the designer's value.
            this.BackColor = CalsavexPalette.BasePalette.Orange;
        }
        /// <summary>
        /// Digit key. ExamineTextbox runs before the append so the box never holds more than three
        /// characters. Setting Text raises TextChanged, which validates the result.
        /// </summary>
        private void nButton1_Click(object sender, EventArgs e)
        {
            ExamineTextbox(txtNumber);
            txtNumber.Text = txtNumber.Text + "1";
        }

        private void nButton2_Click(object sender, EventArgs e)
        {
            ExamineTextbox(txtNumber);
            txtNumber.Text = txtNumber.Text + "2";
        }

        private void nButton3_Click(object sender, EventArgs e)
        {
            ExamineTextbox(txtNumber);
            txtNumber.Text = txtNumber.Text + "3";
        }

        private void nButton4_Click(object sender, EventArgs e)
        {
            ExamineTextbox(txtNumber);
            txtNumber.Text = txtNumber.Text + "4";
        }

        private void nButton5_Click(object sender, EventArgs e)
        {
            ExamineTextbox(txtNumber);
            txtNumber.Text = txtNumber.Text + "5";
        }

        private void nButton6_Click(object sender, EventArgs e)
        {
            ExamineTextbox(txtNumber);
            txtNumber.Text = txtNumber.Text + "6";
        }

        private void nButton7_Click(object sender, EventArgs e)
        {
            ExamineTextbox(txtNumber);
            txtNumber.Text = txtNumber.Text + "7";
        }

        private void nButton8_Click(object sender, EventArgs e)
        {
            ExamineTextbox(txtNumber);
            txtNumber.Text = txtNumber.Text + "8";
        }

        private void nButton9_Click(object sender, EventArgs e)
        {
            ExamineTextbox(txtNumber);
            txtNumber.Text = txtNumber.Text + "9";
        }


        /// <summary>
        /// The 0 key; the designer wires nButton_0 to this handler.
        /// </summary>
        private void nButton11_Click(object sender, EventArgs e)
        {
            ExamineTextbox(txtNumber);
            txtNumber.Text = txtNumber.Text + "0";
        }

        /// <summary>
        /// Wired to the del button. It clears the whole number at once rather than a single digit,
        /// and an empty box makes GetNum return -1.
        /// </summary>
        private void nButton12_Click(object sender, EventArgs e)
        {
            txtNumber.Clear();
        }
        /// <summary>
        /// Wraps the entry at three characters: if the box already holds more than two, it is
        /// cleared before the next digit goes in. Example: "12" plus key 3 gives "123"; pressing 4
        /// then finds length 3 &gt; 2, clears the box and leaves "4".
        /// </summary>
        private void ExamineTextbox(TextBox tbTMP)
        {
            if (tbTMP.TextLength > 2) tbTMP.Clear();
        }






        private void nButton18_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                cam.PtzMove(64, 50, 50);
            }

        }
        /// <summary>
        /// The speed comes straight from the track bar, which the designer sets to 0..64 starting
        /// at 30; a value of 0 is passed on unchanged.
        /// </summary>
        private int GetSpeed()
        {
            return trackBar_speed.Value;
        }

        private void nButton_menu_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                // Sends argument 0 with no extra data; txtNumber is neither read nor cleared.
                cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_MENU, 0, null);
            }
        }

        private void nButton_esc_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                // Cancel counterpart of Menu, with the same argument 0.
                cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_MENU_CANCEL, 0, null);
            }
        }

        private void nButton_home_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                cam.PtzFunction(Common.Enums.PTZ.PTZcameraFunction.PTZ_CAMERA_HOME, 0, null);
            }
        }
        /// <summary>
        /// Turns txtNumber into the command number. Empty text returns -1, which the preset-set,
        /// pattern, tour and scan handlers use to pick their second branch. Text that
        /// Convert.ToInt16 rejects, such as "1.5" or a pasted value beyond Int16, returns 0.
        /// Otherwise it returns the parsed value, so "042" gives 42.
        /// </summary>
        private int GetNum()
        {
            try
            {
                if (txtNumber.Text.Length != 0)
                    return Convert.ToInt16(txtNumber.Text.ToString());
                else
                    return -1;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Recalls the preset that was typed or picked in cbPresets. The box is cleared in every
        /// case, even when no command was sent, so each command starts from fresh input.
        /// </summary>
        private void nButton_presetGo_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_PRESET_GO, GetNum(), null);
            }
            txtNumber.Clear();
        }

        /// <summary>
        /// A number stores the current position as that preset, while an empty box sends
        /// PRESET_REMOVE with 0 instead. GetNum is called twice, but both calls read the same text.
        /// </summary>
        private void nButton_presetSet_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (GetNum() != (-1))
                {
                    if (cam.EnabledPtz)
                        cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_PRESET_SET, GetNum(), null);
                }
                else
                {
                    if (cam.EnabledPtz)
                        cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_PRESET_REMOVE, 0, null);
                }
            }
            txtNumber.Clear();
        }

        /// <summary>
        /// A number records pattern N, and an empty box plays back instead. Because the box is
        /// cleared afterwards, typing 3 and pressing records pattern 3, and a second press reaches
        /// the playback branch.
        /// </summary>
        private void nButton_pattern_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (GetNum() != (-1))
                {
                    if (cam.EnabledPtz)
                        cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_PATTERN_RECORD, GetNum(), null);
                }
                else
                {
                    if (cam.EnabledPtz)
                        cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_PATTERN_PLAYBACK, GetNum(), null);
                }
            }
            txtNumber.Clear();
        }

        /// <summary>
        /// Same number-or-empty choice: type 2 and press to start tour 2. The box is then cleared,
        /// so the next press sends TOUR_STOP.
        /// </summary>
        private void nButton_tour_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (GetNum() != (-1))
                {
                    if (cam.EnabledPtz)
                        cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_TOUR_START, GetNum(), null);
                }
                else
                {
                    if (cam.EnabledPtz)
                        cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_TOUR_STOP, GetNum(), null);
                }
            }
            txtNumber.Clear();
        }

        /// <summary>
        /// Scan follows the same scheme as tour: a number starts scan N, and an empty box stops it.
        /// </summary>
        private void nButton_autoScan_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (GetNum() != (-1))
                {
                    if (cam.EnabledPtz)
                        cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_SCAN_START, GetNum(), null);
                }
                else
                {
                    if (cam.EnabledPtz)
                        cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_SCAN_STOP, GetNum(), null);
                }
            }
            txtNumber.Clear();
        }

        /// <summary>
        /// Each direction, zoom, focus and iris button pairs its MouseDown start with a MouseUp
        /// that sends PtzStop, so the action lasts only while the button is held. WinForms captures
        /// the mouse on press, so the release still reaches this button if the pointer has moved
        /// off it.
        /// </summary>
        private void nButton_right_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }

        }

        private void nButton_downRight_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        private void nButton_down_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        private void nButton_downLeft_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        private void nButton_left_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        private void nButton_upLeft_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        private void nButton_up_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        private void nButton_upRight_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        /// <summary>
        /// Sign convention for all eight directions: the first argument is horizontal (positive
        /// right, negative left) and the second is vertical (positive up, negative down), with the
        /// third at 0. Diagonals put the speed on both axes. Example at speed 30: right sends (30,
        /// 0, 0) and down-left sends (-30, -30, 0).
        /// </summary>
        private void nButton_right_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzMove(GetSpeed(), 0, 0);
            }
        }

        private void nButton_downRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzMove(GetSpeed(),
                            -1 * GetSpeed(), 0);
            }
        }

        private void nButton_upRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzMove(GetSpeed(), GetSpeed(), 0);
            }
        }

        private void nButton_up_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzMove(0, GetSpeed(), 0);
            }
        }

        private void nButton_upLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzMove(-1 * GetSpeed(),
                            GetSpeed(), 0);
            }
        }

        private void nButton_left_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzMove(-1 * GetSpeed(), 0, 0);
            }
        }

        private void nButton_downLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzMove(-1 * GetSpeed(),
                            -1 * GetSpeed(), 0);
            }
        }

        private void nButton_down_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzMove(0, -1 * GetSpeed(), 0);
            }
        }

        private void nButton_zoomPlus_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        /// <summary>
        /// Zoom reuses PtzMove with only the third argument set. Zoom plus sends the negated speed
        /// and zoom minus the positive speed, so at speed 30 they send (0, 0, -30) and (0, 0, 30).
        /// </summary>
        private void nButton_zoomPlus_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzMove(0, 0, -1 * GetSpeed());
            }
        }

        private void nButton_zommMinus_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzMove(0, 0, GetSpeed());
            }
        }

        private void nButton_zommMinus_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }
        /// <summary>
        /// Переключение OnOff
        /// </summary>
        private void ctrlNPicture_ctrl_Click(object sender, EventArgs e)
        {
            // Toggles the shared static Root.PtzSetting.Ptzmode between TH_MODE and TC_MODE. It
            // does not read icamera, so it acts with no camera assigned and affects every reader
            // of that setting. Any other mode value is left unchanged.
            if (Root.PtzSetting.Ptzmode == PTZmode.TH_MODE)
                Root.PtzSetting.Ptzmode = PTZmode.TC_MODE;
            else if (Root.PtzSetting.Ptzmode == PTZmode.TC_MODE)
                Root.PtzSetting.Ptzmode = PTZmode.TH_MODE;
        }

        /// <summary>
        /// Sends ON with the number from GetNum, then clears the box; the Off button mirrors this
        /// with PTZ_CAMERA_OFF.
        /// </summary>
        private void ctrlNPicture_on_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_ON, GetNum(), null);
            }
            txtNumber.Clear();
        }

        private void ctrlNPicture_off_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_OFF, GetNum(), null);
            }
            txtNumber.Clear();
        }

        /// <summary>
        /// Focus and iris send PtzFunction with the track-bar speed as the argument instead of
        /// calling PtzMove, but they stop through the same PtzStop on release.
        /// </summary>
        private void nButton_focusPlus_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_FOCUS_FAR, GetSpeed(), null);
            }
        }

        private void nButton_focusPlus_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        private void nButton_focusMinus_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_FOCUS_NEAR, GetSpeed(), null);
            }
        }

        private void nButton_focusMinus_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        private void nButton_irisPlus_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_IRIS_OPEN, GetSpeed(), null);
            }
        }

        private void nButton_irisPlus_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        private void nButton_irisMinus_MouseDown(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_IRIS_CLOSE, GetSpeed(), null);
            }
        }

        private void nButton_irisMinus_MouseUp(object sender, MouseEventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzStop(null);
            }
        }

        /// <summary>
        /// Mirrors the speed into the read-only box. Scroll fires on user interaction and not when
        /// code changes Value, so code that sets trackBar_speed.Value must update the box itself.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            textBox_speed.Text = this.trackBar_speed.Value.ToString();
        }

        /// <summary>
        /// Enter and autofocus pass GetNum but, unlike the preset handlers, leave txtNumber as
        /// typed.
        /// </summary>
        private void ctrlNPictureExtendedEnter_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_ENTER, GetNum(), null);
            }
        }

        private void ctrlNPictureExtended_autofocus_Click(object sender, EventArgs e)
        {
            if (icamera != null && icamera is ICameraPTZ cam)
            {
                if (cam.EnabledPtz)
                    cam.PtzFunction(PTZcameraFunction.PTZ_CAMERA_AUTO_FOCUS, GetNum(), null);
            }
        }

        /// <summary>
        /// Keeps txtNumber numeric by emptying it whenever float.Parse rejects the text, for
        /// example letters or an empty string. Emptying raises TextChanged once more and Parse
        /// fails on "" again, but assigning the same empty text raises no further event, so this
        /// does not loop. float.Parse follows the current culture and accepts decimals, which
        /// GetNum later maps to 0.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float val = float.Parse(txtNumber.Text);
            }
            catch
            {
                txtNumber.Text = "";
            }
        }

        /// <summary>
        /// Applies the three-character wrap to typing. KeyDown runs before the character is
        /// inserted, so with "123" in the box the next key clears it and the new digit starts a
        /// fresh number. It fires for any key, Backspace included.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            ExamineTextbox(txtNumber);

        }

        /// <summary>
        /// Acts only for IWelrinix cameras. The window held in form is rebuilt only after it has
        /// been closed and disposed, and on every click it is rebound to the current camera and
        /// shown.
        /// </summary>
        private void ctrlConfig5000series_Click(object sender, EventArgs e)
        {
            if (Icamera is IWelrinix)
            {
                if (form == null || form.IsDisposed)
                {
                    form = new _5000seriesPtzAdvance();

                }

                form.Icamera = (IWelrinix)Icamera;
                form.Show();
            }
        }

        /// <summary>
        /// Maps the combo position to a one-based preset number: the first entry (index 0) writes
        /// "1" and the third writes "3". With no selection, SelectedIndex is -1, which writes "0".
        /// The text then passes the same TextChanged check as typed input.
        /// </summary>
        private void cbPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtNumber.Text = (cbPresets.SelectedIndex + 1).ToString();
        }

        private void CtrlPTZ_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to both Load and Enter, so the number box gets focus when the panel first loads
        /// and each time the panel regains focus, which lets keyboard digits land there.
        /// </summary>
        private void CtrlPTZ_Enter(object sender, EventArgs e)
        {
            txtNumber.Focus();
        }
    }
}

/*
 * An abstract dockable form that places a PTZ video control inside a frame of toolbar buttons,
 * layout-division menus and audio, mic, playback and sequence controls. The constructor translates
 * strings, builds the designer controls and colors them, then wires the inner video control's
 * fullscreen and context-menu events, the toolbar-visibility menu item and the form's Resize
 * event. It then decides which controls are visible, in this order: platform bitness, the
 * logged-in user's group permissions, a subclass hook, and finally test mode or the video-buffer
 * setting. Subclasses must supply WindowId and may override SetCommonRootFormsClass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Quasaren.Common.Interfaces;

namespace Quasaren.Forms {
    public abstract partial class FormVideoPtzController : WeifenLuo.WinFormsUI.Docking.DockContent, ISelectedElement, Quasaren.Common.Interfaces.IVideoForm {

        /// <summary>
        /// Backing field for LoadDivision; it starts true, so division loading stays on unless a
        /// caller clears it.
        /// </summary>
        private bool  bLoadDivision = true;
        Quasaren.Video.WindowSet windowSetCurrent;
        Quasaren.Video.WindowParams windowParamsCurrent;
        /// <summary>
        /// The constructor copies this into TabText and Text. A subclass field initializer can
        /// replace it in time, because derived initializers run before the base constructor. An
        /// assignment in a subclass constructor body comes too late.
        /// </summary>
        protected string text_formVideoControllerCaption = "Video controller";

        private VideoConfig config;
        /// <summary>
        /// Public and created inline rather than left null. This lets the constructor set its
        /// checked state, text and handlers directly, and lets outside code add the item to a menu.
        /// </summary>
        public Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_ShowToolBar = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
        private System.Windows.Forms.FormWindowState lastWindowState;
        private System.Windows.Forms.FormBorderStyle formStyle;
        private System.Windows.Forms.FormBorderStyle prevBorder;
        private WeifenLuo.WinFormsUI.Docking.DockState prevDockState;
        private bool isInitVideo = false;
        private System.Drawing.Size floatWindowSize;
        /// <summary>
        /// Each concrete subclass must return its own window identifier.
        /// </summary>
        public abstract int WindowId { get;}

        /// <summary>
        /// Backing field for Sequence_num, starting at 0.
        /// </summary>
        int sequence_num = 0;
        /// <summary>
        /// Protected controls can be reached by subclasses. The fields below without a modifier,
        /// such as the division menu items, are private to this class.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton6;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended ctrlNPicture_next;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended ctrlNPicture_prev;
        protected Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;
        protected Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItemVideoConfig;
        protected Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator nToolStripSeparator1;
        protected Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator nToolStripSeparator2;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNSwitch nButtonAudio;
        protected Quasaren.Forms.Controls.VideoPtzControl1 videoPtzControl10;
        protected System.Windows.Forms.Panel panel2;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended PictureBtn_PlayBack;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended PictureBtn_Live;
        private System.Windows.Forms.Timer timer_Sequence;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNSwitch ctrlNPicture_Sequence;
        protected Quasaren.Forms.Controls.CtrlAudioVol ctrlAudioVol1;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended btnScreenshot;
        protected Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu menuDivisionSelect;
        /// <summary>
        /// Layout-division menu items. The constructor hides 7x7 and 8x8 on a 32-bit platform, and
        /// InitializeControlsColor gives each of them the same font colors.
        /// </summary>
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_div5x5;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_div6x6;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_div7x7;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_div8x8;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem menuItem_DivFromFile;
        protected System.Windows.Forms.Panel panel3;
        private Quasaren.Forms.Controls.CtrlVideoBuffer ctrlVideoBuffer2;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_div2x1;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_div3x2;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_div4x3;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_div5x3;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_div5x4;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_div6x4;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_div7x4;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem1;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem2;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem3;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem4;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem5;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem6;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem7;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem8;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem9;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem10;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem11;
        Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem12;
        protected Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu2;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList_1x1;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList_2x2;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNSwitch ctrlNPictureExtended_PTZ;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList_user3;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList_user2;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList_user1;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList_6x6;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList_5x5;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList_4x4;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList_3x3;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList2;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList_user4;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList4;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList6;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList7;
        protected Quasaren.Forms.Controls.CtrlNPictureDivisionList ctrlNPictureDivisionList9;

        /// <summary>
        /// Starts true, so playback counts as allowed when no user is logged in.
        /// ApplyGroupPermissions replaces it with the group's PlaybackActive flag.
        /// </summary>
        private bool IsPlaybackActive = true;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNSwitch nButtonMic;
        /// <summary>
        /// Both window-state fields start at Normal rather than at the enum default.
        /// </summary>
        private System.Windows.Forms.FormWindowState previousWindowState = System.Windows.Forms.FormWindowState.Normal;
        private Quasaren.Video.DisplayMode videoMode = Quasaren.Video.DisplayMode.Single;
        private System.Windows.Forms.FormWindowState prevWinState = System.Windows.Forms.FormWindowState.Normal;
        private System.Windows.Forms.Panel panel4;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNSwitch ctrlNSwitchFullscreen;

        /// <summary>
        /// Both flags start false.
        /// </summary>
        private bool bRestoring = false;
        private bool bInitializeToFullScreen = false;

        private System.ComponentModel.IContainer components = null;
       
        /// <summary>
        /// Returns null when the PTZ control was never created. Otherwise it returns whatever
        /// camera that control reports.
        /// </summary>
        public Quasaren.Common.Interfaces.Devices.ICamera CurrentCamera {
            get {
                if (videoPtzControl10 != null) return videoPtzControl10.CurrentCamera;
                else return null;
            }
        }

        public int Sequence_num { get => sequence_num; set => sequence_num = value; }
        public bool LoadDivision { get => bLoadDivision; set => bLoadDivision = value; }
        /// <summary>
        /// Read-only from outside; the backing field starts false.
        /// </summary>
        public bool IsInitVideo { get => isInitVideo; }

        /// <summary>
        /// Empty hook that the constructor calls after permissions are applied and before the
        /// video-buffer visibility is set. Because it is a virtual call made from the base
        /// constructor, an override runs before the subclass constructor body, so it must not rely
        /// on fields that the body assigns.
        /// </summary>
        protected virtual void SetCommonRootFormsClass() {      
        }

        /// <summary>
        /// Setup is split into two guarded blocks. An exception in the first block skips the rest
        /// of that block but still lets the second block run.
        /// </summary>
        public FormVideoPtzController() {

            try {
                // String translation runs before the designer builds the controls. Control
                // translation runs later, in the second block, once the controls exist.
                Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
                InitializeComponent();
                InitializeIconsAndColors();
                InitializeControlsColor();
            } catch (Exception ex) {
            }
            
            
            try {
            
                    // The volume control begins hidden. Its Volume is seeded from the panel's
                    // current audio level so it shows the right value when it is made visible.
                    ctrlAudioVol1.Visible = false;
                
                // The field is checked first, so the VideoPtzControl10 property and its DsPanel
                // are read only when the control exists. DsPanel is also checked for null before
                // its AudioVolume is used.
                if (videoPtzControl10 != null && this.VideoPtzControl10.DsPanel != null) ctrlAudioVol1.Volume = this.VideoPtzControl10.DsPanel.AudioVolume;
                Quasaren.Globalizator.Globalizator.TranslateControls(this);
                TabText = text_formVideoControllerCaption;
                this.Text = text_formVideoControllerCaption;
          
                // Setting the form's scroll minimum to panel3's minimum size makes the form scroll
                // instead of shrinking that panel below its minimum.
                this.AutoScrollMinSize = this.panel3.MinimumSize;
                // Records the starting window state before the Resize handler is attached, so the
                // handler has a baseline on its first call.
                lastWindowState = WindowState;
                this.Resize += new EventHandler(FormVideoPtz_Resize);
                // Both inner-control events are subscribed only when the PTZ control exists,
                // matching the null checks used elsewhere in the constructor.
                if (videoPtzControl10 != null) {
                    videoPtzControl10.videoFullScreenChanged += new Quasaren.Forms.Controls.VideoPtzControl1.VideoPtzEventHandler(videoPtzControl10_videoFullScreenChanged);
                    videoPtzControl10.ContextMenuRebuild += new EventHandler(videoPtzControl10_ContextMenuRebuild);
                }


                // This reads VideoPtzControl10 only when the PTZ control exists. The
                // Checked state is set before the Click and CheckedChanged handlers are attached,
                // so the initial value does not fire CheckedChanged.
                if (videoPtzControl10 != null) nToolStripMenuItem_ShowToolBar.Checked = this.VideoPtzControl10.FullscreenToolbar;
                // The caption comes from a shared static text rather than from this form's
                // translated strings.
                nToolStripMenuItem_ShowToolBar.Text = Quasaren.Common.Static.StaticTexts.text_ShowToolbar;
                nToolStripMenuItem_ShowToolBar.Click += new EventHandler(nToolStripMenuItem_ShowToolBar_OnClick);
                nToolStripMenuItem_ShowToolBar.CheckedChanged += new EventHandler(nToolStripMenuItem_ShowToolBar_CheckedChanged);


                // A SystemPlatform value of 32 hides the 7x7 and 8x8 layouts. Any other value
                // keeps them as the designer left them.
                if (Quasaren.Common.Static.Version.SystemPlatform == 32) {
                    nToolStripMenuItem_div7x7.Visible = false;
                    nToolStripMenuItem_div8x8.Visible = false;
                }

                // Permissions apply only when someone is logged in. Without a login, audio, mic,
                // PTZ and playback visibility stay at their designer values, and IsPlaybackActive
                // stays true.
                if (Quasaren.Common.Root.IsUserLogin) ApplyGroupPermissions();

                SetCommonRootFormsClass();

                
                // Either test mode or the ShowVideoBuffer setting shows the screenshot button and
                // the buffer control. Otherwise the buffer and the divide-from-file item are
                // hidden, but btnScreenshot keeps its designer visibility. The true branch leaves
                // menuItem_DivFromFile untouched.
                if (Quasaren.Common.Static.Version.TestMode || Quasaren.Video.VideoSetup.CONFIG.ShowVideoBuffer) {
                    btnScreenshot.Visible = true;
                    ctrlVideoBuffer2.Visible = true;
                }
                else {
                    ctrlVideoBuffer2.Visible = false;
                    menuItem_DivFromFile.Visible = false;
                }

                SetTexts();
                // Both playback flags are combined with a bitwise OR, so the initial button set
                // enables local and remote playback together.
                SetButtons(ButtonsEnabled.PlaybackLocal | ButtonsEnabled.PlaybackRemote);


            } catch (Exception ex) {
                try {
                    // Applies the permissions again if anything in the second block threw,
                    // including a failure before the first permission call. This keeps restricted
                    // controls hidden even after a partial setup. An exception thrown here is
                    // caught and ignored.
                    if (Quasaren.Common.Root.IsUserLogin) ApplyGroupPermissions();
                } catch (Exception) {
                }
            }
        }

        /// <summary>
        /// Applies the logged-in user's group permissions to the audio, mic, PTZ, playback and
        /// screenshot controls.
        /// </summary>
        private void ApplyGroupPermissions() {
            // Expects a logged-in user with an owner group, because it dereferences
            // CurrentLogin.User.OwnerGroup without checks. Every caller checks IsUserLogin first.
            // Each group flag maps directly to the Visible property of one control.
            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AudioActive) nButtonAudio.Visible = true;
            else nButtonAudio.Visible = false;

            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.MicActive) nButtonMic.Visible = true;
            else nButtonMic.Visible = false;

            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.PtzActive) ctrlNPictureExtended_PTZ.Visible = true;
            else ctrlNPictureExtended_PTZ.Visible = false;

            // The flag is stored in a field as well as used here, so one value drives both the
            // playback and live buttons.
            IsPlaybackActive = Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.PlaybackActive;
            if (IsPlaybackActive) {
                PictureBtn_PlayBack.Visible = true;
                PictureBtn_Live.Visible = true;
            }
            else {
                PictureBtn_PlayBack.Visible = false;
                PictureBtn_Live.Visible = false;
            }
            // Screenshot permission sets Enabled rather than Visible, so a denied user still sees
            // the button, greyed out, wherever test mode or the buffer setting has shown it.
            this.btnScreenshot.Enabled = Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.Screenshot;
        }


        /// <summary>
        /// Sets the second-font colors of every context-menu item to Silver for off and LightGray
        /// for on. Five of the division lists get DimGray backgrounds with GraySelect enabled text
        /// and TextWhite selected text. The items are declared without initializers, so this must
        /// run after the designer creates them; the constructor calls it after InitializeComponent
        /// and InitializeIconsAndColors.
        /// </summary>
        private void InitializeControlsColor() {
            //contest Menu
            this.nToolStripMenuItemVideoConfig.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItemVideoConfig.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            this.nToolStripMenuItem_div5x5.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_div5x5.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            this.nToolStripMenuItem_div6x6.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_div6x6.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;


            this.nToolStripMenuItem_div7x7.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_div7x7.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            this.nToolStripMenuItem_div8x8.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_div8x8.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;


            // The non-square layouts get the same off and on colors as the square ones.
            this.nToolStripMenuItem_div2x1.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_div2x1.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            this.nToolStripMenuItem_div3x2.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_div3x2.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            this.nToolStripMenuItem_div4x3.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_div4x3.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            this.nToolStripMenuItem_div5x3.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_div5x3.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem_div5x4.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_div5x4.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem_div6x4.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_div6x4.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem_div7x4.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_div7x4.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            // The divide-from-file item is colored even when the constructor later hides it, so it
            // looks the same as the other items if it is shown.
            this.menuItem_DivFromFile.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.menuItem_DivFromFile.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            // The numbered items follow the same pattern. Setting the on and off colors in a
            // different order for some items, such as item 2 and items 8 and 9, makes no
            // difference.
            this.nToolStripMenuItem1.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem1.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem2.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem2.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem3.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem3.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem4.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem4.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem5.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem5.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem6.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem6.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem7.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem7.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem8.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem9.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem8.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem9.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem10.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem10.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem11.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem11.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.nToolStripMenuItem12.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem12.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            // Only the numbered division lists (2, 4, 6, 7 and 9) are colored here. The named
            // lists, such as 1x1, 3x3 and the user lists, keep their designer colors.
            this.ctrlNPictureDivisionList2.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPictureDivisionList2.TextColorEnabledSet = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            this.ctrlNPictureDivisionList2.TextColorSelectedSet = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextWhite;
            this.ctrlNPictureDivisionList4.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPictureDivisionList4.TextColorEnabledSet = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            this.ctrlNPictureDivisionList4.TextColorSelectedSet = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextWhite;
            this.ctrlNPictureDivisionList6.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPictureDivisionList6.TextColorEnabledSet = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            this.ctrlNPictureDivisionList6.TextColorSelectedSet = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextWhite;
            this.ctrlNPictureDivisionList7.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPictureDivisionList7.TextColorEnabledSet = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            this.ctrlNPictureDivisionList7.TextColorSelectedSet = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextWhite;
            this.ctrlNPictureDivisionList9.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPictureDivisionList9.TextColorEnabledSet = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            this.ctrlNPictureDivisionList9.TextColorSelectedSet = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextWhite;
            // The form's ForeColor is set last. Child controls that do not set their own ForeColor
            // inherit LightGray.
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
        }
    }
}

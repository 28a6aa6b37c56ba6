/*
 * Shows a topmost dialog with either a text message or a bitmap above a bottom panel holding an OK
 * button, and also offers a camera path that hands a camera to the video log view. The
 * constructors choose the content, then Initialize wires OK to Close. OnShown adds the window
 * handle to a shared list under a lock, and FormClosed removes it under the same lock and writes
 * an application log entry. ShowF marshals Show onto the owner control's thread when needed, and
 * VideoPopup is a static event raised through OnVideoPopup.
 */
using System;
using System.Windows.Forms;
using Quasaren.Base;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Enums.Devices;
using System.Collections.Generic;
using System.Collections.Concurrent;


namespace Quasaren.Forms
{
    /// <summary>Popup event arguments</summary>
    public class NPopupEventArgs : EventArgs
    {
        private ICamera camera;
        /// <summary>Camera</summary>
        public ICamera Camera
        {
            get { return camera; }
            set { camera = value; }
        }

        /// <summary>Constructor</summary>
        public NPopupEventArgs(ICamera _camera)
        {
            camera = _camera;
        }
    }

    public partial class FormPopUp : Form
    {
        FormPopupType popupType;

        public static string text_cameraNotConnected = "Selected camera is disconnected";
        public static string text_TurnOnVideo = "Would you like to turn on playback from this camera?";
        static FormPopUp()
        {
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(FormPopUp), "");
        }

        /// <summary>ShowPopUp by handle (Devices type)</summary>
        /// <param name="_owner">target handle</param>
        public void ShowF(IWin32Window _owner)
        {
            // Nothing is shown when the owner is null or is not a Control, since only a Control
            // can say whether a thread switch is needed.
            if (_owner != null)
            {
                System.Windows.Forms.Control control = _owner as System.Windows.Forms.Control;
                if (control != null)
                    if (control.InvokeRequired)
                    {
                        // BeginInvoke queues ShowF again on the owner's UI thread without waiting,
                        // and that second pass takes the Show branch.
                        control.BeginInvoke(new ShowPopup(this.ShowF), new object[] { _owner });
                    }
                    else
                        this.Show(_owner);
            }
        }

        #region Events

        /// <summary>Popup eventhandler delegate</summary>
        public delegate void PopupEventHandler(object sender, NPopupEventArgs e);

        public delegate void ShowPopup(IWin32Window _owner);

        /// <summary>
        /// The event is static, so handlers attached through any instance are shared by every popup
        /// and stay attached after a form closes.
        /// </summary>
        public static event PopupEventHandler VideoPopup;
        /// <summary>VideoPopup event code</summary>
        public void OnVideoPopup(object sender, NPopupEventArgs e)
        {
            // With no subscribers the call is skipped.
            if (VideoPopup != null)
                VideoPopup(sender, e);
        }

        #endregion

        public FormPopUp(string message)
        {
            this.InitializeComponent();
            // This is necessary, because initialize component sets those parameters.
            this.okCanceSave1.BackColor = BasePalette.Transparent;
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.Initialize();
            // we are making a text message.
            System.Windows.Forms.Label secondLine = new System.Windows.Forms.Label();
            secondLine.Location = new System.Drawing.Point(0, 0);
            // Fill docking makes the label take whatever space the bottom-docked button panel
            // leaves.
            secondLine.Dock = DockStyle.Fill;
            secondLine.Text = message;
            this.Controls.Add(secondLine);
            popupType = FormPopupType.Message;
            this.TopLevel = true;
        }

        public FormPopUp(System.Drawing.Bitmap image)
        {
            this.InitializeComponent();
            this.Initialize();

            // A null bitmap falls back to a text popup with a fixed message instead of an image.
            if (image == null)
            {
                System.Windows.Forms.Label secondLine = new System.Windows.Forms.Label();
                secondLine.Dock = DockStyle.Fill;
                secondLine.Text = StaticTexts.text_popupImg;
                this.Controls.Add(secondLine);
                popupType = FormPopupType.Message;
                this.TopLevel = true;
                return;
            }

            System.Windows.Forms.PictureBox img = new System.Windows.Forms.PictureBox();
            img.Location = new System.Drawing.Point(0, 0);
            img.Dock = DockStyle.Fill;
            img.Image = image;
            // StretchImage scales the bitmap to the client area without keeping its aspect ratio.
            img.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Controls.Add(img);

            popupType = FormPopupType.Image;
            this.TopLevel = true;
        }

        public FormPopUp(ICamera camera)
        {

            // With a null camera the constructor does nothing, so InitializeComponent never runs
            // and okCanceSave1 stays null.
            if (camera != null)
            {
                // A disconnected camera gets a message box and an immediate close, and setup stops
                // there.
                if (camera.State == ECameraState.NotConnected)
                {
                    NMessageBox.ShowF(text_cameraNotConnected, StaticTexts.text_CaptionInformation);
                    this.Close();
                    return;
                }

                this.InitializeComponent();
                this.Initialize();
                this.StartPosition = FormStartPosition.CenterScreen;
                this.TopLevel = true;
                // SetICamera takes a list, so the single camera is wrapped in a one-item list
                // before the form closes without being shown.
                List<ICamera> _cameras = new List<ICamera>();
                _cameras.Add(camera);
                Windows.Video2Log.SetICamera(_cameras);
                this.Close();
            }


        }



        /// <summary>
        /// Must run after InitializeComponent, because okCanceSave1 is created there.
        /// </summary>
        private void Initialize()
        {
            this.okCanceSave1.OkClick += new System.EventHandler(this.okCanceSave1_OkClick);
        }

        private void okCanceSave1_OkClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>Do on ShowPopUp</summary>
        /// <param name="e">Event context</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The handle list is static and shared by all popups, so each change is made under a
            // lock on the list itself; adding it here means the window handle already exists.
            lock (AlvoLorElements.EventsPopupImageWindowsHandlersList)
                AlvoLorElements.EventsPopupImageWindowsHandlersList.Add(this.Handle);
        }

        private void FormPopUp_FormClosed(object sender, FormClosedEventArgs e)
        {
            lock (AlvoLorElements.EventsPopupImageWindowsHandlersList)
            {
                // Removal mirrors the add in OnShown, and the log entry records the current login
                // with High priority and StartUp type.
                AlvoLorElements.EventsPopupImageWindowsHandlersList.Remove(this.Handle);
                LogSystemObject.AddLogApplication(
                    StaticTexts.text_scenarioCommited,
                    Vss.Enums.Priority.High,
                    Quasaren.Common.Enums.LogSystem.LogType.StartUp,
                    BaseQuasarenRoot.CurrentLogin,
                    null //Devices - not link anyting at the moment
                    );
            }
        }

        private void okCanceSave1_Load(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Undoes the OkClick subscription from Initialize, and the null check covers the
            // camera constructor paths that never create okCanceSave1.
            if (disposing && this.okCanceSave1 != null)
                this.okCanceSave1.OkClick -= new System.EventHandler(this.okCanceSave1_OkClick);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}

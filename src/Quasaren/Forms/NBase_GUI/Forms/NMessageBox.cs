/*
 * Shows a custom message dialog and returns which button closed it. The instance Show overloads
 * and the static ShowF overloads, which each build a fresh box, all end in ShowNMBox: Configure
 * sets buttons, icon, message and caption, then ShowNM picks the screen position and shows the
 * form modally or modelessly. Button handlers store a DialogResult and close the form, and the
 * Show methods return that field once showing returns. The static OffsetMultiplayer, shared by
 * every box, cascades successive boxes on the owner's screen. When IsOnEventsActiveWindowList is
 * set, the box is shown modelessly and its handle is kept in a shared, locked list while it is
 * open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Forms
{
    public partial class NMessageBox : Form
    {
        /// <summary>
        /// Cascade step count shared by all boxes. ShowNM increments it after placing a box that
        /// has an owner, and any button click resets it to 0. With a step of 10 and a value of 2,
        /// the next box is shifted 20 px right and 20 px down from the screen centre.
        /// </summary>
        public static int OffsetMultiplayer;
        /// <summary>
        /// Incremented each time a box is shown modelessly, and decremented under the list lock in
        /// NMessageBox_FormClosed.
        /// </summary>
        public static int ActiveNMessageboxWindoCount = 0;
        /// <summary>
        /// Filled with an arrow character by UpArrow and DownArrow to label btnDetails.
        /// </summary>
        private const string DetailsFormat = "Details {0}";
        /// <summary>
        /// Only read on the modal path with no owner, where it forces CenterScreen.
        /// </summary>
        public bool SetPositionToScreenCenter = false;
        /// <summary>
        /// When true, ShowNM uses the modeless Show instead of ShowDialog, and OnShown and
        /// FormClosed add and remove the window handle in the shared list.
        /// </summary>
        public bool IsOnEventsActiveWindowList = false;

        #region public
        /// <summary>
        /// Written by Configure and read by yesNoCancel1_YesClick to decide between OK and Yes.
        /// </summary>
        public NMessageBoxButtons Buttons = NMessageBoxButtons.NoCancel;
        #endregion public

        #region private
        /// <summary>
        /// Once any icon has been set on this instance it stays true. A later None then leaves the
        /// earlier icon visible, and the message box is not widened over the icon area.
        /// </summary>
        private bool isIcon = false;
        /// <summary>
        /// Returned when the form closes without a button click. ButtonsVisible replaces it with OK
        /// for the OK and NoCancel layouts.
        /// </summary>
        private DialogResult dialogResult = DialogResult.Cancel;
        /// <summary>
        /// Set only by ShowAndAddCommitAfterClose. NMessageBox_FormClosed fires it once and then
        /// clears it.
        /// </summary>
        private ICommit commit = null;
        #endregion private


        public NMessageBox()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the palette colours replace the fixed ARGB
            // colours the designer code assigns.
            InitializeControlsColors();

            yesNoCancelButtons.CancelClick += new EventHandler(yesNoCancel1_CancelClick);
            yesNoCancelButtons.NoClick += new EventHandler(yesNoCancel1_NoClick);
            yesNoCancelButtons.YesClick += new EventHandler(yesNoCancel1_YesClick);
        }


        #region Interfaces
        private void InitializeControlsColors()
        {
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;

            yesNoCancelButtons.BackColor = CalsavexPalette.BasePalette.Transparent;

            txtMessageRichBox.BackColor = CalsavexPalette.BasePalette.Graphite;
            txtMessageRichBox.ForeColor = CalsavexPalette.BasePalette.Gainsboro;

            txtMessage.BackColor = CalsavexPalette.BasePalette.Graphite;
            txtMessage.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
        }
        /// <summary>
        /// Resets the cascade so the next box opens centred again; the No and Cancel handlers do
        /// the same.
        /// </summary>
        private void yesNoCancel1_YesClick(object sender, EventArgs e)
        {
            dialogResult = DialogResult.Yes;
            // With OK or the default NoCancel buttons, the Yes button is labelled "Ok", so it reports OK instead of Yes.
            if (Buttons == NMessageBoxButtons.OK || Buttons == NMessageBoxButtons.NoCancel)
                dialogResult = DialogResult.OK;

            OffsetMultiplayer = 0;
            
            Close();
        }
        private void yesNoCancel1_NoClick(object sender, EventArgs e)
        {
            dialogResult = DialogResult.No;

            OffsetMultiplayer = 0;

            Close();
        }
        private void yesNoCancel1_CancelClick(object sender, EventArgs e)
        {
            dialogResult = DialogResult.Cancel;

            OffsetMultiplayer = 0;

            Close();
        }

        public DialogResult Show(string text)
        {
            // The cast is needed because Show(null, text) would match both Show(string, string)
            // and Show(IWin32Window, string).
            return Show((IWin32Window)null, text);
        }
        public DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption);
        }
        public DialogResult Show(string text, string caption, NMessageBoxButtons buttons)
        {
            return Show(null, text, caption, buttons);
        }
        public DialogResult Show(string text, string caption, NMessageBoxButtons buttons, NMessageBoxIcons icon)
        {
            return Show(null, text, caption, buttons, icon);
        }
        /// <summary>
        /// Stores the commit before showing, so NMessageBox_FormClosed can call AddCommitEvent when
        /// the box closes. Uses the NoCancel layout with no icon.
        /// </summary>
        public DialogResult ShowAndAddCommitAfterClose(IWin32Window _owner, string text, string caption, ICommit commit)
        {
            this.commit = commit;
            return Show(_owner, text, caption);
        }
        /// <summary>
        /// For a modal box, dialogResult is read after ShowDialog returns. On the modeless or
        /// BeginInvoke paths, it is read straight away, before any button is clicked.
        /// </summary>
        public DialogResult Show(IWin32Window _owner, string text)
        {
            ShowNMBox(_owner, text, "", NMessageBoxButtons.NoCancel, NMessageBoxIcons.None);
            return dialogResult;
        }
        public DialogResult Show(IWin32Window _owner, string text, string caption)
        {
            ShowNMBox(_owner, text, caption, NMessageBoxButtons.NoCancel, NMessageBoxIcons.None);
            return dialogResult;
        }
        public DialogResult Show(IWin32Window _owner, string text, string caption, NMessageBoxButtons buttons)
        {
            ShowNMBox(_owner, text, caption, buttons, NMessageBoxIcons.None);
            return dialogResult;
        }
        public DialogResult Show(IWin32Window _owner, string text, string caption, NMessageBoxButtons buttons, NMessageBoxIcons icon)
        {
            ShowNMBox(_owner, text, caption, buttons, icon);
            return dialogResult;
        }

        /// <summary>
        /// Centres the form on the screen's full bounds, then shifts it by _offset *
        /// OffsetMultiplayer on both axes. Example: a 1920x1080 screen at (0,0), a 506x141 form,
        /// _offset 10 and multiplier 3 give (960-253+30, 540-70+30) = (737, 500).
        /// </summary>
        private void SetLocation(Screen _screen, int _offset)
        {
            int width = _screen.Bounds.Width / 2 - Width / 2;
            int height = _screen.Bounds.Height / 2 - Height / 2;
            Location = new Point(
                _screen.Bounds.Location.X + width + _offset * OffsetMultiplayer,
                _screen.Bounds.Location.Y + height + _offset * OffsetMultiplayer);
        }
        /// <summary>
        /// Lets ShowNM post itself to the owner's UI thread through BeginInvoke.
        /// </summary>
        public delegate void ShowNMessageBoxDelegate(IWin32Window owner);
        /// <summary>
        /// show this messagebox on the right screen
        /// </summary>
        private void ShowNM(IWin32Window owner)
        {
            if (owner != null)
            {
                Control invokeOwner = owner as Control;
                // When the owner lives on another thread, the call is re-posted to that thread and
                // returns at once. The caller then gets dialogResult without waiting for the box.
                if (invokeOwner != null && invokeOwner.InvokeRequired == true)
                {
                    invokeOwner.BeginInvoke(new ShowNMessageBoxDelegate(ShowNM), owner);
                    return;
                }

                // Uses the screen that holds the owner, so the box appears on the same monitor as
                // its owner.
                Screen owningScreen = Screen.FromHandle(owner.Handle);

                if (owningScreen != null)
                {
                    // Left and Top are overwritten by the Location assignments below; only the
                    // final SetLocation result takes effect.
                    Left = owningScreen.Bounds.Width;
                    Top = owningScreen.Bounds.Height;
                    StartPosition = FormStartPosition.Manual;
                    Location = owningScreen.Bounds.Location;

                    // A multiplier of 0 means no box has been cascaded since the last reset, so
                    // the box is placed at the exact centre.
                    if (OffsetMultiplayer == 0)
                    {
                        SetLocation(owningScreen, 0);
                    }
                    else
                    {
                        // offset this window from the last if the last one was just opened
                        SetLocation(owningScreen, 10);

                        // if the window is off the bottom of the screen then set it back to the center
                        if (Location.Y + Height > owningScreen.WorkingArea.Height)
                        {
                            // The Y check uses WorkingArea.Height. When the shifted box would
                            // cross it, the box returns to the centre and the cascade restarts
                            // from 0.
                            SetLocation(owningScreen, 0);
                            OffsetMultiplayer = 0;
                        }
                    }
                    // Incremented after placement so that the next box is offset by one more step.
                    OffsetMultiplayer++;

                    if (IsOnEventsActiveWindowList)
                    {
                        Show(owner);
                        ActiveNMessageboxWindoCount++;
                    }
                    else
                    {
                        ShowDialog(owner);
                    }
                }
                else
                {
                    // couldn't find owning screen, just use default behaviour
                    OffsetMultiplayer++;
                             
                    // Falls back to WinForms centring on the owner when no screen was found.
                    StartPosition = FormStartPosition.CenterParent;

                    if (IsOnEventsActiveWindowList)
                    {
                        Show(owner);
                        ActiveNMessageboxWindoCount++;
                    }
                    else
                    {
                        ShowDialog(owner);
                    }
                }
            }
            else
            {
                // No owner: a modeless box is centred on its parent, and a modal box is centred on
                // the screen when requested or when the form has no parent control.
                if (IsOnEventsActiveWindowList)
                {
                    StartPosition = FormStartPosition.CenterParent;
                    Show(owner);
                    ActiveNMessageboxWindoCount++;
                }
                else
                {
                    if (SetPositionToScreenCenter || Parent is null)
                        StartPosition = FormStartPosition.CenterScreen;
                    else
                        StartPosition = FormStartPosition.CenterParent;
                    ShowDialog();
                }
            }
        }

        /// <summary>
        /// Configure must run before ShowNM so that text, buttons and layout are in place before
        /// the form is displayed.
        /// </summary>
        private void ShowNMBox(IWin32Window owner, string text, string caption, NMessageBoxButtons buttons, NMessageBoxIcons icon)
        {
            Configure(owner, text, caption, buttons, icon);
            ShowNM(owner);
        }
        /// <summary>
        /// Same as the other overload, plus it fills the hidden details box and shows the Details
        /// button that toggles it.
        /// </summary>
        private void ShowNMBox(IWin32Window owner, string text, string caption, string details, NMessageBoxButtons buttons, NMessageBoxIcons icon)
        {
            Configure(owner, text, caption, buttons, icon);
            tbDetails.Text = details;
            btnDetails.Visible = true;
            ShowNM(owner);
        }

        /// <summary>
        /// The order matters. PictureBoxIconSettings sets isIcon, which the widening methods read.
        /// Setting txtMessage.Text fires textBox_message_TextChanged, which may switch to the rich
        /// box before its Visible flag is checked here. TopLevel keeps the form a top-level window.
        /// </summary>
        public void Configure(IWin32Window owner, string text, string caption, NMessageBoxButtons buttons, NMessageBoxIcons icon)
        {
            Buttons = buttons;
            ButtonsVisible(buttons);
            PictureBoxIconSettings(pictureBox_icon, icon);
            txtMessage.Text = text;
            if (txtMessageRichBox.Visible) RichTextBoxSettings();
            else TextBoxTextSettings();
            this.Text = caption;
            base.TopLevel = true;
        }
        #endregion Interfaces

        #region static
        /// <summary>
        /// Returns the second entry of Application.OpenForms, or null when fewer than two forms are
        /// open. A null owner makes ShowNM take its no-owner path.
        /// </summary>
        static private IWin32Window MainForm
        {
            get
            {
                if (Application.OpenForms != null && Application.OpenForms.Count > 1)
                    return Application.OpenForms[1];
                else
                    return null;
            }
        }
        /// <summary>
        /// Every ShowF overload uses a new instance, so isIcon, commit and dialogResult start from
        /// their defaults each time.
        /// </summary>
        public static DialogResult ShowF(IWin32Window owner, string text)
        {
            NMessageBox nMessageBox = new NMessageBox();
            nMessageBox.ShowNMBox(owner, text, "", NMessageBoxButtons.NoCancel, NMessageBoxIcons.None);
            return nMessageBox.dialogResult;
        }
        /// <summary>
        /// centered only sets SetPositionToScreenCenter, and ShowNM reads that flag only on the
        /// modal path with no owner.
        /// </summary>
        public static DialogResult ShowF(string text, bool centered)
        {
            NMessageBox nMessageBox = new NMessageBox();
            if (centered)
                nMessageBox.SetPositionToScreenCenter = true;
            nMessageBox.ShowNMBox(MainForm, text, "", NMessageBoxButtons.NoCancel, NMessageBoxIcons.None);
            return nMessageBox.dialogResult;
        }
        /// <summary>
        /// The overloads without an owner pass MainForm instead.
        /// </summary>
        public static DialogResult ShowF(string text)
        {
            return ShowF(MainForm, text);
        }
        public static DialogResult ShowF(IWin32Window owner, string text, string caption)
        {
            NMessageBox nMessageBox = new NMessageBox();
            nMessageBox.ShowNMBox(owner, text, caption, NMessageBoxButtons.NoCancel, NMessageBoxIcons.None);
            return nMessageBox.dialogResult;
        }
        /// <summary>
        /// Passes details on to ShowNMBox, which fills the details box and shows the Details
        /// button.
        /// </summary>
        public static DialogResult ShowF(IWin32Window owner, string text, string caption, string details)
        {
            NMessageBox nMessageBox = new NMessageBox();
            nMessageBox.ShowNMBox(owner, text, caption, details, NMessageBoxButtons.NoCancel, NMessageBoxIcons.None);
            return nMessageBox.dialogResult;
        }
        public static DialogResult ShowF(string text, string caption)
        {
            return ShowF(MainForm, text, caption);
        }
        public static DialogResult ShowF(string text, string caption, string details)
        {
            return ShowF(MainForm, text, caption, details);
        }
        public static DialogResult ShowF(IWin32Window owner, string text, string caption, NMessageBoxButtons buttons)
        {
            NMessageBox nMessageBox = new NMessageBox();
            nMessageBox.ShowNMBox(owner, text, caption, buttons, NMessageBoxIcons.None);
            return nMessageBox.dialogResult;
        }
        public static DialogResult ShowF(string text, string caption, NMessageBoxButtons buttons)
        {
            return ShowF(MainForm, text, caption, buttons);
        }
        public static DialogResult ShowF(IWin32Window owner, string text, string caption, NMessageBoxButtons buttons, NMessageBoxIcons icon)
        {
            NMessageBox nMessageBox = new NMessageBox();
            nMessageBox.ShowNMBox(owner, text, caption, buttons, icon);
            return nMessageBox.dialogResult;
        }
        public static DialogResult ShowF(string text, string caption, NMessageBoxButtons buttons, NMessageBoxIcons icon)
        {
            return ShowF(MainForm, text, caption, buttons, icon);
        }
        #endregion static

        /// <summary>
        /// Each named icon loads the matching SystemIcons bitmap, zooms it into the box and sets
        /// isIcon. None hides the box only if no icon was set earlier on this instance. Values not
        /// listed here leave the box unchanged.
        /// </summary>
        private void PictureBoxIconSettings(PictureBox p, NMessageBoxIcons icon)
        {
            switch (icon)
            {
                case NMessageBoxIcons.None:
                    if (!isIcon)
                        p.Visible = false;
                    break;
                case NMessageBoxIcons.Error:
                    p.Image = SystemIcons.Error.ToBitmap();
                    p.SizeMode = PictureBoxSizeMode.Zoom;
                    isIcon = true;
                    break;
                case NMessageBoxIcons.Question:
                    p.Image = SystemIcons.Question.ToBitmap();
                    p.SizeMode = PictureBoxSizeMode.Zoom;
                    isIcon = true;
                    break;
                case NMessageBoxIcons.Exclamation:
                    p.Image = SystemIcons.Exclamation.ToBitmap();
                    p.SizeMode = PictureBoxSizeMode.Zoom;
                    isIcon = true;
                    break;
                case NMessageBoxIcons.Asterisk:
                    p.Image = SystemIcons.Asterisk.ToBitmap();
                    p.SizeMode = PictureBoxSizeMode.Zoom;
                    isIcon = true;
                    break;
                case NMessageBoxIcons.Warning:
                    p.Image = SystemIcons.Warning.ToBitmap();
                    p.SizeMode = PictureBoxSizeMode.Zoom;
                    isIcon = true;
                    break;
                case NMessageBoxIcons.Information:
                    p.Image = SystemIcons.Information.ToBitmap();
                    p.SizeMode = PictureBoxSizeMode.Zoom;
                    isIcon = true;
                    break;
            }
        }
        /// <summary>
        /// The default branch covers OK, NoCancel and any value not listed: only Yes is visible,
        /// relabelled "Ok", and dialogResult is preset to OK. YesCancel hides No, YesNo hides
        /// Cancel, and YesNoCancel leaves all three buttons as the designer code set them.
        /// </summary>
        private void ButtonsVisible(NMessageBoxButtons buttons)
        {
            switch (buttons)
            {
                default:
                    yesNoCancelButtons.YesText = "Ok";
                    yesNoCancelButtons.CancelVisible = false;
                    yesNoCancelButtons.NoVisible = false;
                    dialogResult = DialogResult.OK;
                    break;
                case NMessageBoxButtons.YesCancel:
                    yesNoCancelButtons.NoVisible = false;
                    break;
                case NMessageBoxButtons.YesNo:
                    yesNoCancelButtons.CancelVisible = false;
                    break;
                case NMessageBoxButtons.YesNoCancel:
                    break;
            }
        }
        /// <summary>
        /// With no icon, the text box is widened over the icon area and moved to the icon's
        /// top-left corner. Example: 413 + 56 + 10 = 479 px wide, placed at (14, 14).
        /// TextBoxTextSettings does the same for txtMessage.
        /// </summary>
        private void RichTextBoxSettings()
        {
            if (!isIcon)
            {
                txtMessageRichBox.Width = txtMessageRichBox.Width + pictureBox_icon.Width + 10;
                txtMessageRichBox.Location = new Point(pictureBox_icon.Location.X, pictureBox_icon.Location.Y);
            }
        }
        private void TextBoxTextSettings()
        {
            if (!isIcon)
            {
                txtMessage.Width = txtMessage.Width + pictureBox_icon.Width + 10;
                txtMessage.Location = new Point(pictureBox_icon.Location.X, pictureBox_icon.Location.Y);
            }
        }
        /// <summary>
        /// Text longer than 154 characters is moved into the rich text box, which becomes visible
        /// while txtMessage is hidden, and is then widened the same way.
        /// </summary>
        private void textBox_message_TextChanged(object sender, EventArgs e)
        {
            if (txtMessage.TextLength > 154)
            {
                txtMessageRichBox.Text = txtMessage.Text;
                txtMessageRichBox.Visible = true;
                txtMessage.Visible = false;
                RichTextBoxSettings();
            }
        }

        /// <summary>
        /// Registration happens in OnShown, when the window handle exists. The shared list is
        /// locked while it is changed.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (IsOnEventsActiveWindowList)
            {
                lock (Quasaren.Base.AlvoLorElements.EventsPopupMessageWindowsHandlersList)
                {
                    Quasaren.Base.AlvoLorElements.EventsPopupMessageWindowsHandlersList.Add(Handle);
                }
            }
        }
        
        /// <summary>
        /// Removes the handle and decrements the count under the same lock that OnShown uses, then
        /// fires the pending commit once.
        /// </summary>
        private void NMessageBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (IsOnEventsActiveWindowList)
            {
                lock (Quasaren.Base.AlvoLorElements.EventsPopupMessageWindowsHandlersList)
                {
                    Quasaren.Base.AlvoLorElements.EventsPopupMessageWindowsHandlersList.Remove(Handle);
                    ActiveNMessageboxWindoCount--;
                }
            }
            if (commit != null)
            {
                commit.AddCommitEvent();
                commit = null;
            }
        }

        /// <summary>
        /// Changes the height by a signed amount and keeps it at 120 or more.
        /// </summary>
        private void SetMessageBoxHeight(int heightChange)
        {
            Height += heightChange;
            if (Height < 120)
                Height = 120;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The button panel loses its bottom docking, and the controls are anchored to the top, so
        /// they keep their place while the form height changes. The form grows by the details box
        /// height plus 10 (115 + 10 = 125 px) when it opens, and shrinks by the same amount when it
        /// closes.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            tbDetails.Visible = !tbDetails.Visible;
            panel_buttons.Dock = DockStyle.None;
            panel_buttons.Anchor = AnchorStyles.Top;
            tbDetails.Anchor = AnchorStyles.Top;
            txtMessageRichBox.Anchor = AnchorStyles.Top;
            txtMessage.Anchor = AnchorStyles.Top;

            btnDetails.Text = tbDetails.Visible ? UpArrow : DownArrow;

            SetMessageBoxHeight(tbDetails.Visible ? tbDetails.Height + 10 : -tbDetails.Height - 10);
        }
        /// <summary>
        /// UpArrow and DownArrow each format one Unicode code point into DetailsFormat to build the
        /// Details button label.
        /// </summary>
        private string UpArrow
        {
            get
            {
                return String.Format(DetailsFormat, Char.ConvertFromUtf32(0x25B4));
            }
        }
        private string DownArrow
        {
            get
            {
                return String.Format(DetailsFormat, Char.ConvertFromUtf32(0x25BE));
            }
        }
    }
}

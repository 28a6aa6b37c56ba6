/*
 * Shows message boxes through NMessageBox, choosing caption, buttons and icon from a MessageType.
 * A call made off the owner control's UI thread is posted there with BeginInvoke and re-enters
 * MsgShow, so the caller does not wait for the box. Owners that are null or not a Control are
 * shown directly on the calling thread. Any exception raised while showing is swallowed.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Common.Base;

namespace Quasaren.Common.Static
{
    public static class Messager
    { 
        /// <summary>
        /// Same signature as the three-argument MsgShow, so that method can be the BeginInvoke
        /// target.
        /// </summary>
        public delegate void MsgShowDelegate(IWin32Window owner, string text, MessageType mt);

        public static void MsgShow(string text)
        {
            MsgShow(text, MessageType.None);
        }

        public static void MsgShow(string text, MessageType mt)
        {
            // Uses Root.WindowMain as owner; if it is null, the thread check is skipped and the
            // box is shown straight away.
            MsgShow(Root.WindowMain, text, mt);
        }

        public static void MsgShow(System.Windows.Forms.IWin32Window owner, string text, MessageType mt)
        {
            if (owner != null)
            {
                var control = owner as Control;
                if (control != null)
                    if (control.InvokeRequired)
                    {
                        // The delegate points back at this method, which on the UI thread finds
                        // InvokeRequired false and goes on to InvokeMsgShow.
                        control.BeginInvoke(new MsgShowDelegate(MsgShow), new object[] { owner, text, mt });
                        return;
                    }
            }
            InvokeMsgShow(owner, text, mt);
        }

        public static void ShowMessage(string message)
        {
            // Skips the MessageType handling and the thread check, calling NMessageBox directly.
            Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(Root.WindowMain, message);
        }

        public static void ShowMessage(IWin32Window owner, string message)
        {
            Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(owner, message);
        }

        private static void InvokeMsgShow(System.Windows.Forms.IWin32Window owner, string text, MessageType mt)
        {
            try
            {
                switch (mt)
                {
                    case MessageType.Error:
                        Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(owner, text, StaticTexts.text_CaptionError, Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.OK, Quasaren.Forms.NBase_GUI.Forms.NMessageBoxIcons.Stop);
                        break;
                    case MessageType.Warning:
                        Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(owner, text, StaticTexts.text_CaptionWarning, Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.OK, Quasaren.Forms.NBase_GUI.Forms.NMessageBoxIcons.Warning);
                        break;
                    case MessageType.Information:
                        Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(owner, text, StaticTexts.text_CaptionInformation, Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.OK);
                        break;
                    // Debug messages are dropped; TestMode ones appear only while Version.TestMode
                    // is set.
                    case MessageType.Debug:
                        break;
                    case MessageType.TestMode:
                        if (Quasaren.Common.Static.Version.TestMode)
                        {
                            Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(owner, text, "Test mode", Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.OK, Quasaren.Forms.NBase_GUI.Forms.NMessageBoxIcons.Question);
                        }
                        break;
                    case MessageType.None:
                        Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(owner, text, StaticTexts.text_CaptionInformation);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

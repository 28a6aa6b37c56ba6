/*
 * Asks the user whether to keep unsaved changes of a closable control, then either saves them or
 * resets the control.
 */
using System;
using System.Net.NetworkInformation;

using System.Security.Cryptography;

using System.Windows.Forms;
using System.Diagnostics;

using Quasaren.Common.Static;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Config;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.Config.Config_GUI
{
    public class Static
    {
        /// <summary>
        /// Does nothing for a null control or one with no changes. Any exception from IsChanged,
        /// the dialog or Reset is written to Trace and not rethrown.
        /// </summary>
        public static void AskSaveSelected(IClose ICloseControl)
        {
            if (ICloseControl != null)
            {
                try
                {
                    if (ICloseControl.IsChanged())
                    {
                        // Yes saves, No resets, and any other dialog result leaves the control
                        // unchanged.
                        switch (NMessageBox.ShowF(StaticTexts.text_CloseText, StaticTexts.text_CaptionInformation,  NMessageBoxButtons.YesNo, NMessageBoxIcons.Information))
                        {
                            case DialogResult.Yes:
                                try
                                {
                                    ICloseControl.Save();
                                }
                                catch (Exception exc)
                                {
                                    // A failed save is shown to the user in a message box, and the
                                    // control keeps its changes.
                                    MessageBox.Show(exc.ToString());
                                }
                                break;
                            case DialogResult.No:
                                ICloseControl.Reset();
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
            }
        }
    }
}

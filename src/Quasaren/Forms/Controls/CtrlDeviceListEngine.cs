/*
 * Launches a Remote Desktop session to a device, asks the logged-in user to confirm their identity
 * before remote connection settings change, and saves a camera's last key frame to a file. The
 * remote launch first stores the device's credentials with cmdkey under a TERMSRV target for its
 * address, then starts mstsc at that same address. The identity check and the file save both show
 * modal dialogs and read the current login from the static Root.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls;
using Quasaren.Vss;
using Quasaren.Vss.Enums;

namespace Quasaren.Forms.Controls
{
  // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
  using Root = global::Quasaren.Common.Root;
  public partial class CtrlDeviceList : UserControl, IDeviceList, ISelectedElement
  {
    #region Delegates
    private delegate void RunInvoke();
    #endregion
  }

  internal static class CtrlDeviceListEngine
  {
    #region Remote Connection

    /// <summary>
    /// Each launch has its own try block, so a cmdkey failure still lets mstsc start. Any exception
    /// from either step is dropped without a message.
    /// </summary>
    internal static void QuasarenRemoteConfiguration(IQuasarenDevice quasaren)
    {
      try
      {
        Process p = new();
        p.StartInfo.FileName = Environment.ExpandEnvironmentVariables(@"%SystemRoot%\system32\cmdkey.exe");
        // ProcessStartInfo.ArgumentList is missing on .NET Framework. Login and password lose their
        // spaces and an address has none, so one space-separated string passes the same three.
        p.StartInfo.Arguments = "/generic:TERMSRV/" + ((IDeviceIP)quasaren).Address.GetAddress()
          + " /user:" + quasaren.RemoteDesktopLogin.Replace(" ", "")
          + " /pass:" + quasaren.RemoteDesktopPassword.Replace(" ", "");
        p.Start();
      }
      catch
      {
        // ignored
      }

      try
      {
        Process p1 = new();
        p1.StartInfo.FileName = Environment.ExpandEnvironmentVariables(@"%SystemRoot%\system32\mstsc.exe");
        // The address loses its spaces here, so it can differ from the unmodified address used as
        // the cmdkey target.
        p1.StartInfo.Arguments = "/v " + ((IDeviceIP)quasaren).Address.GetAddress().Replace(" ", "");
        p1.Start();
      }
      catch
      {
        // ignored
      }
    }

    /// <summary>
    /// Returns false when nobody is logged in. It returns true with no prompt when the user's owner
    /// group does not require authorization.
    /// </summary>
    internal static bool CanRemoteConnectionChange(List<Quasaren.Devices.QUASARENDevice.QuasarenStream> Streams)
    {
      User user = Root.CurrentLogin?.User;
      if (user == null) return false;
      else if (user.OwnerGroup.AuthorizationRequired)
      {
        ConfirmIdentity ci = new();
        FormControlDisplay fcd = new(ci, FormControlDisplay.Buttons.OK | FormControlDisplay.Buttons.Cancel);
        fcd.Text = string.Format("{0} ({1})", StaticTexts.text_ConfirmYourIdentity, user.Name);

        // An empty or null authorization code means the dialog asks for a password, checked
        // through CheckPassword. Otherwise the entry must equal the stored code exactly.
        bool isPassword = string.IsNullOrEmpty(user.Detail.AuthorizationCode);
        if (isPassword) ci.PasswordInfo = StaticTexts.text_password;
        else ci.PasswordInfo = StaticTexts.text_AuthorizationCode;

        if (fcd.ShowDialog() == DialogResult.OK)
        {
          if (isPassword)
          {
            if (user.Password.CheckPassword(ci.AuthorizationCode))
              return true;
          }
          else if (ci.AuthorizationCode == Root.CurrentLogin?.User.Detail.AuthorizationCode)
          {
            return true;
          }

          // A wrong entry writes one Unauthorized log entry per stream and shows a message. Cancel
          // returns false with no log entry.
          Streams.ForEach(s =>
              Root.LogDevice(LogType.RecordSettings, Priority.Error, Confirm.Unauthorized, s.Device, s, StaticTexts.text_authorizationFailed));
          Messager.MsgShow(StaticTexts.text_authorizationFailed);
        }
        return false;
      }
      else
      {
        return true;
      }
    }

    #endregion

    #region Key Video

    public static void SaveKeyVideo(ICamera cam)
    {
      // Nothing happens when the camera returns no key frame or one that is not a DataFrame.
      var dataFrame = cam.GetLastVideoKeyFrame() as Quasaren.Common.Base.DataStream.DataFrame;
      if (dataFrame != null)
      {
        NSaveFileDialog sfd = new() { DefaultExt = "bin" };
        if (sfd.ShowDialog())
        {
          FileStream F = null;
          try
          {
            // FileMode.Create overwrites an existing file. Write errors are dropped, and the
            // finally block closes any stream that was opened.
            F = new(sfd.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            F.Write(dataFrame.data, 0, dataFrame.data.Length);
          }
          catch (Exception)
          {
            // ignored
          }
          finally
          {
            F?.Close();
          }
        }
      }
    }
    #endregion
  }
}

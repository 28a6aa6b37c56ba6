/*
 * Holds the per-user, per-window video layout settings that are written to and read back from an
 * XML file, plus small helper types shared by the video PTZ forms. GetFilePath builds a path from
 * the user's owner group id and the window number, and both SaveToFile and LoadFromFile go through
 * it. Loading never returns null: a missing user or a failed load yields a new VideoConfig with
 * default values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Seldelor.Utilities.Serializers;
using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Forms;

public abstract partial class FormVideoPtzController : DockContent, ISelectedElement, IVideoForm
{
    /// <summary>
    /// Window layout snapshot serialized as XML; the setters are public so the serializer can fill
    /// them.
    /// </summary>
    public class VideoConfig
    {
        public bool FullScreen { get; set; }
        public bool FullscreenToolbar { get; set; }
        public Size WindowSize { get; set; }
        public FormWindowState WindowState { get; set; }
        public FormBorderStyle WindowBorder { get; set; }
        public DockState WindowDockState { get; set; }

        /// <summary>
        /// Example: windowId 3 for an owner group whose QuasarenId is 7 gives
        /// &lt;ConfigurationDirectory&gt;/Users/7/VideoConfig3.xml, so each user group has its own
        /// file for each window.
        /// </summary>
        private static string GetFilePath(int windowId, User user)
            => System.IO.Path.Combine(Storage.ConfigurationDirectory, "Users", user.OwnerGroup.QuasarenId.ToString(), "VideoConfig" + windowId + ".xml");

        public bool SaveToFile(int windowId, User user)
        {
            // Without a user there is no path to build, so nothing is written and false is
            // returned.
            if (user == null) return false;
            return Storage.Save(GetFilePath(windowId, user), this, SerializationMethod.Xml, false, false);
        }

        public static VideoConfig LoadFromFile(int windowId, User user)
        {
            VideoConfig config = null;
            if (user != null) config = Storage.Load<VideoConfig>(GetFilePath(windowId, user));
            // Falls back to a fresh object, with false flags, an empty size and zero-valued enums,
            // when there is no user or Storage.Load yields null.
            if (config == null) config = new VideoConfig();
            return config;
        }
    }

    /// <summary>
    /// Bit flags that can be combined, e.g. Live | PlaybackRemote = 0x05.
    /// </summary>
    [Flags]
    public enum ButtonsEnabled { Live = 0x01, PlaybackLocal = 0x02, PlaybackRemote = 0x04}

    private delegate void delSet2x2DivisionButton(List<ICamera> iCameraList);
    private delegate void delSetDivision(List<ICamera> iCameraList);
    private delegate void delSetICameraList(List<ICamera> iCamera, bool playback);
    private delegate void delSetLabelDivision(string text);


    protected enum VideoType
    {
        Live = 0,
        Playback = 1,
        RemotePlayback = 2,
    }

    private void RestoreFullscreenCallback() {
            RestoreFullscreen();
    }

    /// <summary>
    /// Hidden from the designer's property grid.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public Quasaren.Forms.Controls.VideoPtzControl1 VideoPtzControl10
    {
        get { return videoPtzControl10; }
        set { videoPtzControl10 = value; }
    }
}

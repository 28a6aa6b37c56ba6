/*
 * Map element for a camera. It resolves its ICamera from the stored path while drawing, shows
 * recording and motion markers, and swaps its icon according to the connection state.
 * Double-clicking sends the camera to the video panel, but only for an authorized user and only
 * when that panel is open. The icon bitmaps are loaded from ImgFolder by SetBitmaps. They are not
 * serialized, so GetIcon falls back to the existing IconBackGround until SetBitmaps has loaded
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Quasaren.Common.Base;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Map.ResourcesMap;

namespace Quasaren.Map.Maps.Elements
{
    [Serializable]
    public class CameraElement : CalsavexSelectedImageElement
    {
        [NonSerialized]
        private Bitmap imgCamNotConnected;

        [NonSerialized]
        private Bitmap imgCamActive;

        [NonSerialized]
        private Bitmap imgCamInactive;

        [NonSerialized]
        private ICamera camera;

        /// <summary>
        /// Not marked NonSerialized, so the folder is saved along with the element.
        /// </summary>
        private string imgFolder = Application.StartupPath + "\\Res\\Camera\\";

        public CameraElement()
        {
            IconBackGround = General.Camera_1l();
            BaseName = StaticTexts.text_camera;
        }

        /// <summary>
        /// The live camera is never written to XML; after loading, only Path remains to find it
        /// again.
        /// </summary>
        [XmlIgnore]
        public ICamera Camera
        {
            get => camera;
            set
            {
                camera = value;
                if (camera != null)
                {
                    // Visibility follows the logged-in user's group rights for this camera.
                    Visible = BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.IsAuthorizedCamera(camera);
                    // The path is copied only for a camera on an IP device that also exposes a
                    // media path.
                    if (camera.Device is IDeviceIP ipDevice)
                        if (camera is IMediaPath path)
                            base.path = path.FullPath;
                }
            }
        }

        public override void DrawFirstView(Graphics graph, int deply, Font font, bool lockProportion)
        {
            base.DrawFirstView(graph, deply, font, lockProportion);
            // When no camera is attached yet, this frame tries to resolve one from Path and draws
            // nothing further. If Path is empty, a red X is drawn over the icon bounds instead.
            if (camera != null)
            {
                if (camera.IsRecording)
                    graph.DrawEllipse(Pens.Red, X, Y, 25, 25);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(Path))
                    camera = BaseQuasarenRoot.GetCameraByPathNoUrlType(Path);
                else
                {
                    graph.DrawLine(Pens.Red, X, Y, X + IconWidth, Y + IconHeight);
                    graph.DrawLine(Pens.Red, X, Y + IconHeight, X + IconWidth, Y);
                }
            }
        }

        public override void DrawRotateSpecialElement(Graphics graph, int deply, Font font, double scaleX, double scaleY)
        {
            if (camera != null)
            {
                // A red dot is shown while the last recorded frame is under 5 seconds old. With
                // IconHeight 64 and scaleY 1 it is drawn at y = -(32 - 20) = -12.
                if (camera.CameraStats.TimeStampLastFrameRecorded.AddSeconds(5) > DateTime.Now)
                    graph.FillEllipse(Brushes.Red, -(float)(IconWidth / 2 * scaleX), -(float)(IconHeight / 2 - 20 * scaleY), (float)(20 * scaleX), (float)(20 * scaleY));
                // The motion icon is shown for 3 seconds after the last motion timestamp, placed
                // 20 units left of the icon's left edge when scaleX is 1.
                if (camera.CameraStats.TimeStampLastMotion.AddSeconds(3) > DateTime.Now)
                    graph.DrawImage(General.MotionDetection(), -(float)((IconWidth / 2 + 20) * scaleX), -(float)(IconHeight / 2 - 20 * scaleY), (float)(20 * scaleX), (float)(20 * scaleY));
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(Path))
                {
                    camera = BaseQuasarenRoot.GetCameraByPathNoUrlType(Path);
                    // Clearing a path that matches no camera makes later frames draw the empty
                    // cross instead of repeating the lookup.
                    if (camera == null)
                        Path = string.Empty;
                }
                else
                    DrawEmptyCross(graph, scaleX, scaleY);
            }
        }

        private void ShowMessageRunVideo2()
        {
            _ = NMessageBox.ShowF(StaticTexts.text_openVideo2PanelFirst, StaticTexts.text_CaptionInformation);
        }

        public override void DoubleClick()
        {
            ShowCamera();
        }

        private void ShowCamera()
        {
            // Authorization is checked against UserManager.CurrentGroup, while the Camera setter
            // uses the login user's owner group.
            if (!BaseQuasarenRoot.UserManager.CurrentGroup.IsAuthorizedCamera(camera))
                return;
            if (!Windows.IsVideoFormLog)
            {
                ShowMessageRunVideo2();
                return;
            }

            // The video panel receives a one-item list holding this camera.
            Windows.Video2Log.SetICamera(new List<ICamera> { camera });
        }

        /// <summary>
        /// Returns a new table on each call that maps a state key to the file name inside
        /// ImgFolder.
        /// </summary>
        public static Hashtable ImagesNames()
        {
            var imageNames = new Hashtable
            {
                { "noCom", "noCom.png" },
                { "active", "active.png" },
                { "inactive", "inactive.png" }
            };
            return imageNames;
        }

        public string ImgFolder
        {
            get => imgFolder;
            // Clearing first is required because SetBitmaps only fills slots that are still null;
            // without it, the images from the old folder would remain.
            set
            {
                imgFolder = value;
                ClearBitmaps();
                SetBitmaps();
            }
        }

        private void ClearBitmaps()
        {
            imgCamNotConnected = null;
            imgCamActive = null;
            imgCamInactive = null;
        }

        public void SetBitmaps()
        {
            var imageNames = ImagesNames();
            var folder = ImgFolder;
            // A missing file leaves its slot null, and GetIcon then keeps the current
            // IconBackGround.
            if (imgCamNotConnected == null)
                if (File.Exists(folder + imageNames["noCom"]))
                    imgCamNotConnected = new Bitmap(folder + imageNames["noCom"]);
            if (imgCamActive == null)
                if (File.Exists(folder + imageNames["active"]))
                    imgCamActive = new Bitmap(folder + imageNames["active"]);
            if (imgCamInactive == null)
                if (File.Exists(folder + imageNames["inactive"]))
                    imgCamInactive = new Bitmap(folder + imageNames["inactive"]);
        }

        public override Image GetIcon()
        {
            // Any state other than Connected selects the not-connected image. The change is stored
            // in IconBackGround, so it persists until another state replaces it.
            if (camera != null)
                if (camera.State != ECameraState.Connected)
                {
                    if (imgCamNotConnected != null)
                        IconBackGround = imgCamNotConnected;
                }
                else
                {
                    if (imgCamActive != null)
                        IconBackGround = imgCamActive;
                }
            return IconBackGround;
        }
    }
}

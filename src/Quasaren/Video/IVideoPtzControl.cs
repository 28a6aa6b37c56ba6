/*
 * Defines the interface a PTZ control implements so the video layer can drive it. Window and
 * camera changes arrive as notifications that take WindowParams or CamParams by ref and return a
 * ReturnCode. Boolean switches turn motion display, idle mode, audio, zoom and the on-screen text
 * layers on or off. Callers can also look up codecs by CodecType, draw indexed rectangle overlays
 * and show text.
 */
using System.Collections.Generic;
using Quasaren.Common.Enums;
using System.Drawing;

namespace Quasaren.Video
{
    /// <summary>
    /// PTZControl should implement the following interface
    /// </summary>
    public interface IVideoPtzControl
    {
        ReturnCode SetWindowParamsPtr(ref WindowParams windowParamsPtr);
        ReturnCode CameraChanged(int cameraNumber, ref CamParams currentCamera);
        ReturnCode CameraBorderChanged(int cameraNumber, ref CamParams currentCamera);
        ReturnCode CameraTextChanged(int cameraNumber, ref CamParams currentCamera);
        ReturnCode IsWindowedChanged(ref WindowParams currentWindow);
        ReturnCode CameraFullScreenChanged(ref WindowParams currentWindow);

        //build camera borders
        bool ShowMotion(bool val);

        // idle mode
        bool IdleMode { get; set; }

        //build audio
        bool AudioEnabled { get; set; }

        //build codec info
        List<CodecInfo> GetCodecInfo(CodecType ct);

        int DrawRectangle(int index, RectangleF rectangle, int penWidth, Color color);
        int DrawFillRectangle(int index, RectangleF rectangle, Color color, RectStyle style);
        /// <summary>
        /// This overload adds a penWidth argument to the one above; RectStyle chooses Flat,
        /// OnlyFrame, NoFrame or Raised.
        /// </summary>
        int DrawFillRectangle(int index, RectangleF rectangle, int penWidth, Color color, RectStyle style);
        bool RemoveDrawingObject(int index);
        bool RemoveAllDrawingObjects();
        int GetDrawingObjectCount();
        bool ZoomEnabled { get; set; }
        /// <summary>
        /// Takes two rectangles, the zoom area and a preview rectangle, and returns an int rather
        /// than a bool.
        /// </summary>
        int SetZoom(RectangleF rectangle, RectangleF previewRect);

        bool ShowText(string text);
        /// <summary>
        /// This overload takes an OsdTextList instead of a single string.
        /// </summary>
        bool ShowText(OsdTextList textList);
        bool EnableOsdText { get; set; }
        bool OsdCameraGeneral { get; set; }
        bool OsdCameraInfo { get; set; }
        bool OsdDiag { get; set; }
        bool OsdAll { get; set; }
    }
}

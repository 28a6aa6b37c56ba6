/*
 * Describes one camera channel: it extends ICameraStream and IQuasarenObject and adds live
 * control, state flags, motion regions and zones, recording settings, a schedule, mask rectangles
 * and statistics. Live video is driven through InitCamera, PlayLive and StopLive, and each of
 * these returns a ReturnCode. Enabled, IsSequence, IsDisabled and IsInFilter can be set, while the
 * remaining state flags are read-only.
 */
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface ICamera : ICameraStream, IQuasarenObject
    {
        Boolean Enabled { get; set; }
        ECameraState State { get; }
        ReturnCode InitCamera();
        ReturnCode PlayLive();
        ReturnCode StopLive();
        List<MotionRegion> MotionRegions { get; }
        MotionZone[] MotionZones { get; }
        void Delete();
        IRecorder Record { get; set; }
        StreamRecordingSettings RecorderSettings { get; set; }
        bool IsPlayback { get; }
        bool IsSequence { get; set; }
        bool IsDisabled { get; set; }
        bool IsPanic { get; }
        bool IsComunicate { get; }
        bool IsFixed { get; }
        bool IsAlarm { get; }
        bool HasAudioLightIOAlarm { get; }
        bool IsDeviceConnected { get; }
        Schedule Schedule { get; set; }
        Boolean IsInFilter { get; set; }
        bool SetBufforSize(int size);

        CameraStreamMode CameraStreamMode { get; set; }

        Quasaren.Devices.Camera.CameraStats CameraStats { get; }

        List<RectangleF> MaskRectangles { get; set; }

        void ActivateAlarm();

        /// <summary>
        /// Playback and export are obtained as separate IVirtualCamera objects from these two
        /// calls, apart from the live ICamera itself.
        /// </summary>
        IVirtualCamera CreatePlaybackChannel();
        IVirtualCamera CreateExportChannel();
    }
}

/*
 * A single channel playing a file as a camera stream. It exposes the file name and accepted
 * extensions, position and duration in both long and time forms, a seeking flag, the owning file
 * player device, and a PositionChanged event.
 */
using System;
using System.Collections.Generic;




namespace Quasaren.Common.Interfaces.Devices
{

    public interface IFilePlayerChannel:ICamera, ICameraStream, Vss.Interfaces.IIdentity, IQuasarenObject, IInit, IPlayable
    {
        bool IsSeeking { get; }
        string Filename { get; set; }
        
        long CurrentPosition { get; set; }
        long Duration { get; set; }
        TimeSpan TimeDuration { get; }
        DateTime TimeStart { get; }
        DateTime TimePosition { get; set; }
        List<string> AcceptedFilesExtension { get; }

        // playback
        IFilePlayerDevice Device { get; }
        event Base.Events.Device.CameraEventHandler PositionChanged;
        void ChangePosition(long position);
        void ChangePosition(DateTime time);
    }
}

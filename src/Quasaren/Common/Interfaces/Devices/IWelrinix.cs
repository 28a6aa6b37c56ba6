/*
 * Device-specific PTZ operations, which IsWelrinix says apply or not: stored presets, tracks,
 * scans and tours, a timer, idle mode, home position and wiper. Each stored motion has list, add,
 * run and remove calls; names and ids pass as strings, while removing a preset, track or scan
 * takes an int id and removing a tour takes a Tour.
 */
using Quasaren.Common.Devices;
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IWelrinix
    {
        /// <summary>
        /// IsWelrinix tells whether the members below apply to this device.
        /// </summary>
        bool IsWelrinix { get; }

        void RemovePreset(int id);
        List<string> GetAvailablePresetList();
        void AddPreset(string presetName, string presetId);
        List<string> GetPresetList();
        void RunPreset(string presetName);

        /// <summary>
        /// Tracks, like scans below, are added in two calls: AddBeginTrack takes an id, and
        /// AddEndTrack gives the name along with the id, whereas AddPreset stores a preset in one
        /// call.
        /// </summary>
        void RemoveTrack(int id);
        List<string> GetAvailableTrackList();
        void AddBeginTrack(string trackId);
        void AddEndTrack(string trackName, string trackId);
        List<string> GetTrackList();
        void RunTrack(string trackName);

        void RemoveScan(int id);
        List<string> GetAvailableScanList();
        void AddBeginScan(string scanId);
        void AddEndScan(string scanName, string scanId);
        List<string> GetScanList();
        void RunScan(string scanName);

        List<string> GetAvailableTourList();
        void GetTourList();
        void RunTour(Tour tour);
        void RemoveTour(Tour tour);
        /// <summary>
        /// A tour is built by TourAddStart, then TourAddPreset for each stop with its time as a
        /// string, then TourAddEnd with the tour's name; each call carries the tour id.
        /// </summary>
        void TourAddStart(string tourId);
        void TourAddPreset(string tourId, string presetId, string time);
        void TourAddEnd(string tourId, string tourName);

        void SetNorthPosition();

        /// <summary>
        /// Timer data is kept as string lists together with a one-time flag and a date; SetTime
        /// takes its flags as strings.
        /// </summary>
        List<string> timerList { get; set; }
        List<string> beginTime { get; set; }
        List<string> endTime { get; set; }
        List<string> typeTime { get; set; }
        List<string> valueTime { get; set; }
        bool TimerIsOnce { get; set; }
        DateTime TimerDateTime { get; set; }
        bool GetTimer();
        void SetTime(string isOnce, string isEnable, DateTime time);
        void UpdateTimerRawLists();
        string NameToInt(string type, string p);
        string TypeToInt(string p);
        string SecToHourMin(string sec);
        string HourMinToSec(string time);
        string TimerTypeAndName(string type, string value);

        void IdleRun(int p1, string p2, int num);
        void IdleOn();
        void IdleOff();
        bool SetCurrentPositionAsHome();
        bool ResetHomePosition();
        bool SetWiperState(bool enabled);

        List<Tour> Tours { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms;
using Xunit;

namespace Quasaren.Tests.DeviceList
{
    /// <summary>
    /// The advanced PTZ window of a 5000 series camera lists what the camera holds; a preset is
    /// removed by its position in the camera's list, and a tour by the tour object itself.
    /// </summary>
    public class PtzAdvanceTests
    {
        [Fact]
        public void RemoveSendsTheSelectedPresetPositionAndTheSelectedTour()
        {
            Camera cam = new Camera();
            using (_5000seriesPtzAdvance form = new _5000seriesPtzAdvance())
            {
                form.Icamera = cam;
                form.Show();

                ListBox presets = (ListBox)form.Controls.Find("listBoxPresets", true)[0];
                ListBox tours = (ListBox)form.Controls.Find("listBoxTours", true)[0];
                Assert.Equal(new object[] { "Gate", "Door" }, new List<object>(Items(presets)));
                Assert.Equal("East", tours.GetItemText(tours.Items[1]));

                presets.SelectedIndex = 1;
                Click(form, "ctrlNPicturePresetRemove");
                tours.SelectedIndex = 1;
                Click(form, "ctrlNPictureTourRemove");

                Assert.Equal(new[] { "RemovePreset 1", "RemoveTour East" }, cam.Calls);
            }
        }

        static IEnumerable<object> Items(ListBox box)
        {
            foreach (object o in box.Items)
                yield return o;
        }

        static void Click(Form form, string name)
        {
            Control c = form.Controls.Find(name, true)[0];
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Camera side of the window: two presets and two tours.</summary>
        class Camera : IWelrinix
        {
            public List<string> Calls = new List<string>();
            public List<Tour> Tours { get; set; } = new List<Tour>();
            public void GetTourList()
            {
                Tours = new List<Tour> { new Tour { Id = "1", Name = "West" }, new Tour { Id = "2", Name = "East" } };
            }
            public List<string> GetPresetList() => new List<string> { "Gate", "Door" };
            public List<string> GetTrackList() => new List<string>();
            public List<string> GetScanList() => new List<string>();
            public void RemovePreset(int id) => Calls.Add("RemovePreset " + id);
            public void RemoveTour(Tour tour) => Calls.Add("RemoveTour " + tour.Name);

            public bool IsWelrinix => true;
            public List<string> GetAvailablePresetList() => throw new NotSupportedException();
            public void AddPreset(string presetName, string presetId) => throw new NotSupportedException();
            public void RunPreset(string presetName) => throw new NotSupportedException();
            public void RemoveTrack(int id) => throw new NotSupportedException();
            public List<string> GetAvailableTrackList() => throw new NotSupportedException();
            public void AddBeginTrack(string trackId) => throw new NotSupportedException();
            public void AddEndTrack(string trackName, string trackId) => throw new NotSupportedException();
            public void RunTrack(string trackName) => throw new NotSupportedException();
            public void RemoveScan(int id) => throw new NotSupportedException();
            public List<string> GetAvailableScanList() => throw new NotSupportedException();
            public void AddBeginScan(string scanId) => throw new NotSupportedException();
            public void AddEndScan(string scanName, string scanId) => throw new NotSupportedException();
            public void RunScan(string scanName) => throw new NotSupportedException();
            public List<string> GetAvailableTourList() => throw new NotSupportedException();
            public void RunTour(Tour tour) => throw new NotSupportedException();
            public void TourAddStart(string tourId) => throw new NotSupportedException();
            public void TourAddPreset(string tourId, string presetId, string time) => throw new NotSupportedException();
            public void TourAddEnd(string tourId, string tourName) => throw new NotSupportedException();
            public void SetNorthPosition() => throw new NotSupportedException();
            public List<string> timerList { get; set; }
            public List<string> beginTime { get; set; }
            public List<string> endTime { get; set; }
            public List<string> typeTime { get; set; }
            public List<string> valueTime { get; set; }
            public bool TimerIsOnce { get; set; }
            public DateTime TimerDateTime { get; set; }
            public bool GetTimer() => throw new NotSupportedException();
            public void SetTime(string isOnce, string isEnable, DateTime time) => throw new NotSupportedException();
            public void UpdateTimerRawLists() => throw new NotSupportedException();
            public string NameToInt(string type, string p) => throw new NotSupportedException();
            public string TypeToInt(string p) => throw new NotSupportedException();
            public string SecToHourMin(string sec) => throw new NotSupportedException();
            public string HourMinToSec(string time) => throw new NotSupportedException();
            public string TimerTypeAndName(string type, string value) => throw new NotSupportedException();
            public void IdleRun(int p1, string p2, int num) => throw new NotSupportedException();
            public void IdleOn() => throw new NotSupportedException();
            public void IdleOff() => throw new NotSupportedException();
            public bool SetCurrentPositionAsHome() => throw new NotSupportedException();
            public bool ResetHomePosition() => throw new NotSupportedException();
            public bool SetWiperState(bool enabled) => throw new NotSupportedException();
        }
    }
}

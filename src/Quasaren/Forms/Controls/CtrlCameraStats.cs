/*
 * Shows live diagnostics for one camera. A one-second timer rewrites the left box with name,
 * device, bandwidth, frame-rate, frame-count, motion and recording values, and the right box with
 * one line per data-buffer entry. The save button writes each buffered DataFrame that holds data
 * to its own .bin file, in a folder under C:\tmp named after the device and camera.
 */
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Devices;
using Quasaren.FileSystem.Recorder;
using Quasaren.Vss.DataStream;
using Quasaren.Vss.Devices;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    public partial class CtrlCameraStats : UserControl
    {
        private ICamera camera;
        public CtrlCameraStats()
        {
            InitializeComponent();
        }

        public ICamera Camera
        {
            get { return camera; }
            set { 
                // Reassigning the same camera is ignored, so OnCameraChanged runs only on a real
                // change.
                if (camera == value)
                    return;

                camera = value; 
                OnCameraChanged(); 
            }
        }

        void OnCameraChanged()
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Any exception in a refresh is swallowed, so the previous text stays shown and the
            // timer keeps ticking.
            try
            {
                RefreshStats();
            }
            catch
            {
            }
        }

        private void RefreshStats()
        {
            ICamera cam = camera;
            if (cam != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format("Name: {0}", cam.Name));
                sb.AppendLine(string.Format("Device: {0}", cam.Device.ToString()));
                sb.AppendLine(string.Format("Bandwidth: {0}", cam.CameraStats.Bandwidth));
                sb.AppendLine(string.Format("BandwidthVideo: {0}", cam.CameraStats.BandwidthVideo));
                sb.AppendLine(string.Format("BandwidthAudio: {0}", cam.CameraStats.BandwidthAudio));
                sb.AppendLine(string.Format("BandwidthEvents: {0}", cam.CameraStats.BandwidthEvents));
                // The rates are cast to int, which drops the fraction, so 24.9 shows as 24.
                sb.AppendLine(string.Format("TotalFPS: {0}", (int)cam.CameraStats.TotalFPS));
                sb.AppendLine(string.Format("VideoFPS: {0}", (int)cam.CameraStats.VideoFPS));
                sb.AppendLine(string.Format("FramesProcess: {0}", cam.CameraStats.FramesProccesed));
                if (camera is RtspCamera)
                {
                    sb.AppendLine(string.Format("FramesReceived: {0}", ((RtspCamera)cam).Stats.FramesReceived));
                    sb.AppendLine(string.Format("RtpPacketsReceived: {0}", ((RtspCamera)cam).TotalRtpPacketsReceived));
                }
                sb.AppendLine(string.Format("IsMotion: {0}", cam.IsMotion));
                sb.AppendLine(string.Format("IsRecording: {0}", cam.IsRecording));

                textBoxStat.Text = sb.ToString();

                sb = new StringBuilder();
                foreach (IDataItem frItem in cam.DataBuffer.Buffor)
                {
                    // The cast is direct, so an entry of another type throws and the tick abandons
                    // the refresh. A null entry or one without a header prints as empty; any other
                    // entry prints its id, frame type, size and two timestamps.
                    DataFrame dt = (DataFrame)frItem;
                    if (dt != null && dt.head != null)
                        sb.AppendLine(string.Format("{0}, {1}, {2}, {3}, {4}", 
                            dt.head.Id, dt.head.FrameType, dt.BuffSize, dt.head.TimeStamp.ToString("dd/MM/yy H:mm:ss:fff"), dt.DataTimeStamp.ToString("dd/MM/yy H:mm:ss:fff")));
                    else
                        sb.AppendLine("empty");
                }
                textBoxBuffer.Text = sb.ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            String sfolder = @"C:\tmp";
            if (Camera != null)
            {
                try
                {
                    // The folder is C:\tmp\<device>_<camera> after ConvertToLegalPath, and it is
                    // created if missing; the button text then shows the folder used.
                    sfolder = Path.Combine(sfolder, Camera.Device.ToString() + "_" + Camera.ToString());
                    sfolder = Recorder.ConvertToLegalPath(sfolder);
                    if (!Directory.Exists(sfolder))
                        Directory.CreateDirectory(sfolder);
                    this.btnSave.Text = "Save in " + sfolder;

                    IDataItem[] dataItems = camera.DataBuffer.Buffor;
                    // The lock on DataBuffer is held while every frame is written, so other code
                    // locking the same buffer waits until the dump ends.
                    lock (camera.DataBuffer)
                    {
                        for (int i = 0; i < dataItems.Length; i++)
                        {
                            DataFrame dt = dataItems[i] as DataFrame;
                            if (dt != null && dt.data != null)
                            {
                                String filename = Path.Combine(sfolder, dt.ToString() + ".bin");
                                filename = Recorder.ConvertToLegalPath(filename);
                                // Existing files are never overwritten: if X.bin and X_1.bin
                                // already exist, the counter reaches 2 and X_2.bin is written.
                                int cnt = 0;
                                while (File.Exists(filename))
                                {
                                    ++cnt;
                                    filename = Recorder.ConvertToLegalPath(Path.Combine(sfolder, dt.ToString() + "_" + cnt.ToString() + ".bin"));
                                }

                                using (FileStream fileStream = new FileStream(filename, FileMode.Create))
                                {
                                    fileStream.Write(dt.data, 0, dt.data.Length);
                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any failure, such as a path or disk error, ends the save at that frame and
                    // is only written to trace output; frames already saved stay on disk.
                    System.Diagnostics.Trace.WriteLine(ex);
                }
            }
        }
    }
}

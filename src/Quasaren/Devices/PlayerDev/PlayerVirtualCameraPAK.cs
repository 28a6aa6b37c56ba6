/*
 * A virtual camera that plays from a PAK archive through its own PlayerPAKreader. The constructor
 * sets up the base camera, recorder, buffer, stats and playback thread, then points its main and
 * division streams at itself.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.Camera;
using Quasaren.Devices.VirtualCamera;
using Quasaren.NBuffer2;
using Quasaren.QuasarenPlayer;
using System.Threading;


namespace Quasaren.Devices.PlayerDev
{
    public class PlayerVirtualCameraPAK : SVirtualCamera
    {
        string fileNamePAK;
        bool readOnly;
        /// <summary>
        /// fileNamePAK and readOnly must be assigned before CreateReader, which reads both.
        /// </summary>
        public PlayerVirtualCameraPAK(ICamera bCamera, string PAKfileName, bool readOnly)
        {
            fileNamePAK = "";
            this.readOnly = true;
            fileNamePAK = PAKfileName;
            this.readOnly = readOnly;
            BaseCamera = bCamera;
            IRecorder rec = (bCamera.StreamMain as ICamera).Record;

            // The base camera's main-stream recorder is opened if it is not already open.
            if (rec != null && !rec.IsOpen) rec.Open();
            CreateReader();
            dataBuffer = new NPlayableBuffer(50);
            Device = bCamera.StreamMain.Device;
            Name = ThreadName();
            State = ECameraState.Stopped;
            cs = new CameraStats();
            // The playback thread is created here but not started.
            playThread = new Thread(PlayingWork);
            playThread.Name = ThreadName();
            playThread.IsBackground = true;
            streamMain = this;
            streamDivision = this;
        }

        protected override void CreateReader()
        {
            Reader = new PlayerPAKreader(Record, fileNamePAK, readOnly);
        }

    }
}

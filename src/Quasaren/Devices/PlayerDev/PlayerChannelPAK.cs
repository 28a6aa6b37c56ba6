/*
 * A camera channel tied to one PAK archive. Its recorder is a RecorderPAK rooted at the given
 * folder, and playback goes through a read-only PlayerVirtualCameraPAK on the same PAK file.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.NBuffer2;
using Quasaren.QuasarenPlayer;


namespace Quasaren.Devices.PlayerDev
{
    public class PlayerChannelPAK : CameraChannel, IServerClass
    {
        string pakFile = "";
        string rootFolder = "";
        public PlayerChannelPAK(IDevice parent, int id, string PAKfilename, string rootFolder) : base(parent, id) {
            pakFile = PAKfilename;
            this.rootFolder = rootFolder;
            
        }

        public string PakFile
        {
            get { return pakFile; }
        }
        /// <summary>
        /// Runs as the channel's recorder setup and replaces record with a RecorderPAK over
        /// rootFolder.
        /// </summary>
        protected override ReturnCode InitializeRecorder()
        {
            record = new RecorderPAK(this, rootFolder);
            return ReturnCode.Ok;

        }
        /// <summary>
        /// Does nothing and reports success. Frames come from the PAK reader rather than from this
        /// buffer.
        /// </summary>
        protected override ReturnCode FillBuffer()
        {
            return ReturnCode.Ok;
        }

        public override bool HasLocalRecords => false;

        /// <summary>
        /// The true argument opens the PAK read-only for playback.
        /// </summary>
        public override IVirtualCamera CreatePlaybackChannelRemote()
        {
            return new PlayerVirtualCameraPAK(this,PakFile,true);
        }


    }
}

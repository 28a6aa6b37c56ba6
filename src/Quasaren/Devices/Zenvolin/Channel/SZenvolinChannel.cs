/*
 * Server-side encoder channel built on ZenvolinChannel. Live play counts as successful only when
 * the device is connected and the channel is already in playLv, and each success asks the owning
 * ZenvolinDev to reload its configuration. Every five seconds, the channel set as the device's
 * event-capture channel asks it to reload IO. Either OpenInit or InitVar can create varSZenvolin
 * first, and each one creates it only if it is still null. Frame-ready notifications call
 * UpdateBuffer, while FillBuffer, DoStopLive and GetData return ProcessorError or null.
 */
using System;
using System.Text;

using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Static;

using Quasaren.Common.Interfaces;

using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;

using Quasaren.Net.TorreTo.Rtsp;

using Quasaren.Net.RtspClient;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Enums.Devices;

using System.Drawing.Imaging;

namespace Quasaren.Devices.Zenvolin.Channel
{
    /// <summary>
    /// Server-side encoder channel; live play succeeds only when the device is connected and the
    /// state is already playLv.
    /// </summary>
    [Serializable]
    public class SZenvolinChannel : ZenvolinChannel, IServerClass
    {
        /// <summary>
        /// Stays null until OpenInit or InitVar creates it.
        /// </summary>
        protected SVarZenvolin varSZenvolin = null;

        /// <summary>
        /// Chains down to base(null, 0), so the channel starts with no owner and id 0.
        /// </summary>
        public SZenvolinChannel()
            :this(null, 0)
        {
        }

        public SZenvolinChannel(ZenvolinDev owner, int id)
            : this(owner, id, true)
        {            
        }

        /// <summary>
        /// The initZenvolin argument is not stored. OpenInit instead reads
        /// varZenvolin.initZenvolin, which starts false.
        /// </summary>
        public SZenvolinChannel(ZenvolinDev owner, int id, bool initZenvolin )
            : base(owner, id)
        {            
        }

        [Serializable]
        protected class SVarZenvolin
        {
            public SVarZenvolin()
            {
            }
        }

        private ReturnCode InitZenvolin()
        {
            return ReturnCode.OK;
        }

        private void DeinitZenvolin()
        {
        }

        #region Connection (Tools)
        private void zenvolin_Connected(int prm, int id)
        {
        }

        /// <summary>
        /// Each ready frame goes straight to UpdateBuffer, and prm and id are ignored.
        /// </summary>
        private void zenvolin_FrameReady(int prm, int id)
        {
            UpdateBuffer();
        }
        #endregion

        #region Camera (Operation)

        public override void UpdateAddress()
        {            
        }

        protected override ReturnCode FillBuffer()
        {
            return ReturnCode.ProcessorError;
        }

        protected override void OnConnectionEnded(CameraEventArgs e)
        {
            base.OnConnectionEnded(e);
        }

        protected override void OnPropertyChanged(CameraEventArgs e)
        {
            base.OnPropertyChanged(e);
        }

        protected ReturnCode SendPtzData(byte[] cmd)
        {
            #region Do not remove (rtsp)           
            // The capacity is twice the byte count because each byte becomes two lowercase hex
            // digits, so { 0x1A, 0xFF } gives "1aff". A null cmd throws here.
            StringBuilder sb = new StringBuilder(cmd.Length * 2);
            foreach (byte b in cmd)
            {
                sb.Append(String.Format("{0:x2}", b));
            }            
            #endregion
            return ReturnCode.OK;
        }

        #endregion

        #region IChannels (Operation)
       

        public override ReturnCode InitCamera()
        {
            return base.InitCamera();
        }

        protected override ReturnCode DoPlayLive()
        {
            // The connection check comes first, so a disconnected device gives ChannelPlayError
            // whatever the state is.
            if (!Device.IsConnected)
            {
                return ReturnCode.ChannelPlayError;
            }
            ReturnCode retCode = ReturnCode.ProcessorError;
            // Play succeeds only if the state is already playLv. Any other state returns
            // ProcessorError and skips the configuration reload.
            if (ECameraState.playLv == State)
            {
                retCode = ReturnCode.OK;
            }
            // Each successful live play makes the device reload its configuration.
            if (retCode == ReturnCode.OK)
            {
                (this.Device as ZenvolinDev).ReloadConfiguration();
            }
            
            return retCode;
            
        }

        protected override ReturnCode DoStopLive()
        {
            // The base stop logic runs, but its return code is dropped and ProcessorError is
            // returned.
            base.DoStopLive();
            return ReturnCode.ProcessorError;
        }

        #endregion

        #region IChannels (Events)
        protected override void OnEverySecond()
        {
            base.OnEverySecond();
        }

        /// <summary>
        /// Only the channel that captures events asks the device to reload IO, so this runs once
        /// per device every five seconds.
        /// </summary>
        protected override void OnEvery5Second()
        {
            base.OnEvery5Second();

            // If the owner is not a ZenvolinDev, there is nothing to reload.
            ZenvolinDev owner = Device as ZenvolinDev;
            if (null == owner)
                return;

            // For example, channel 2 with CaptureEventsChannel set to 2 reloads IO, and every
            // other channel on that device skips it.
            if (Number == owner.CaptureEventsChannel)
            {
                owner.ReloadIO();
            }                         
        }

        #endregion

        #region IChannelCameraSync (Operation)

        public override DataFrame[] GetData()
        {
            return null;
        }

        #endregion

        #region IDisposable (Operation)
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs before DeinitZenvolin, and DeinitZenvolin runs only on an
            // explicit Dispose, not from a finalizer.
            base.Dispose(disposing);

            if (disposing)
            {
                DeinitZenvolin();
            }
        }
        #endregion

        #region IChannel (Operation)
        /// <summary>
        /// varSZenvolin is created lazily here as well as in InitVar, because either may run first, for
        /// example after deserialization.
        /// </summary>
        public override string OpenInit(ICmd cmd)
        {
            // The base OpenInit runs first, and its error string is returned unchanged whatever
            // happens below.
            string lastError = base.OpenInit(cmd);

            if (null == varSZenvolin)
            {
                varSZenvolin = new SZenvolinChannel.SVarZenvolin();
            }

            if(varZenvolin.initZenvolin)
            {
                InitZenvolin();
            }
            return lastError;
        }

        public override string CloseInit(ICmd cmd)
        {
            return base.CloseInit(cmd);
        }
        #endregion

        #region IChannel (Operation)
        protected override ReturnCode InitVar()
        {
            if (null == varSZenvolin)
            {
                varSZenvolin = new SZenvolinChannel.SVarZenvolin();
            }

            // Unlike OpenInit, this calls InitZenvolin without checking varZenvolin.initZenvolin,
            // and it does so before base.InitVar.
            InitZenvolin();

            return base.InitVar();
        }


        #endregion
    }
}

/*
 * Adapts a generic camera channel to a network encoder: incoming event frames become .NET events
 * and, depending on the event kind, are passed on to the owning ZenvolinDev. Handlers for the
 * channel's two events live on a serializable helper object. The motion-detection input reads the
 * channel's last-motion stamp each time it is queried. Play start and stop are reported to the
 * device as synthetic event frames stamped with the channel number, and UpdateAddress and GetData
 * are virtual and empty here.
 */
using System;

using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream ;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;

using Quasaren.Common.Static ;
using Quasaren.Vss.Enums;

using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.Devices.Zenvolin.Channel
{
    /// <summary>
    /// Camera channel of a network video encoder; events go to handlers kept in varZenvolin or to the
    /// owning ZenvolinDev.
    /// </summary>
    [Serializable]
    [Obsolete("Use ZenvolinCamera instead")]
    public abstract class ZenvolinChannel : CameraChannel
    {
        /// <summary>
        /// Handlers are kept on varZenvolin, so they go with that object and not with the channel's own
        /// fields.
        /// </summary>
        public event CameraEventHandler PropertyChanged
        {
            // Adding or removing a handler goes straight to varZenvolin, whose event fields are
            // NonSerialized, so subscriptions do not survive serialization of the channel.
            add { varZenvolin.PropertyChanged += value; }
            remove { varZenvolin.PropertyChanged -= value; }
        }

        public event CameraEventHandler ConnectionEnded
        {
            add { varZenvolin.ConnectionEnded += value; }
            remove { varZenvolin.ConnectionEnded -= value; }
        }

        /// <summary>
        /// Bundles state that is serialized with the channel; only initZenvolin and idFrame travel
        /// with it, not the handlers.
        /// </summary>
        [Serializable]
        protected class VariablesZenvolin
        {
            public bool initZenvolin = false;
            public uint idFrame = 0;            
                        
            [field:NonSerialized] public event CameraEventHandler PropertyChanged;
            [field:NonSerialized] public event CameraEventHandler ConnectionEnded;

            internal void OnConnectionEnded(object sender, CameraEventArgs e)
            {
                if (null != ConnectionEnded)
                    ConnectionEnded.Invoke(sender, e);
            }

            internal void OnPropertyChanged(object sender, CameraEventArgs e)
            {
                if (null != PropertyChanged)
                    PropertyChanged.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Exposes motion as an input element of the channel, computing its state from cam.Stats on
        /// every read instead of storing it.
        /// </summary>
        class Input_MotionDetection : IInput_MotionDetection
        {
            [NonSerialized]
            private CameraChannel cam = null;
            protected string text_Input_MotionDetectionNameElement = "ZenvolinChannel - Motion Detection";
            protected string text_Input_MotionDetectionDescriptionElement = "ZenvolinChannel - Motion Detection description";
                                    
            public Input_MotionDetection(CameraChannel cc)
            {
                cam = cc;
            }

            #region IInputElement Members

            public InputOutputState IsOn
            {
                get 
                {
                    // Motion counts as active for one second after the last stamp: with the last
                    // motion at 12:00:00.400, a read at 12:00:01.300 gives active and one at
                    // 12:00:01.400 gives inactive.
                    if (cam.Stats.TimeStampLastMotion.AddSeconds(1) <= DateTime.Now)
                    {
                        return InputOutputState.inactive;
                    }
                    else
                    {
                        return InputOutputState.active;
                    }                
                }
            }

            public DateTime LastOnStamp
            {
                get { return cam.Stats.TimeStampLastMotion; }
            }

            #endregion

            #region IInputBaseElement Members

            public string NameElement
            {
                get { return text_Input_MotionDetectionNameElement; }
            }

            public string DescriptionElement
            {
                get { return text_Input_MotionDetectionDescriptionElement; }
            }

            #endregion
        }

        /// <summary>
        /// Shared by the event accessors above and by the OnConnectionEnded and OnPropertyChanged
        /// raisers below.
        /// </summary>
        protected ZenvolinChannel.VariablesZenvolin varZenvolin = new ZenvolinChannel.VariablesZenvolin();        

        /// <summary>
        /// Skipped by serialization and only set in AddElementsToKeyList, so it is null until that
        /// runs.
        /// </summary>
        [field:NonSerialized()] private ZenvolinChannel.Input_MotionDetection input_MotionDetection = null;

        public ZenvolinChannel(ZenvolinDev owner, int id) : base(owner, id) 
        {
        }

        public virtual void UpdateAddress()
        {
        }

        public virtual DataFrame[] GetData()
        {
            return null;
        }

        #region IChannelCameraEvents (Operation)
        protected virtual void OnConnectionEnded(CameraEventArgs e)
        {
            // A live stream is stopped and the state set to ready before handlers run, so
            // subscribers already see the ready state.
            if (ECameraState.playLv == State)
            {
                StopLive();
                State =  ECameraState.ready;
            }
            varZenvolin.OnConnectionEnded(this, e);
        }

        protected virtual void OnPropertyChanged(CameraEventArgs e)
        {
            varZenvolin.OnPropertyChanged(this, e);
            // Logged with high priority after the handlers have been called.
            Quasaren.Common.Root.LogDevice(LogType.logEVOcameraProperty, Priority.high, Confirm.info, this.Device, this, StaticTexts.text_LogCameraPropertyChanged, null);
        }

        #endregion

        #region IEventReceiver (Operation)

        /// <summary>
        /// The owning device also gets the frame, but only when Device is an ZenvolinDev.
        /// </summary>
        protected override ReturnCode OnEventConnection(DataFrame df)
        {            
            // Order: base handling, then the ConnectionEnded event (which may stop live play),
            // then the device; the result is OK whatever the device returns.
            base.OnEventConnection(df);
            OnConnectionEnded(new CameraEventArgs(this));
            ZenvolinDev owner = Device as ZenvolinDev;
            if (null != owner)
                owner.ProcessEventFrame(this, new DataFlowEventArgs(df));            
                                    
            return ReturnCode.OK;
        }

        protected override ReturnCode OnEventDigitalInput(DataFrame df)
        {            
            // Not forced, so digital input events reach the device only from the channel set as
            // its CaptureEventsChannel.
            return RedirectEventToDevice(df, false);
        }

        protected override ReturnCode OnEventPropertyChanged(DataFrame df)
        {
            OnPropertyChanged(new CameraEventArgs(this));                        
            return ReturnCode.OK;
        }

        /// <summary>
        /// Serial data and unstable-connection events are not handled here and report
        /// ProcessorError.
        /// </summary>
        protected override ReturnCode OnEventSerialDataReceived(DataFrame df)
        {
            return ReturnCode.ProcessorError;
        }

        protected override ReturnCode OnEventUnstableConnection(DataFrame df)
        {
            return ReturnCode.ProcessorError;
        }

        protected virtual ReturnCode OnEventCameraPlayStop(DataFrame df)
        {            
            // The incoming frame is reused: it becomes EventNotation and, for an event head,
            // carries this channel's number, then is forced through whatever CaptureEventsChannel
            // is.
            df.head.FrameType = FrameType.EventNotation;
            if (df.head is HeadFrameEvent)
            {
                HeadFrameEvent hfe = (HeadFrameEvent)df.head;
                // In an unchecked context the cast keeps only the low byte, so channel 200 would
                // arrive as -56.
                hfe.ChannelId = (sbyte)Number;
            }
            return RedirectEventToDevice(df, true);
        }

        protected virtual ReturnCode RedirectEventToDevice(DataFrame df, bool force)
        {            
            ZenvolinDev owner = Device as ZenvolinDev;
            // Delivery happens when this is the device's capture channel or force is set;
            // otherwise the frame goes nowhere and ProcessorError is returned.
            if (Number == owner.CaptureEventsChannel | force)
            {
                return owner.ProcessEventFrame(this, new DataFlowEventArgs(df));
            }
            return ReturnCode.ProcessorError;
        }
        #endregion

        protected override void OnStartPlayLive(CameraEventArgs e)
        {
            base.OnStartPlayLive(e);
            // An empty event head with no payload; OnEventCameraPlayStop stamps it, and the same
            // frame shape reports both start and stop.
            this.OnEventCameraPlayStop(new DataFrame(new HeadFrameEvent(), null));  
        }

        protected override void OnStopPlayLive(CameraEventArgs e)
        {
            base.OnStopPlayLive(e);
            this.OnEventCameraPlayStop(new DataFrame(new HeadFrameEvent(), null));  
        }

        #region IInput (Operation)

        public IDeviceIP Device
        {
            // Null when the parent is not an IDeviceIP; the ZenvolinDev casts above start from
            // this value.
            get { return parent as IDeviceIP; }            
        }

        #endregion

        protected override void AddElementsToKeyList()
        {
            // Base elements are registered first, then the motion input under
            // KeyElementCamera.inputMotion.
            base.AddElementsToKeyList();
            input_MotionDetection = new Input_MotionDetection(this);
            keyList.Add((int)KeyElementCamera.inputMotion, input_MotionDetection);
        }
    }
}

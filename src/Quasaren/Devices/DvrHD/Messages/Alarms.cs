/*
 * Handlers for the DVR's native alarm reports, each selected by its alarm type code through
 * MessageFactory. Each ExecuteAlarm decodes the report at data into an rsNet struct, or takes
 * channel_ and status_ from the arguments when useDefalut is false. It then applies the result to
 * the DvrHDDevice: motion flags and frames, input states, video-loss log entries, per-stream
 * enabled flags and names, analytics states, or an HDD error. Device channel n owns stream slots
 * 2n (main) and 2n+1 (sub). Exceptions are discarded silently everywhere except in
 * AnalyticsMessage and NullMessage, which have no try block.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using static Quasaren.Common.Root;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Vss.Enums;
using Quasaren.Common.Static;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Net;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System.Collections;

namespace Quasaren.Devices.DvrHD.Messages
{
    //AlarmType = 191
    class MotionDetectionMessage : IAhdMessage
    {
        /// <summary>
        /// MessageFactory matches this code against the incoming alarm type.
        /// </summary>
        public ushort AlarmType
        {
            get { return 191; }
        }

        /// <summary>
        /// data is marshalled before useDefalut is checked, so it must point at a readable report
        /// even when the argument overrides are used. Otherwise the exception is swallowed and
        /// nothing changes.
        /// </summary>
        public void ExecuteAlarm(DvrHDDevice self, ushort type, IntPtr data, uint size, IntPtr userParam, bool useDefalut = true, int channel_ = 0, int status_ = 0)
        {
            try
            {
                rsNet.MotionAlarmRpt package = (rsNet.MotionAlarmRpt)Marshal.PtrToStructure(data, typeof(rsNet.MotionAlarmRpt));
                // Always 0, so subtracting it leaves the index unchanged.
                int startChannel = 0;
                int status = 0;
                int localChannel = 0;

                if (!useDefalut)
                {
                    status = status_;
                    localChannel = channel_;
                }
                else
                {
                    status = (int)package.Status;
                    // The report's channel is one-based while channel_ is zero-based. For example,
                    // Channel 3 gives localChannel 2 and stream slots 4 and 5.
                    localChannel = (int)package.Channel - 1;
                }

                // A channel past the end of Channels throws here, and the catch swallows it before
                // any flag changes.
                DvrHDChannel localMainChannel = (DvrHDChannel)self.Channels[(localChannel - startChannel) * 2]; //aynı anlıkta almış gibi davranıp almak gerekiyor aslında bu şekilde
                DvrHDChannel localSubChannel = (DvrHDChannel)self.Channels[((localChannel - startChannel) * 2) + 1]; //aynı anlıkta almış gibi davranıp almak gerekiyor aslında bu şekilde

                // Any nonzero status counts as motion. Each stream gets its own frame from a
                // separate CreateMotionFrame call.
                if (status != 0)
                {
                    localMainChannel.IsMotionActive = true;
                    localSubChannel.IsMotionActive = true;
                    localMainChannel.AddFrame(self.CreateMotionFrame());
                    localSubChannel.AddFrame(self.CreateMotionFrame());
                }
                else
                {
                    // A zero status only clears the flags; no frame is added.
                    localMainChannel.IsMotionActive = false;
                    localSubChannel.IsMotionActive = false;
                }
            }catch
            {
                
            }
        }
    }

    class IOMessage : IAhdMessage
    {
        public ushort AlarmType
        {
            get { return 192; }
        }

        public void ExecuteAlarm(DvrHDDevice self, ushort type, IntPtr data, uint size, IntPtr userParam, bool useDefalut = true, int channel_ = 0, int status_ = 0)
        {
            try
            {
                rsNet.IOAlarmRpt package = (rsNet.IOAlarmRpt)Marshal.PtrToStructure(data, typeof(rsNet.IOAlarmRpt));
                int status = 0;
                int localChannel = 0;

                if (!useDefalut)
                {
                    status = status_;
                    localChannel = channel_;
                }
                else
                {
                    status = (int)package.Status;
                    // The input channel is used as reported, with no decrement and no doubling,
                    // unlike the motion and video-loss handlers.
                    localChannel = (int)package.Channel;
                }

                // Convert.ToBoolean maps any nonzero status to true.
                self.UpdateInputState(localChannel, Convert.ToBoolean(status));
            }
            catch
            {

            }
        }
    }

    class VideoLossMessage : IAhdMessage
    {
        public ushort AlarmType
        {
            get { return 189; }
        }

        /// <summary>
        /// These attributes let the outer catch also absorb corrupted-state exceptions from the
        /// native calls on .NET Framework.
        /// </summary>
        [System.Security.SecurityCriticalAttribute]
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        public void ExecuteAlarm(DvrHDDevice self, ushort type, IntPtr data, uint size, IntPtr userParam, bool useDefalut = true, int channel_ = 0, int status_ = 0)
        {
            try
            {
                rsNet.VLossAlarmRpt package = (rsNet.VLossAlarmRpt)Marshal.PtrToStructure(data, typeof(rsNet.VLossAlarmRpt));
                // The decoded values are overwritten below when useDefalut is false. The channel
                // is zero-based: channel 1 maps to slots 2 and 3.
                int status = (int)package.Status;
                int localChannel = (int)package.Channel;

                if (!useDefalut)
                {
                    status = status_;
                    localChannel = channel_;
                }


                DvrHDChannel localMainChannel = (DvrHDChannel)self.Channels[localChannel * 2]; //aynı anlıkta almış gibi davranıp almak gerekiyor aslında bu şekilde
                DvrHDChannel localSubChannel = (DvrHDChannel)self.Channels[(localChannel * 2) + 1]; //aynı anlıkta almış gibi davranıp almak gerekiyor aslında bu şekilde

                // Only status 1 logs video lost; every other value, including any unexpected one,
                // logs video returned.
                if (status == 1)
                {
                    LogSystemObject.AddLogDevice(LogType.PCEventInsert, Priority.Alarm, DevTypes.chkAnalog, Confirm.notNeed, BaseQuasarenRoot.CurrentLogin, self, localMainChannel, StaticTexts.text_AnalogVideoLost);
                    LogSystemObject.AddLogDevice(LogType.PCEventInsert, Priority.Alarm, DevTypes.chkAnalog, Confirm.notNeed, BaseQuasarenRoot.CurrentLogin, self, localSubChannel, StaticTexts.text_AnalogVideoLost);
                }
                else
                {
                    LogSystemObject.AddLogDevice(LogType.PCEventInsert, Priority.Alarm, DevTypes.chkAnalog, Confirm.notNeed, BaseQuasarenRoot.CurrentLogin, self, localMainChannel, StaticTexts.text_AnalogVideoReturned);
                    LogSystemObject.AddLogDevice(LogType.PCEventInsert, Priority.Alarm, DevTypes.chkAnalog, Confirm.notNeed, BaseQuasarenRoot.CurrentLogin, self, localSubChannel, StaticTexts.text_AnalogVideoReturned);
                }


                // The command runs after logging and has its own try block, so a failure is
                // written to the exception log instead of being silently dropped by the outer
                // catch.
                try
                {
                    rsNet.RSNetCmdParam param;
                    param = new rsNet.RSNetCmdParam();
                    param.ParamMainType = 890u;
                    param.ParamSubType = 611u;
                    rsNet.NativeMethods.RSNetSimpleCmd(self.ConnectionHandler, ref param);
                }
                catch (Exception exr)
                {
                    LogSystemObject.AddLogException(exr.Message + " " + exr.StackTrace);
                }
            }
            catch
            {

            }
        }
    }

    class RemoteCHStatusMessage : IAhdMessage
    {
        /// <summary>
        /// True when either name field is non-empty.
        /// </summary>
        Func<rsNet.RemoteChnStatusRpt, bool> ChannelHasName = delegate(rsNet.RemoteChnStatusRpt package) { return (package.ChnInfo.CurChnName != "" || package.ChnInfo.chnName_EX != ""); };
        /// <summary>
        /// A channel counts as active in the RUNNING or START state.
        /// </summary>
        Func<rsNet.RemoteChnStatusRpt, bool> IsChannelActive = delegate(rsNet.RemoteChnStatusRpt package) { return package.ChnInfo.CurChnState == (int)rsNet.ChannelState.CHN_STATE_RUNNING || package.ChnInfo.CurChnState == (int)rsNet.ChannelState.CHN_STATE_START; };
        Func<rsNet.RemoteChnStatusRpt, bool> IsVideoOnChannelAvailable = delegate(rsNet.RemoteChnStatusRpt package) { return package.ChnInfo.VLossState == (int)rsNet.VIDEO_STATUS.VIDEO_NORMAL; };
        /// <summary>
        /// Channel index to main-stream slot: channel 3 gives 6; the next delegate gives 7 for the
        /// sub stream.
        /// </summary>
        Func<int,int> CalculateMainStreamIndex = delegate(int ChannelIndex){ return ChannelIndex*2;};
        Func<int, int> CalculateSubStreamIndex = delegate(int ChannelIndex) { return ChannelIndex*2+1;};

        public RemoteCHStatusMessage() { }

        public ushort AlarmType
        {
            get { return 611; }
        }
        public void ExecuteAlarm(DvrHDDevice self, ushort type, IntPtr data, uint size, IntPtr userParam, bool useDefalut = true, int channel_ = 0, int status_ = 0)
        {
            try
            {
                rsNet.RemoteChnStatusRpt package = (rsNet.RemoteChnStatusRpt)Marshal.PtrToStructure(data, typeof(rsNet.RemoteChnStatusRpt));
                // The first record is read only to learn the per-channel record size.
                int channelPackageSize = package.StructSize;
                // The channel count is the payload size divided by the record size. For example,
                // size 4096 with StructSize 256 gives 16 channels and 32 stream slots; a
                // StructSize of 0 throws and the whole report is dropped.
                int numberOfChannels = (int)size / channelPackageSize;
                // Both arrays are replaced on every report, sized from this report alone, so slots
                // from an earlier, larger report are lost.
                self.StreamEnabledInDvr = new bool[numberOfChannels * 2];
                self.StreamNameFromDVR = new string[numberOfChannels * 2];

                // Record i is read at byte offset i * StructSize.
                for (int i = 0; i < numberOfChannels; i++)
                {
                    package = (rsNet.RemoteChnStatusRpt)Marshal.PtrToStructure(data + (i * channelPackageSize), typeof(rsNet.RemoteChnStatusRpt));
                    int MainChannelIndex = CalculateMainStreamIndex(i);
                    int SubChannelIndex = CalculateSubStreamIndex(i);

                    self.StreamEnabledInDvr[MainChannelIndex] = IsChannelActive(package);
                    self.StreamEnabledInDvr[SubChannelIndex] = IsChannelActive(package);

                    // CurChnName wins over chnName_EX. When neither is set, both slots keep the
                    // null they were created with.
                    if (ChannelHasName(package))
                    {
                        if (package.ChnInfo.CurChnName != "")
                        {
                            self.StreamNameFromDVR[MainChannelIndex] = package.ChnInfo.CurChnName;
                            self.StreamNameFromDVR[SubChannelIndex] = package.ChnInfo.CurChnName;
                        }
                        else if (package.ChnInfo.chnName_EX != "")
                        {
                            self.StreamNameFromDVR[MainChannelIndex] = package.ChnInfo.chnName_EX;
                            self.StreamNameFromDVR[SubChannelIndex] = package.ChnInfo.chnName_EX;
                        }
                        else
                        {
                            self.StreamNameFromDVR[MainChannelIndex] = null;
                            self.StreamNameFromDVR[SubChannelIndex] = null;
                        }
                    }

                    // A camera counts as active only if the channel is running or starting and its
                    // video is normal.
                    bool CameraActive = IsChannelActive(package) && IsVideoOnChannelAvailable(package);
                    // Cameras change only when dynamic updating is on. Live view is stopped before
                    // the camera is disabled. A missing camera slot throws and ends the loop for
                    // the remaining channels.
                    if (self.IsDynamicUpdateStreamStateActive)
                    {
                        if (!CameraActive)
                        {
                            self.Cameras[MainChannelIndex].StopLive();
                            self.Cameras[SubChannelIndex].StopLive();
                        }
                        self.Cameras[MainChannelIndex].Enabled = CameraActive;
                        self.Cameras[SubChannelIndex].Enabled = CameraActive;
                    }
                }
            }
            catch { }
        }
    }

    class PirMessage : IAhdMessage
    {
        public ushort AlarmType
        {
            get { return 187; }
        }
        public void ExecuteAlarm(DvrHDDevice self, ushort type, IntPtr data, uint size, IntPtr userParam, bool useDefalut = true, int channel_ = 0, int status_ = 0)
        {
            try
            {
                // This handler ignores data and useDefalut and always uses channel_ and status_;
                // an out-of-range channel throws here, before the trigger.
                DvrHDChannel localMainChannel = (DvrHDChannel)self.Channels[channel_ * 2]; //aynı anlıkta almış gibi davranıp almak gerekiyor aslında bu şekilde
                DvrHDChannel localSubChannel = (DvrHDChannel)self.Channels[(channel_ * 2) + 1]; //aynı anlıkta almış gibi davranıp almak gerekiyor aslında bu şekilde
                
                // The event goes to the main-stream camera only; status_ 1 means on, and any other
                // value means off.
                MessageHelper.AnalyticEventTrigger(AnalysisType.PIR, self, channel_ * 2, status_ == 1);
            }
            catch
            {

            }
        }
    }

    class AnalyticsMessage : IAhdMessage
    {
        public ushort AlarmType
        {
            get { return 251; }
        }
        public void ExecuteAlarm(DvrHDDevice self, ushort type, IntPtr data, uint size, IntPtr userParam, bool useDefalut = true, int channel_ = 0, int status_ = 0)
        {
            // No try block here, so a bad pointer or trigger failure propagates to the caller.
            rsNet.RsNetAlarmRpt analyticPackageInfo = (rsNet.RsNetAlarmRpt)Marshal.PtrToStructure(data, typeof(rsNet.RsNetAlarmRpt));
            // Each set bit of the report's AlarmType is handled as its own event. BitArray numbers
            // bits from the low bit of the first byte, so on a little-endian machine bit i is the
            // value 1 << i; for example, 0x5 fires the events for positions 0 and 2.
            BitArray analyticCode = new BitArray(BitConverter.GetBytes(analyticPackageInfo.AlarmType));
            String analyticType = "Unknown";
            // Channel and on/off state come from the arguments, not from the report; only the
            // bitmask is read from data. The target is the main-stream slot.
            int localChannel = channel_ * 2;

            for (int i = 0; i < analyticCode.Length; i++)
            {
                if (analyticCode[i])
                {
                    // Enum.ToObject accepts any position, so a position without a named member
                    // falls to the default case.
                    rsNet.AnaliticsType analitic = (rsNet.AnaliticsType)Enum.ToObject(typeof(rsNet.AnaliticsType), i);
                    switch (analitic)
                    {
                        case rsNet.AnaliticsType.SmartPeaLine:
                            analyticType = AnalyticsText.AnalyticDescription(AnalysisType.SmartPeaLine);
                            MessageHelper.AnalyticEventTrigger(AnalysisType.SmartPeaLine, self, localChannel, status_ == 1);
                            break;
                        case rsNet.AnaliticsType.SmartOsc:
                            analyticType = AnalyticsText.AnalyticDescription(AnalysisType.SmartOsc);
                            MessageHelper.AnalyticEventTrigger(AnalysisType.SmartOsc, self, localChannel, status_ == 1);
                            break;
                        case rsNet.AnaliticsType.SmartPeaArea:
                            analyticType = AnalyticsText.AnalyticDescription(AnalysisType.SmartPeaArea);
                            MessageHelper.AnalyticEventTrigger(AnalysisType.SmartPeaArea, self, localChannel, status_ == 1);
                            break;
                        case rsNet.AnaliticsType.SmartHd:
                            analyticType = AnalyticsText.AnalyticDescription(AnalysisType.SmartHd);
                            MessageHelper.AnalyticEventTrigger(AnalysisType.SmartHd, self, localChannel, status_ == 1);
                            break;
                        case rsNet.AnaliticsType.SmartFd:
                            analyticType = AnalyticsText.AnalyticDescription(AnalysisType.SmartFd);
                            MessageHelper.AnalyticEventTrigger(AnalysisType.SmartFd, self, localChannel, status_ == 1);
                            break;
                        case rsNet.AnaliticsType.AudioAlarm:
                            analyticType = AnalyticsText.AnalyticDescription(AnalysisType.AudioAlarm);
                            MessageHelper.AnalyticEventTrigger(AnalysisType.AudioAlarm, self, localChannel, status_ == 1);
                            break;
                        case rsNet.AnaliticsType.AbnormalVideo:
                            analyticType = AnalyticsText.AnalyticDescription(AnalysisType.AbnormalVideo);
                            MessageHelper.AnalyticEventTrigger(AnalysisType.AbnormalVideo, self, localChannel, status_ == 1);
                            break;
                        // Unrecognised positions change the text only; no event is triggered.
                        default:
                            analyticType = "unknown event type";
                            break;


                    }
                }
            }
        }
    }

    class HddMessage : IAhdMessage
    {
        public ushort AlarmType
        {
            get { return 213; }
        }
        public void ExecuteAlarm(DvrHDDevice self, ushort type, IntPtr data, uint size, IntPtr userParam, bool useDefalut = true, int channel_ = 0, int status_ = 0)
        {
            try
            {
                // The report contents are not read; any report with this code raises the HDD
                // error.
                self.TriggerHddError();
            }catch
            {
                
            }
        }
    }

    /// <summary>
    /// Fallback returned by MessageFactory for codes that no handler claims.
    /// </summary>
    class NullMessage : IAhdMessage
    {
        public ushort AlarmType
        {
            get { return 0; }
        }
        public void ExecuteAlarm(DvrHDDevice self, ushort type, IntPtr data, uint size, IntPtr userParam, bool useDefalut = true, int channel_ = 0, int status_ = 0)
        {
            // It only writes to the console; the device is not touched.
            Console.WriteLine("There is no matching alarm on alarm collection, alarm Code: " + type);
        }
    }


}

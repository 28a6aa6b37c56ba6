/*
 * Drives a generic network camera channel on top of the ONVIF camera base. It turns motion and
 * digital I/O notices into event frames for the data buffer, and it reads and writes video encoder
 * settings through the camera's HTTP CGI interface. Stream settings come from one cached getvideo
 * response in camInfo. UpdateCurrentProfile refreshes that cache, finds which of three encoders
 * serves the current RTSP path, and caches each encoder's capture source. The getter properties
 * parse that cache, and SetCamera writes capture size and encoder settings and then reboots the
 * camera on a background task.
 */
using System;
using System.Collections.Generic;
using System.Net;

using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Devices.Camera;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Vss.DataStream;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Quasaren.Common.Net;

namespace Quasaren.Devices.gen
{
  [Serializable]
  public class GenCamera : OnvifCamera, IServerClass, IDisposable, IMotion, ICameraSetup
  {
    /// <summary>
    /// Shared sequence number for motion and I/O event frames. DoPlayLive resets it to 0, and each
    /// created frame takes the current value and increments it.
    /// </summary>
    [NonSerialized]
    private uint idEvent;
    [NonSerialized]
    private bool isLdingSettings = true;
    [NonSerialized]
    public string isLoaded =  "yes";

    public GenCamera(GenDevice owner, int id) : base(owner, id) { }

    public GenCamera() : this(null, 0) { }

    /// <summary>
    /// True for odd Index values, so Index 1 and 3 count as second streams and 0 and 2 do not.
    /// </summary>
    public bool IsSecondStream
    {
      get
      {
        return Index % 2 != 0;
      }
    }

    public override ReturnCode InitCamera()
    {
      return base.InitCamera();
    }

    public GenDevice Device
    {
      get { return ((GenDevice)base.Device); }
    }

    protected override bool AllowMetadata
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Asks the camera for AUD_AUDIOMODE on port 80 no matter which port the device address holds.
    /// Modes 1 and 3 count as enabled. Modes 0 and 2, any other value, a value that fails to parse
    /// (it stays -1), and an empty response all give false.
    /// </summary>
    private bool CheckIsAudioEnabled()
    {
      bool res = false;
      AddressIP addressClone = Device.Address.Clone();
      addressClone.Port = 80;
      var addressString = HttpAPI.MakeAddressUrl(addressClone);
      string strResponce = HttpAPI.SendRequest(string.Format("{0}/httpapi/ReadParam?action=readparam&AUD_AUDIOMODE=0", addressString));
      if (!string.IsNullOrEmpty(strResponce))
      {
        int audioMode = -1;
        HttpAPI.ParseIntValue("AUD_AUDIOMODE", strResponce, ref audioMode);
        switch (audioMode)
        {
          case  0:
            res = false;
            break;
          case 1:
            res = true;
            break;
          case 2:
            res = false;
            break;
          case 3:
            res = true;
            break;
          default:
            res = false;
            break;
        }
      }

      return res;
    }

    protected override ReturnCode DoPlayLive()
    {
      idEvent = 0;
      return base.DoPlayLive();
    }

    /// <summary>
    /// When no path is stored, it derives one from Index and stores it through the setter. For
    /// example, Index 0 gives "stream1", which matches the first entry of AvailablePaths.
    /// </summary>
    public override string Path
    {
      get
      {
        if (string.IsNullOrEmpty(base.Path))
        {    
          Path = "stream" + (Index+1).ToString();
        }
        return base.Path;
      }
      set
      {
        base.Path = value;
      }
    }

    protected override ReturnCode DoStopLive()
    {
      return base.DoStopLive();
    }

    [XmlIgnore]
    public override List<string> AvailablePaths
    {
      get
      {
        return new List<string>() { "stream1", "stream2", "stream3" };
      }
    }

    /// <summary>
    /// A last-motion time later than now is reset to DateTime.MinValue, so the one-second
    /// comparison below can fire again. While Device.Motion1 is set, a motion frame is added
    /// whenever the last motion is more than one second old.
    /// </summary>
    protected override void OnEverySecond()
    {
      base.OnEverySecond();
      DateTime dt = DateTime.Now;

      if (Stats.TimeStampLastMotion > dt)
        Stats.TimeStampLastMotion = DateTime.MinValue;

      if (Device.Motion1)
        if (Stats.TimeStampLastMotion.AddSeconds(1) < dt)
          AddMotionFrame();

    }

    /// <summary>
    /// Hands the frame to the owning device for processing and reports OK whatever that processing
    /// does.
    /// </summary>
    protected override ReturnCode OnEventDigitalInput(DataFrame df)
    {
      Device.ProcessEventFrame(this, new DataFlowEventArgs(df));
      return ReturnCode.OK;
    }

    private DataFrame CreateMotionFrame()
    {
      HeadFrameEvent head = new HeadFrameEvent();
      head.FrameType = FrameType.EVENT;
      head.TimeStamp = DateTime.Now;
      DataEventMotion ev = new DataEventMotion();
      head.Id = idEvent++;
      return new DataFrame(head, ev.ToArray());
    }

    /// <summary>
    /// Frames are only buffered while the camera is playing. Outside Play nothing is added, so
    /// idEvent does not advance either.
    /// </summary>
    internal void AddMotionFrame()
    {
      if (State == ECameraState.Play)
        DataBuffer.AddFrame(CreateMotionFrame());
    }

    internal void AddIOFrameIn(bool state, int id)
    {
      if (State == ECameraState.Play)
        DataBuffer.AddFrame(CreateIOFrame(true, id, state));
    }

    internal void AddIOFrameOutput(bool state, int id)
    {
      if (State == ECameraState.Play)
        DataBuffer.AddFrame(CreateIOFrame(false, id, state));
    }

    /// <summary>
    /// The channel number is cast to sbyte for the frame header. The input flag picks the DIO
    /// direction, and on carries the level.
    /// </summary>
    private DataFrame CreateIOFrame(bool input, int ch, bool on)
    {
      HeadFrameEvent head = new HeadFrameEvent();
      head.FrameType = FrameType.IOEVENT;
      head.TimeStamp = DateTime.Now;
      head.Id = idEvent++;
      DataEventIO ev = new DataEventIO();
      ev.IOs.Add(new DataEventIO.DescIO(input ? DIOType.Input : DIOType.Output, on));
      head.ChannelId = (sbyte)ch;
      return new DataFrame(head, ev.ToArray());
    }

    void IDisposable.Dispose()
    {
    }

    /// <summary>
    /// Builds the expected RTSP URL for the current Path both without and with the device's RTSP
    /// port. It then queries connectinfo and compares each of stream1..3.adddress against both
    /// forms after removing spaces. The first match returns 1, 2 or 3; no match returns -1.
    /// </summary>
    public int GetEncoderByCurrentPath()
    {

      string urlRtsp = "rtsp://" + Device.Address.GetAddress() + "/" + Path;
      string urlRtspPort = "rtsp://" + Device.Address.GetAddress() + ":" + Device.RtspPort.ToString() + "/" + Path;
      var url = "http://" + Device.Address.GetIP()?.ToString() + "/cgi-bin/control/connectinfo.cgi?id="
                                      + Device.Login + "&passwd="
                                      + Device.Password + "&action=getconnect&stream=all";
      var encoders = HttpAPI.SendRequest(url, new NetworkCredential(Device.Login, Device.Password));


      string encoderXAdress = HttpAPI.ParseValue("stream1.adddress", encoders.Replace(" ", ""));
      encoderXAdress = encoderXAdress.Replace("/ipaddr:", "/" + Device.Address.GetIP().ToString() + ":"); // испральение брокенного ответа при запросе
      if (encoderXAdress == urlRtsp || encoderXAdress == urlRtspPort) return 1;
       encoderXAdress = HttpAPI.ParseValue("stream2.adddress", encoders.Replace(" ", ""));
      encoderXAdress = encoderXAdress.Replace("/ipaddr:", "/" + Device.Address.GetIP().ToString() + ":"); // испральение брокенного ответа при запросе
      if (encoderXAdress == urlRtsp || encoderXAdress == urlRtspPort) return 2;
       encoderXAdress = HttpAPI.ParseValue("stream3.adddress", encoders.Replace(" ", ""));
      encoderXAdress = encoderXAdress.Replace("/ipaddr:", "/" + Device.Address.GetIP().ToString() + ":"); // испральение брокенного ответа при запросе
      if (encoderXAdress == urlRtsp || encoderXAdress == urlRtspPort) return 3;

      return -1;
    }

    /// <summary>
    /// Reads encoderN.source from the cached camInfo and strips "capture" to get the capture
    /// number, so "capture2" gives 2. Any conversion failure is swallowed and gives -1, so camInfo
    /// must be filled by SetCamInfo first.
    /// </summary>
    public int GetCap(int stream)
    {
      string encoders = camInfo;

      string encoderXCapture = HttpAPI.ParseValue("encoder" + stream + ".source", encoders.Replace(" ", ""));

      try
      {
        return Convert.ToInt16(encoderXCapture.Replace("capture", ""));
      }
      catch { }

      return -1;
    }


    public int currentEncoder = -1;
    /// <summary>
    /// -2 until SetCapture fills them from camInfo. GetCapture maps encoder numbers 1 to 3 onto
    /// these fields.
    /// </summary>
    public int cap1 = -2;
    public int cap2 = -2;
    public int cap3 = -2;
    [XmlIgnore]
    public override List<string> GetResolutionAndCodecList
    {
      get
      {
        // Encoder 1 gets only the high-resolution H.264 list. Any other encoder whose capture
        // source is 1 gets those resolutions in all three codecs, and the rest get the 1024x768 to
        // 320x240 set. For example, encoder 2 fed by capture1 yields 21 entries.
        int encoder = CurrentEncoder;


        if(encoder == 1)
        {
       
 return new List<string>() { 
          "2048x1536 H.264",
"1600x1200 H.264",
"1920x1080 H.264", "1280x1024 H.264", "1280x960 H.264", "1280x720 H.264", "1024x768 H.264"
        };

        }
        var cap = GetCapture(encoder);
        if (cap == 1)
          return new List<string>() { 
          "2048x1536 H.264",
"1600x1200 H.264",
"1920x1080 H.264", "1280x1024 H.264", "1280x960 H.264", "1280x720 H.264", "1024x768 H.264",

          "2048x1536 MPEG4",
"1600x1200 MPEG4",
"1920x1080 MPEG4", "1280x1024 MPEG4", "1280x960 MPEG4", "1280x720 MPEG4", "1024x768 MPEG4",

          "2048x1536 MJPEG",
"1600x1200 MJPEG",
"1920x1080 MJPEG", "1280x1024 MJPEG", "1280x960 MJPEG", "1280x720 MJPEG", "1024x768 MJPEG",
        };

          return new List<string>() { "1024x768 H.264", "640x480 H.264", "320x240 H.264",

"1024x768 MPEG4", "640x480 MPEG4", "320x240 MPEG4",

"1024x768 MJPEG", "640x480 MJPEG", "320x240 MJPEG",
        };
      }     
    }


    [XmlIgnore]
    public override List<string> GetFPSList
    {
      get
      {
        return new List<string>() { "15","14", "13", "12", "11", "10", "9","8", "7", "6", "5", "4", "3", "2", "1" };
      }
    }

    [XmlIgnore]
    public override List<string> GetCompressionTypeList
    {
      get
      {
        return new List<string>() { "CBR", "VBR" };
      }
    }

    [XmlIgnore]
    public override List<string> GetCompressionValueList
    {
      get
      {
        return new List<string>() { "5", "95" };
      }
    }

    [XmlIgnore]
    public override List<string> GetBitrateValueList
    {
      get
      {
        return new List<string>() { "64", "6000" };
      }
    }

    [XmlIgnore]
    public override List<string> GetJPEGQualityValueList
    {
      get
      {
        return new List<string>() { "5", "95" };
      }
    }

    /// <summary>
    /// Joins the size of the encoder's capture source with a codec suffix in the same "WxH CODEC"
    /// form as the resolution list. For example, 1920x1080 with codec h264 gives "1920x1080 H.264".
    /// </summary>
    [XmlIgnore]
    public override string GetCurrentResolution
    {
      get
      {
        var encoders = camInfo;

        var encoderXResulution = HttpAPI.ParseValue("capture" + GetCapture(CurrentEncoder) + ".size", encoders.Replace(" ", ""));
        string t = HttpAPI.ParseValue("encoder" + CurrentEncoder + ".codec", encoders.Replace(" ", ""));

        if (t.Contains("h264"))
        {
          encoderXResulution += " H.264";
          // isQuality is only assigned here. The compression, bitrate and JPEG quality getters
          // branch on whatever codec this getter last saw, so it must be read before them.
          isQuality = false;
        }
        if (t.Contains("mpeg4"))
        {
          encoderXResulution += " MPEG4";
          isQuality = false;
        }
        if (t.Contains("mjpeg"))
        {
          encoderXResulution += " MJPEG";
          isQuality = true;
        }

        return encoderXResulution;
      }
    }

    bool isQuality;
    [XmlIgnore]
    public override string GetCurrentFPS
    {
      get
      {
        var encoders = camInfo;
        string cap = HttpAPI.ParseValue("capture" + GetCapture(CurrentEncoder) + ".size", encoders.Replace(" ", ""));
        

        var encoderXFPS = HttpAPI.ParseValue("encoder" + CurrentEncoder + ".framerate", encoders.Replace(" ", ""));

        return encoderXFPS;
      }
    }

    [XmlIgnore]
    public override string GetCurrentCompressionType
    {
      get
      {
        var encoders = camInfo;
        string cap = HttpAPI.ParseValue("capture" + GetCapture(CurrentEncoder) + ".size", encoders.Replace(" ", ""));
        
        // Upper-cases ratectrl, so "cbr" becomes "CBR" and matches an entry of
        // GetCompressionTypeList.
        return HttpAPI.ParseValue("encoder" + CurrentEncoder + ".ratectrl", encoders.Replace(" ", "")).ToUpper();
      }
    }

    [XmlIgnore]
    public override string GetCurrentCompressionValue
    {
      get
      {
        // encoderN.quality holds the JPEG quality for MJPEG and the bitrate for the other codecs,
        // as SetCamera writes it. This getter reports it only for MJPEG and otherwise returns "5".
        if (isQuality)
        {
          var encoders = camInfo;
          return HttpAPI.ParseValue("encoder" + CurrentEncoder + ".quality", encoders.Replace(" ", "")).ToUpper();
        }
        return "5";
      }
    }

    [XmlIgnore]
    public override string GetCurrentBitrateValue
    {
      get
      {
        // The same quality field read as a bitrate when the codec is not MJPEG. For MJPEG it falls
        // back to "64".
        if (!isQuality)
        {
          var encoders = camInfo;
          return HttpAPI.ParseValue("encoder" + CurrentEncoder + ".quality", encoders.Replace(" ", "")).ToUpper();
        }
        return "64";
      }
    }

    [XmlIgnore]
    public override string GetCurrentJPEGQualityValue
    {
      get
      {
        if (isQuality)
        {
          var encoders = camInfo;
          return HttpAPI.ParseValue("encoder" + CurrentEncoder + ".quality", encoders.Replace(" ", ""));
        }
        return "5";
      }
    }

    [XmlIgnore]
    public override bool ShowResolutionField
    {
      get
      {
        return true;
      }
    }

    [XmlIgnore]
    public override bool ShowFpsField
    {
      get
      {
        return true;
      }
    }

    [XmlIgnore]
    public override bool ShowCompressionTypeField
    {
      get
      {
        return true;
      }
    }

    [XmlIgnore]
    public override bool ShowCompressionValueField
    {
      get
      {
        return true;
      }
    }
    [XmlIgnore]
    public override bool ShowBitrateField
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Hidden because MJPEG quality is entered through the compression value field, which SetCamera
    /// sends for MJPEG.
    /// </summary>
    [XmlIgnore]
    public override bool ShowJPEGQualityValueField
    {
      get
      {
        return false;
      }
    }
    /// <summary>
    /// Returns false at once while the work runs on a pool task. IsLoadedSettings gates overlapping
    /// calls and is reset to true on success, on exception, or right away when the camera is not
    /// playing.
    /// </summary>
    public override bool SetCamera(string resolution, string fps, string compressionType, string compressionValue, string bitrate, string quality)
    {
      Task.Run(() =>
      {
        if (IsLoadedSettings)
        {
          try
          {
            IsLoadedSettings = false;
            if (State != ECameraState.Play)
              IsLoadedSettings = true;
            string encoder = CurrentEncoder.ToString();
            string codec = "";
            string qualityValue = "";

            // When several suffixes appear, the last matching check sets codec and qualityValue.
            // With none of them, codec stays empty.
            if (resolution.Contains("H.264"))
            {
              qualityValue = bitrate;
              codec = "h264";
            }
            if (resolution.Contains("MJPEG"))
            {
              codec = "mjpeg";
              qualityValue = compressionValue;
            }
            if (resolution.Contains("MPEG4"))
            {
              codec = "mpeg4";
              qualityValue = bitrate;
            }

            var capture = GetCap(CurrentEncoder);

            // Strips the codec suffix and any CR/LF, so "1280x720 H.264" becomes "1280x720" for
            // the capture size request.
            var reso = resolution.Replace(" H.264", "").Replace(" MJPEG", "").Replace(" MPEG4", "").Replace("\n", "").Replace("\r", "");



            // With encoder 2, fps "10", bitrate "2000", VBR and H.264, this gives
            // "&action=setvideo2&encoder2.codec=h264&encoder2.framerate=10&encoder2.quality=2000&encoder2.ratectrl=vbr".
            string argSet = "&action=setvideo" + encoder + "&encoder" + encoder +
                      ".codec=" + codec + "&encoder" + encoder + ".framerate=" + fps + "&encoder" + encoder + ".quality=" +
                      qualityValue + "&encoder" + encoder + ".ratectrl=" + compressionType.ToLower();

            // The capture size is sent first and always uses action=setvideo1, whatever the
            // encoder is. The capture number comes from a fresh GetCap call, not from the cached
            // cap fields.
            var url0 = "http://" + Device.Address.GetIP()?.ToString() + "/cgi-bin/control/videoset.cgi?id="
                                      + Device.Login + "&passwd="
                                      + Device.Password + "&action=setvideo1&capture" + capture + ".size=" + reso;
            string result0 = HttpAPI.SendRequest(url0, new NetworkCredential(Device.Login, Device.Password));


            var url = "http://" + Device.Address.GetIP()?.ToString() + "/cgi-bin/control/videoset.cgi?id="
                                      + Device.Login + "&passwd="
                                      + Device.Password + argSet;           
            string result = HttpAPI.SendRequest(url, new NetworkCredential(Device.Login, Device.Password));

            // The reboot request comes last, after both settings requests have been sent.
            var url1 = "http://" + Device.Address.GetIP()?.ToString() + "/cgi-bin/control/reboot.cgi?id="
                                      + Device.Login + "&passwd="
                                      + Device.Password + "&action=setreboot";
            string result1 = HttpAPI.SendRequest(url1, new NetworkCredential(Device.Login, Device.Password));

            Console.WriteLine(result, result0, result1);
          }catch
          {
            IsLoadedSettings = true;
          }
          IsLoadedSettings = true;
        }
      });
      return false;
    }

    public override List<string> GetFpsListByResolution(string reso)
    {
      return new List<string>() { "15","14", "13", "12", "11", "10", "9", "8", "7", "6", "5", "4", "3", "2", "1" };
    }
    /// <summary>
    /// Resolved lazily through an HTTP query. A failed lookup leaves -1, so every later read
    /// queries the camera again until a path matches.
    /// </summary>
    public int CurrentEncoder {
      get
      {
        if(currentEncoder == -1)
        {
          currentEncoder = GetEncoderByCurrentPath();
        }
        return currentEncoder;
      }
    }

    /// <summary>
    /// Order matters here. SetCamInfo must run before SetCapture, because GetCap parses camInfo.
    /// The encoder lookup makes its own connectinfo request.
    /// </summary>
    public override void UpdateCurrentProfile()
    {
      SetCamInfo();
      currentEncoder = GetEncoderByCurrentPath();
      SetCapture();
    }

    private int GetCapture(int i)
    {
      if (i == 1) return cap1;
      if (i == 2) return cap2;
      if (i == 3) return cap3;
      return -1;
    }

    private void SetCapture()
    {
          cap1 = GetCap(1);
          cap2 = GetCap(2);
          cap3 = GetCap(3);
    }
    string camInfo = "";
    /// <summary>
    /// Fetches the full getvideo response that all current-value getters and GetCap parse. Nothing
    /// else assigns camInfo, so its value stays until the next refresh.
    /// </summary>
    private void SetCamInfo()
    {
      var url = "http://" + Device.Address.GetIP()?.ToString() + "/cgi-bin/control/videoset.cgi?id="
                                      + Device.Login + "&passwd="
                                      + Device.Password + "&action=getvideo";
      camInfo = HttpAPI.SendRequest(url, new NetworkCredential(Device.Login, Device.Password));
    }
  }
}

/*
 * Receives a Hunt device's live media over HTTP and turns it into DataFrames for the camera's
 * DataBuffer. DoPlayLive hands a play request to the worker thread through bPlayRequest and
 * PlayEvent. OnWorkBegin then runs PrepareStream, which calls GetStream to open the HTTP response
 * and start an asynchronous read. ProcessRequest keeps reading on the callback thread and passes
 * each chunk to ProcessData, a state machine that splits the bytes into 20-byte headers, a system
 * header and payloads, and builds frames with CreateDataFrame or CreateMotionFrame. All parse and
 * connection state lives in the VarSCameraHunt object behind Var.
 */
using System;
using System.Threading;

using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Interfaces.Devices;

using Quasaren.Vss.Interfaces;
using Quasaren.Vss.DataStream;

using Quasaren.Devices.Hunt.HuntIP;
using Quasaren.Devices.Hunt.HuntIP.Headers;
using Quasaren.Devices.Hunt.HuntIP.Enums;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using System.Drawing;

using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Quasaren.Devices.Hunt.HuntIP
{
  [System.Serializable]
  [System.Xml.Serialization.XmlType("CameraH")]
  public class SHuntCamera : HuntCamera, IServerClass
  {
    /// <summary>
    /// XmlSerializer needs a parameterless constructor, so this one chains with a null owner and id
    /// 0.
    /// </summary>
    public SHuntCamera() : this(null) { }
    public SHuntCamera(HuntDevice owner)
      : base(owner, 0) { }
    public SHuntCamera(HuntDevice owner, int id)
      : base(owner, id) { }

    /// <summary>
    /// The cast only succeeds once InitVar has stored a VarSCameraHunt in varCH.
    /// </summary>
    protected VarSCameraHunt Var
    {
      get { return (VarSCameraHunt)varCH; }
    }

    protected ManualResetEvent PlayEvent
    {
      get
      {
        // playEvent is NonSerialized, so after deserialization it can be null even though the
        // field has an initializer. It is then created here on first use.
        if (Var.playEvent == null)
          Var.playEvent = new ManualResetEvent(false);
        return Var.playEvent;
      }
    }

    #region Frame's create & publish functions
    /// <summary>
    /// Returns a frame only when "Message=motion" occurs past index 0, and only if at least one
    /// second has passed since the last accepted motion frame. Otherwise it returns null.
    /// </summary>
    DataFrame CreateMotionFrame(string message)
    {
      DataFrame df = null;

      if (message.IndexOf("Message=motion") > 0)
      {
        HeadFrameEvent head = new HeadFrameEvent();
        head.FrameType = FrameType.Motion;
        head.TimeStamp = DateTime.Now;

        DataEventMotion de = new DataEventMotion();
        // The event id is taken before the throttle check below decides whether the frame is
        // returned.
        head.Id = Var.eventFrameId++;

        df = new DataFrame(head, de.ToArray());

        // If the clock moved backwards, the stored time is cleared so the next frame is accepted.
        if (Var.timeLastMotion > df.DataTimeStamp)
          Var.timeLastMotion = DateTime.MinValue;

        // The stored time is cut to whole seconds. A frame at 12.700 s stores 12.000 s, so one at
        // 12.900 s (0.9 s later) is dropped and one at 13.000 s is kept.
        if ((df.DataTimeStamp - Var.timeLastMotion).TotalSeconds >= 1)
          Var.timeLastMotion = df.DataTimeStamp.AddMilliseconds(-df.DataTimeStamp.Millisecond);
        else
          return null;
      }
      return df;
    }
    DataFrame CreateMotionFrame()
    {
      // The leading space puts the match at index 1, which passes the IndexOf > 0 test.
      return CreateMotionFrame(" Message=motion");
    }
    /// <summary>
    /// Builds the frame header from the block type and the last parsed SystemHeader, which gives
    /// resolution, codec and audio format. Returns null for an unlisted type or an alarm whose
    /// EventHeader cannot be parsed.
    /// </summary>
    DataFrame CreateDataFrame(DataHeader header, byte[] data)
    {
      DataFrame df = null;
      HeadFrame hf = null;
      switch (header.DataType)
      {
        case DataType.JPEG:
          HeadFrameVideo hvj = new HeadFrameVideo();
          hvj.FrameType = FrameType.KeyFrame;
          hvj.Resolution = new Size
          (
            Var.systemHeader.VideoWidth,
            Var.systemHeader.VideoHeight
          );
          hf = hvj;
          break;

        case DataType.MPEG4_I:
        case DataType.MPEG4_P:
        case DataType.MPEG4_B:
          HeadFrameVideo hvm = new HeadFrameVideo();

          // The device labels every compressed video block MPEG4_I/P/B. The real codec comes from
          // VideoStreamType, and I/P/B is mapped onto the H.264, H.265 or MPEG-4 frame type.
          if (Var.systemHeader.VideoStreamType == VideoType.H264)
          {
            if (header.DataType == DataType.MPEG4_I)
              hvm.FrameType = FrameType.eH264_I;
            else if (header.DataType == DataType.MPEG4_P)
              hvm.FrameType = FrameType.eH264_P;
            else
              hvm.FrameType = FrameType.eH264_B;
            hvm.Resolution = new Size
            (
            Var.systemHeader.VideoWidth,
            Var.systemHeader.VideoHeight
            );
          }
          else if (Var.systemHeader.VideoStreamType == VideoType.H265)
          {
            if (header.DataType == DataType.MPEG4_I)
              hvm.FrameType = FrameType.eH265_I;
            else if (header.DataType == DataType.MPEG4_P)
              hvm.FrameType = FrameType.eH265_P;
            else
              hvm.FrameType = FrameType.eH265_B;
            hvm.Resolution = new Size
            (
            Var.systemHeader.VideoWidth,
            Var.systemHeader.VideoHeight
            );
          }
          else
          {
            if (header.DataType == DataType.MPEG4_I)
              hvm.FrameType = FrameType.eMPEG4_I;
            else if (header.DataType == DataType.MPEG4_P)
              hvm.FrameType = FrameType.eMPEG4_P;
            else
              hvm.FrameType = FrameType.eMPEG4_B;
            hvm.Resolution = new Size
            (
            Var.systemHeader.VideoWidth,
            Var.systemHeader.VideoHeight
            );
          }
          hf = hvm;
          break;

        case DataType.AUDIO:
          HeadFrameAudio ha = new HeadFrameAudio();
          ha.BitsPerSample = (Byte)Var.systemHeader.AudioBits;
          ha.SamplingFrequency = (UInt16)Var.systemHeader.AudioFrequencyRate;
          ha.Channel = (Byte)Var.systemHeader.AudioChannel;

          // Any other AudioStreamType leaves FrameType at its default value.
          if (Var.systemHeader.AudioStreamType == AudioType.PCM)
            ha.FrameType = FrameType.ePCM;
          else if (Var.systemHeader.AudioStreamType == AudioType.ULAW)
            ha.FrameType = FrameType.eG711U;
          else if (Var.systemHeader.AudioStreamType == AudioType.MS_ADPCM)
            ha.FrameType = FrameType.eMS_ADPCM;
          else if (Var.systemHeader.AudioStreamType == AudioType.IMA_ADPCM)
            ha.FrameType = FrameType.eIMA_ADPCM;
          hf = ha;
          break;

        case DataType.ALARM:
          // An alarm payload is replaced by a serialized DataEventIO holding one digital input
          // with the EventHeader state. The event number becomes the channel id.
          EventHeader eh = EventHeader.Create(data, 0);

          if (eh != null)
          {
            HeadFrameEvent he = new HeadFrameEvent();

            DataEventIO dd = new DataEventIO();
            dd.IOs.Add(new DataEventIO.DescIO(Common.Base.DIO.DIOType.D, Convert.ToBoolean(eh.State)));
            data = dd.ToArray();

            he.FrameType = FrameType.eGPI;
            he.ChannelId = (sbyte)eh.Number;
            hf = he;
          }
          break;
      }

      if (hf != null)
      {
        // Each stream type has its own id counter. GetStream and ProcessRequest reset all three to
        // 0 when a stream starts.
        switch (hf.StreamType)
        {
          case Common.Enums.StreamType.Audio:
            hf.Id = Var.audioFrameId++; break;
          case Common.Enums.StreamType.Video:
            hf.Id = Var.videoFrameId++; break;
          case Common.Enums.StreamType.Event:
            hf.Id = Var.eventFrameId++; break;
        }

        // The device time is stored as an offset from DateTime.MinValue: Second 5 and Milisecond
        // 250 give MinValue plus 5.25 s. The wall-clock arrival time goes into DataTimeStamp
        // instead.
        hf.TimeStamp = DateTime.MinValue;
        hf.TimeStamp = hf.TimeStamp.AddSeconds(header.Second);
        hf.TimeStamp = hf.TimeStamp.AddMilliseconds(header.Milisecond);

        df = new DataFrame(hf, data);
        df.DataTimeStamp = DateTime.Now;
      }
      return df;
    }
    #endregion

    protected override void OnEvery5Second()
    {
      base.OnEvery5Second();
      // Only the first stream triggers the GPIO reload, so a device with two streams reloads once
      // per period.
      if (!Var.isSecondStream)
        this.Device.ReloadGPIO();
    }

    /// <summary>
    /// Closes any previous response before opening a new one. HttpWebRequest.GetResponse throws
    /// WebException on most error statuses, so a 401 usually arrives through PrepareStream's catch
    /// rather than the check below.
    /// </summary>
    private void GetStream()
    {
      StopListen();

      String strPath;
      if (IsSecondStream)
        strPath = HuntCamera.StreamPathSecond;
      else
        strPath = HuntCamera.StreamPathFirst;

      string address = HuntDevice.MakeAddressUrl(Device.Address);

      HttpWebRequest rqHttp = (HttpWebRequest)WebRequest.Create(String.Format("{0}/{1}", address, strPath));
      rqHttp.Timeout = 3000;
      rqHttp.Credentials = new NetworkCredential(Device.Login, Device.Password);

      Var.responseHttp = (HttpWebResponse)rqHttp.GetResponse();
      if (Var.responseHttp.StatusCode == HttpStatusCode.Unauthorized)
      {
        Device.ProcessEventFrame(this, new DataFlowEventArgs(DataFrame.CreateFrame_eAuthorizationFailed()));
      }
      else
      {
        // The 256000-byte receive buffer is created once and reused by every later stream.
        if (Var.buffer == null)
          Var.buffer = new Byte[256000];
        Var.stateReceive = ReceiveState.DataHeader;
        Var.idFrame = 0;
        Var.videoFrameId = 0;
        Var.audioFrameId = 0;
        Var.eventFrameId = 0;

        ResetReceiveState();

        Var.stream = Var.responseHttp.GetResponseStream();
        // The stream itself is passed as the async state. ProcessRequest reads it from there and
        // compares it with Var.stream to see whether a newer stream has replaced it.
        Var.stream.BeginRead(Var.buffer, 0, Var.buffer.Length, new AsyncCallback(ProcessRequest), Var.stream);
      }
    }
    /// <summary>
    /// Closes the stream and then the response, and nulls both fields. The null checks make
    /// repeated calls do nothing.
    /// </summary>
    private void StopListen()
    {
      if (Var.stream != null)
      {
        Var.stream.Close();
        Var.stream = null;
      }
      if (Var.responseHttp != null)
      {
        Var.responseHttp.Close();
        Var.responseHttp = null;
      }
    }

    /// <summary>
    /// Runs once as the BeginRead callback and then reads synchronously in a loop on the same
    /// thread until Read returns 0 or throws. Any read error is swallowed and simply ends the loop.
    /// </summary>
    private void ProcessRequest(IAsyncResult result)
    {
      Stream stream = (Stream)result.AsyncState;

      // Clears the parse state and counters so the first bytes of this stream are read as a
      // header.
      Var.stateReceive = ReceiveState.DataHeader;
      Var.idFrame = 0;
      Var.videoFrameId = 0;
      Var.audioFrameId = 0;
      Var.eventFrameId = 0;

      ResetReceiveState();

      if (stream == null)
        return;
      try
      {
        try
        {
          int read = stream.EndRead(result);
          if (read > 0)
            ProcessData(Var.buffer, read);

          while (stream.CanRead)
          {
            read = stream.Read(Var.buffer, 0, Var.buffer.Length);
            if (read == 0)
              break;
            else
              ProcessData(Var.buffer, read);
          }
        }
        catch (Exception) { }
        stream.Close();
        // Fields are released only if they still refer to this stream. A stream already replaced
        // by a newer GetStream does not tear down its successor.
        if (Var.stream == stream)
        {
          if (Var.responseHttp != null)
          {
            Var.responseHttp.Close();
            Var.responseHttp = null;
          }
          this.StopListen();
        }
      }
      catch (Exception) { }
    }

    /// <summary>
    /// Processes one received chunk, keeping partial headers and payloads in Var between calls so a
    /// block can span any number of chunks. It always returns true.
    /// </summary>
    private bool ProcessData(Byte[] buffer, int dataLen)
    {
      int offset = 0;
      do
      {
        if (dataLen == 0)
          break;

        switch (Var.stateReceive)
        {
          case ReceiveState.DataHeader:
            // A header split across chunks is kept in a 20-byte currentData. For example, 12 bytes
            // are stored here and the next chunk supplies the remaining 8 at the else branch
            // below.
            if (dataLen - offset < 20)
            {
              Var.currentData = new Byte[20];
              Var.receivedData = dataLen - offset;
              Array.Copy(buffer, offset, Var.currentData, 0, Var.receivedData);
              offset = dataLen;
            }
            else
            {
              DataHeader header = null;

              // currentData is non-null here only when a partial header was stored, because
              // ResetReceiveState nulls it after every completed block.
              if (Var.currentData == null)
              {
                header = DataHeader.Create(buffer, offset);
                offset += 20;
              }
              else
              {
                int lenNewHeader = 20 - Var.receivedData;
                Array.Copy(buffer, offset, Var.currentData, Var.receivedData, lenNewHeader);

                offset += lenNewHeader;
                header = DataHeader.Create(Var.currentData, 0);
                ResetReceiveState();
              }

              if (header != null)
              {
                Var.currentHeader = header;
                switch (Var.currentHeader.DataType)
                {
                  case DataType.SYSTEM:
                    Var.stateReceive = ReceiveState.SystemHeader;
                    break;

                  case DataType.MOTION:
                    // The motion header is followed by a payload, which the Data state consumes
                    // and then discards.
                    DataFrame df = CreateMotionFrame();
                    if (df != null)
                      DataBuffer.AddFrame(df);
                    ResetReceiveState();
                    Var.stateReceive = ReceiveState.Data;
                    break;

                  case DataType.MPEG4_I:
                  case DataType.MPEG4_P:
                  case DataType.MPEG4_B:
                  case DataType.JPEG:
                  case DataType.AUDIO:
                    Var.idFrame++;
                    ResetReceiveState();
                    Var.stateReceive = ReceiveState.Data;
                    break;

                  case DataType.ALARM:
                    ResetReceiveState();
                    Var.stateReceive = ReceiveState.Data;
                    break;

                  default:
                    ResetReceiveState();
                    Var.stateReceive = ReceiveState.Data;
                    break;
                }
              }
              else
              {
                // An unparseable header triggers a search for the next frame start in this chunk.
                // If none is found, offset passes dataLen and the rest of the chunk is skipped.
                int framePosition = DataHeader.FindFramePosition(buffer, offset);

                if (framePosition > -1)
                  offset = framePosition;
                else
                  offset += dataLen;
              }
            }
            break;

          case ReceiveState.SystemHeader:
            try
            {
              // For the second stream, the device's stream settings are checked again when a
              // system header arrives. Any error from that check is ignored.
              if (IsSecondStream)
                UpdateStreamState();
            }
            catch (System.Exception) { }

            // The 21-byte system header is parsed from this chunk only. If it cannot be parsed,
            // the rest of the chunk is dropped, and parsing starts again at a header.
            SystemHeader systemHeader = SystemHeader.Create(buffer, offset);
            if (systemHeader != null)
            {
              Device.SystemInfo = systemHeader;
              Var.systemHeader = systemHeader;
              offset += 21;
            }
            else
              offset += dataLen;
            ResetReceiveState();
            break;

          case ReceiveState.Data:
            if (Var.currentHeader != null)
            {
              if (Var.receivedData == 0)
              {
                // Payloads of 1 byte up to just under 0x200000 bytes are buffered. Others get no
                // buffer, so their bytes are counted and skipped without building a frame. A
                // length of 0 copies nothing and resets at once.
                if (Var.currentHeader.DataTypeLength > 0 && Var.currentHeader.DataTypeLength < 0x200000)
                  Var.currentData = new Byte[Var.currentHeader.DataTypeLength];
                else
                  Var.currentData = null;
              }

              int remainLen = dataLen - offset;
              // Copies no more than the payload still needs. If 3000 of 5000 bytes have arrived
              // and 4000 remain in the chunk, 2000 are taken and the other 2000 are parsed as the
              // next header.
              if (Var.currentHeader.DataTypeLength - Var.receivedData < remainLen)
                remainLen = Var.currentHeader.DataTypeLength - Var.receivedData;

              if (Var.currentData != null)
                Array.Copy(buffer, offset, Var.currentData, Var.receivedData, remainLen);
              offset += remainLen;
              Var.receivedData += remainLen;

              if (Var.receivedData >= Var.currentHeader.DataTypeLength)
              {
                DataFrame df = null;
                // A frame is built only for a buffered payload of exactly the declared length.
                if (Var.currentData != null && Var.currentHeader.DataTypeLength == Var.currentData.Length)
                  df = CreateDataFrame(Var.currentHeader, Var.currentData);
                if (df != null)
                {
                  DataBuffer.AddFrame(df);
                  Var.cntFramesRcv++;
                }
                ResetReceiveState();
              }
            }
            else
              ResetReceiveState();
            break;

          default:
            ResetReceiveState();
            break;
        }
      } while (offset < dataLen);
      return true;
    }

    private void ResetReceiveState()
    {
      Var.stateReceive = ReceiveState.DataHeader;
      Var.currentData = null;
      Var.receivedData = 0;
    }
    /// <summary>
    /// Looks for the device stream entry whose channel matches Path. If that stream's mode is off,
    /// the camera is marked disabled and DeviceDisabled is returned. OK is returned when no entry
    /// matches or the list is null.
    /// </summary>
    private Common.Enums.ReturnCode UpdateStreamState()
    {
      if (Device.DeviceInfo.Streams != null)
      {
        foreach (HuntDeviceInfo.StreamInfo si in Device.DeviceInfo.Streams)
        {
          if (si.multimedia != null &&
            si.multimedia.channel.ToString() == Path &&
            si.multimedia.ResolveInfo())
          {
            if (si.multimedia.streamMode == HStreamMode.off)
            {
              IsDisabled = true;
              Enabled = false;

              return ReturnCode.DeviceDisabled;
            }
            IsDisabled = false;
          }
        }
      }
      return ReturnCode.OK;
    }

    protected override ReturnCode OnEventDigitalInput(DataFrame df)
    {
      ReturnCode ret = base.OnEventDigitalInput(df);

      // Only camera number 0 forwards digital input frames to the device, so the device gets one
      // copy per event rather than one per camera.
      if (Number == 0)
        Device.ProcessEventFrame(this, new DataFlowEventArgs(df));
      return ret;
    }

    public override ReturnCode PlayLive()
    {
      try
      {
        // A disabled stream stops playback here. An exception from the check is ignored and
        // playback goes ahead.
        ReturnCode result = UpdateStreamState();
        if (result != ReturnCode.OK)
          return result;
      }
      catch (System.Exception) { }
      return base.PlayLive();
    }
    protected override ReturnCode DoPlayLive()
    {
      StopListen();
      ReturnCode result = base.DoPlayLive();
      if (result != ReturnCode.OK)
        return result;

      // Asks the worker thread, in OnWorkBegin, to open the stream, then waits up to 3 s for it to
      // signal PlayEvent. A timeout gives Error, and an unreadable stream after the signal gives
      // NotConnected.
      Var.bPlayRequest = true;

      lock (PlayEvent)
        PlayEvent.Reset();

      if (!PlayEvent.WaitOne(3 * 1000))
        return ReturnCode.Error;
      if (Var.stream != null && Var.stream.CanRead)
        return ReturnCode.OK;
      return ReturnCode.NotConnected;
    }
    /// <summary>
    /// A short TCP connection to the device reveals which local address reaches it. A free port is
    /// then looked up on that address, and GetStream is started only if one is found.
    /// </summary>
    protected ReturnCode PrepareStream()
    {
      ReturnCode result = ReturnCode.OK;
      Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

      IPEndPoint localEndPoint = null;
      try
      {
        socket.Connect(new IPEndPoint(Device.Address.GetIP(), Device.Address.Port));
        localEndPoint = (IPEndPoint)socket.LocalEndPoint;
        socket.Close();

        if (result == ReturnCode.OK)
        {
          int port = HuntDevice.GetFreePort(localEndPoint.Address, SocketType.Stream, ProtocolType.Tcp, 1*1000, 50000);

          localEndPoint.Port = port;
          if (port > 0)
          {
            this.StopListen();
            GetStream();
          }
          else result = ReturnCode.Error;
        }
      }
      catch (WebException e)
      {
        HttpWebResponse response = e.Response as HttpWebResponse;
        if (response != null)
        {
          if (response.StatusCode == HttpStatusCode.Unauthorized)
          {
            Device.ProcessEventFrame(this, new DataFlowEventArgs(DataFrame.CreateFrame_eAuthorizationFailed()));
          }
        }
        result = ReturnCode.NotConnected;
      }
      catch (System.Exception)
      {
        result = ReturnCode.NotConnected;
      }
      return result;
    }

    protected override ReturnCode DoStopLive()
    {
      this.StopListen();

      return base.DoStopLive();
    }
    protected override void Dispose(bool disposing)
    {
      StopListen();

      base.Dispose(disposing);
    }

    protected override void OnWorkBegin()
    {
      base.OnWorkBegin();
      // Consumes the play request that DoPlayLive set, then signals PlayEvent whatever
      // PrepareStream returned. DoPlayLive then checks the stream itself.
      if (Var.bPlayRequest)
      {
        Var.bPlayRequest = false;
        PrepareStream();
        PlayEvent.Set();
      }
    }
    protected override ReturnCode FillBuffer()
    {
      // Reports ForceSendOfStatistic once for each batch of frames received since the previous
      // call, then clears the count.
      if (Var.cntFramesRcv > 0)
      {
        Var.cntFramesRcv = 0;
        return ReturnCode.ForceSendOfStatistic;
      }
      return ReturnCode.OK;
    }

    protected override ReturnCode InitVar()
    {
      // An existing varCH is kept, and a new one is created only when it is missing, so the Var
      // cast works once InitVar has run.
      if (varCH == null)
        varCH = new VarSCameraHunt();

      return base.InitVar();
    }

    /// <summary>
    /// Every field is NonSerialized, so the stream, buffers and parse state never travel with a
    /// serialized camera and start from their defaults after deserialization.
    /// </summary>
    [Serializable]
    protected class VarSCameraHunt : HuntCamera.VarCameraHunt
    {
      [NonSerialized]
      public UInt32 videoFrameId = 0;
      [NonSerialized]
      public UInt32 audioFrameId = 0;
      [NonSerialized]
      public UInt32 eventFrameId = 0;
      [NonSerialized]
      public SystemHeader systemHeader = null;
      [NonSerialized]
      internal ReceiveState stateReceive = 0;
      [NonSerialized]
      public DataHeader currentHeader = null;
      [NonSerialized]
      public int receivedData = 0;
      [NonSerialized]
      public Byte[] currentData = null;
      [NonSerialized]
      public int idFrame = 0;
      [NonSerialized]
      public Byte[] buffer = null;
      [NonSerialized]
      public Stream stream = null;
      [NonSerialized]
      public int cntFramesRcv = 0;
      [NonSerialized]
      public HttpWebResponse responseHttp = null;
      [NonSerialized]
      public bool bPlayRequest = false;
      [NonSerialized]
      public ManualResetEvent playEvent = new ManualResetEvent(false);
      [NonSerialized]
      public DateTime timeLastMotion = DateTime.MinValue;
    }
  }
}

/*
 * Pulls video from an HTTP camera on a background thread and turns each received JPEG image into a
 * video frame in the channel's data buffer. DoPlayLive raises a play request and waits; the
 * OnWorkBegin override then starts ReceiveThread and signals back. ReceiveThread polls the device
 * URL every RefreshInterval milliseconds. It either parses a multipart MJPEG stream by its
 * boundary string or reads a single JPEG body, handing each image to ProcessData. StopReceive
 * clears the shared work flag and aborts the request to unblock the thread, and Dispose and
 * DoStopLive both rely on it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net;
using System.Text;
using System.IO;
using System.Drawing;

using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Vss.DataStream;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices.IP;
using System.Threading.Tasks;
using System.Runtime.InteropServices.ComTypes;

namespace Quasaren.Devices.WebDevice
{
  [Serializable]
  public class WebCamera : CameraChannel, IServerClass, Common.Interfaces.Devices.IMediaPath
  {
    #region constant
    private const int bufSize     = 0x80000; // 0.5 MB
    private const int readSize    = 0x400;   // 1 KB
    #endregion

    #region Var
    /// <summary>
    /// Shared between the control side and the receive thread: StartReceive sets it before starting
    /// the thread, and StopReceive clears it so both read loops exit.
    /// </summary>
    [System.NonSerialized] private bool work = false;

    /// <summary>
    /// Holds this camera's runtime state; NonSerialized fields come back null or zero after
    /// deserialization, which is why InitVar recreates playEvent, while refreshInterval and path
    /// are kept.
    /// </summary>
    [Serializable]
    public class VarWebCamera : IDisposable
    {
      [NonSerialized] public int cntFramesRcv;
      [NonSerialized] public bool bPlayRequest;
      [NonSerialized] public uint videoFrameId;
      [NonSerialized] public uint audioFrameId;
      [NonSerialized] public uint eventFrameId;
      [NonSerialized] public JfifHeader jpgHeader;

      /// <summary>
      /// Signalled by OnWorkBegin once receiving has started, and waited on by DoPlayLive.
      /// </summary>
      [NonSerialized] public ManualResetEvent playEvent = new ManualResetEvent(false);

      [NonSerialized] public Thread thrRecv;
      [NonSerialized] public HttpWebRequest request;
      [NonSerialized] public HttpWebResponse responseHttp;
      [NonSerialized] public Stream stream;
      [NonSerialized] public byte[] buffer = new byte[bufSize];

      public int refreshInterval = 2000;
      public String path;

      public void Dispose ()
      {
        if (playEvent != null)
        {
          playEvent.Close();
        }
      }
    }
    protected WebCamera.VarWebCamera varWebCam;


    #endregion


    public WebCamera() : base((Common.Interfaces.Devices.IDevice)null, 0)
    {
    }

    protected WebCamera.VarWebCamera Var
    {
      get { return varWebCam; }

    }
    public new WebDevice Device
    {
      get { return (WebDevice)base.Device; }
    }

    public int RefreshInterval
    {
      // Clamps the stored value into 500..60000 on every read, writing the result back, so 100
      // becomes 500 and 90000 becomes 60000.
      get 
      {
        if (Var.refreshInterval < 500)
        {
          Var.refreshInterval = 500;
        }
        if (Var.refreshInterval > 60000)
        {
          Var.refreshInterval = 60000;
        }

        return Var.refreshInterval; 
      }
      set { Var.refreshInterval = value; }
    }
   

    #region Functions
    protected override ReturnCode DoPlayLive ()
    {
      ReturnCode rc = base.DoPlayLive();

      if (rc != ReturnCode.IsOk) return rc;

      // OnWorkBegin picks this flag up, starts the receive thread and sets playEvent.
      Var.bPlayRequest = true;

      lock (Var.playEvent)
      {
        Var.playEvent.Reset();
      }
      // Gives the work cycle 3 seconds to handle the play request; on timeout the call fails with
      // Error.
      if (!Var.playEvent.WaitOne(3000))
      {
        return ReturnCode.Error;
      }

      // rc is IsOk by this point, so this path and the final return both report success.
      if (Var.stream != null && Var.stream.CanRead)
      {
        return ReturnCode.IsOk;
      }

      return rc;
    }
    protected override ReturnCode DoStopLive ()
    {
      ReturnCode rc = base.DoStopLive();
      // Runs on the thread pool so the caller is not blocked while StopReceive joins the receive
      // thread.
      Task.Run(() => {
        StopReceive();
      });
      

      return rc;
    }
    protected override void OnWorkBegin()
    {
      base.OnWorkBegin();
      
      if (Var.bPlayRequest)
      {
        Var.bPlayRequest = false;
        StartReceive();
        Var.playEvent.Set();
      }
    }
    protected void StopReceive()
    {
      work = false;

      if (Var.thrRecv != null)
      {
        // Aborting the request unblocks a GetResponse or Read that the thread may be waiting in,
        // so that Join can return.
        HttpWebRequest req = Var.request;
        if (req != null)
        {
          req.Abort();
        }
        Var.thrRecv.Join();
        Var.thrRecv = null;
      }

      // Releases whatever the thread left behind, or whatever remains when no thread was running.
      if (Var.request != null)
      {
        Var.request.Abort();
        Var.request = null;
      }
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
    protected void StartReceive ()
    {
      // Ensures only one receive thread exists at a time.
      StopReceive();

      Var.thrRecv = new Thread(new ThreadStart(ReceiveThread));
      Var.thrRecv.IsBackground = true;
      // Must be set before Start, or the thread's while loop would exit at once.
      work = true;
      Var.thrRecv.Start();
    }
    protected void ReceiveThread ()
    {
      DateTime lastTime = DateTime.MinValue;

      
      byte[] FindBytes1 = null;
      byte[] FindBytes2 = null;

      int FindBytesLen;
      int shift1 = 0;
      int shift2 = 0;
      int FindPos1 = 0;
      int FindPos = 0;

      int searchStart = 0;
      int dataEnd = 0;
      int searchLength = 0;
      // State 1 looks for the end of a part's headers; state 2 looks for the next boundary that
      // closes the image.
      int state = 1;
      int cntFrames=0;
      int infoCnt3 = 0;
      int allren;


      Var.buffer = new byte[bufSize];

      // Works on a clone so setting the camera path and the "http" type leaves the device's own
      // address unchanged.
      AddressIP addressIP = Device.Address.Clone();
      addressIP.Path = Path;
      addressIP.TypeUrl = "http";
      string addrHttp = addressIP.ToString();

      while (work)
      {
        try
        {
          // Polls: a new request is made only after RefreshInterval has passed; the 100 ms sleep
          // below paces the checks.
          if (lastTime.AddMilliseconds(RefreshInterval) < DateTime.Now)
          {
            lastTime = DateTime.Now;
            Var.request = (HttpWebRequest)WebRequest.Create(addrHttp);
            Var.request.Timeout = 3000;

            Var.request.Credentials = new NetworkCredential(Device.Login, Device.Password);
            
            Var.responseHttp = (HttpWebResponse)Var.request.GetResponse();
            if (Var.responseHttp.StatusCode == HttpStatusCode.Unauthorized)
            {
              Device.ProcessEventFrame(this, new DataFlowEventArgs(DataFrame.CreateFrame_eAuthorizationFailed()));
            }
            else if (Var.responseHttp.StatusCode != HttpStatusCode.OK)
            {
              // Any status other than OK or Unauthorized disables the camera and ends the thread.
              State = ECameraState.Disabled;
              break;
            }
            else
            {
              // Defaults to MJPEG; a plain image/jpeg type selects single-image mode, but a
              // multipart type in the same string takes precedence.
              bool mjpeg = true;
              String cnt = Var.responseHttp.ContentType;
              if (cnt.IndexOf("image/jpeg") != -1)
              {
                mjpeg = false;
              }
              if (cnt.IndexOf("multipart/x-mixed-replace") != -1)
              {
                mjpeg = true;
              }


              Var.stream = Var.responseHttp.GetResponseStream();
              
              if (mjpeg)
              {
                // The boundary marker is everything after "boundary=" in the content type.
                FindBytes1 = new ASCIIEncoding().GetBytes(cnt.Substring(cnt.IndexOf("boundary=", 0) + 9));
                FindBytesLen = FindBytes1.Length;
                while (work)
                {
                  // Drops all buffered data when fewer than readSize bytes would remain, e.g. with
                  // bufSize 524288 and readSize 1024, once dataEnd exceeds 523264, so the next
                  // Read always fits.
                  if (dataEnd > bufSize - readSize)
                  {
                    searchLength = dataEnd = searchStart = 0;
                  }
                  if ((allren = Var.stream.Read(Var.buffer, dataEnd, readSize)) == 0)
                    break;

                  dataEnd += allren;
                  searchLength += allren;

                  infoCnt3 += allren;

                  if (FindBytes2 == null)
                  {
                    // First pass only, while FindBytes2 is unset: locates a boundary to learn
                    // whether lines end in a bare line feed or in carriage return plus line feed.
                    if (BitStream.FindBytes(Var.buffer, searchStart, searchLength, FindBytes1, out searchStart))
                    {
                      searchLength = dataEnd - searchStart;
                      if (searchLength < 2 || searchLength <= FindBytesLen) 
                        continue;

                      // A line feed right after the boundary means bare line feeds, so the headers
                      // end at a blank line ("\n\n"). Otherwise the image start is found as a line
                      // feed followed by the JPEG start-of-image marker, and shift2 = 1 lands on
                      // that marker.
                      if (Var.buffer[searchStart + FindBytesLen] == 0x0A)
                      {
                        shift2 = 2;
                        FindBytes2 = new byte[] { 0x0A, 0x0A };
                        shift1 = 1;
                        byte[] FindBytes3 = new byte[] { 0x0A };
                      }
                      else
                      {
                        shift2 = 1;
                        FindBytes2 = new byte[] { 0x0A, 0xFF, 0xD8 };
                        shift1 = 2;
                        byte[] FindBytes3 = new byte[] { 0x0D, 0x0A };
                      }
                      // Skips the boundary and its line ending, e.g. a 10-byte boundary found at
                      // 100 with CRLF endings gives searchStart 112.
                      searchStart = searchStart + FindBytesLen + shift1;
                      searchLength = dataEnd - searchStart;
                    }
                    else
                    {
                      // Keeps the last FindBytesLen-1 bytes in range so a boundary split across
                      // two reads is still found.
                      searchLength = FindBytesLen - 1;
                      searchStart = Math.Max(0, dataEnd - searchLength);
                      searchLength = dataEnd - searchStart;

                      continue;
                    }

                  }
                  if (state == 1)
                  {

                    if (BitStream.FindBytes(Var.buffer, searchStart, searchLength, FindBytes2, out FindPos1))
                    {
                      // FindPos1 becomes the first byte of the JPEG data.
                      FindPos1 = FindPos1 + shift2;
                      searchStart = FindPos1;
                      searchLength = dataEnd - searchStart;
                      state = 2;
                    }
                    else
                    {
                      searchLength = shift2 - 1;
                      searchStart = Math.Max(0, dataEnd - searchLength);
                      searchLength = dataEnd - searchStart;
                      continue;
                    }
                  }
                  // Extracts every complete image already buffered; a failed search shrinks
                  // searchLength below FindBytesLen, which ends the loop until more data is read.
                  while (state == 2 && searchLength >= FindBytesLen)
                  {
                    if (BitStream.FindBytes(Var.buffer, searchStart, searchLength, FindBytes1, out FindPos))
                    {
                      searchStart = FindPos;
                      searchLength = dataEnd - searchStart;
                      cntFrames++;
                      // The image spans from FindPos1 up to the next boundary, e.g. FindPos1 200
                      // and FindPos 5000 give a 4800-byte frame.
                      ProcessData(Var.buffer, FindPos1, FindPos - FindPos1);

                      searchStart = FindPos + FindBytesLen;
                      searchLength = dataEnd - searchStart;

                      // Moves the unprocessed tail to the buffer start, so state 1 resumes at
                      // offset 0 just after the boundary.
                      Array.Copy(Var.buffer, searchStart, Var.buffer, 0, searchLength);

                      dataEnd = searchLength;
                      searchStart = 0;
                      searchLength = dataEnd;
                      state = 1;
                    }
                    else
                    {
                      searchLength = FindBytesLen - 1;
                      searchStart = Math.Max(0, dataEnd - searchLength);
                      searchLength = dataEnd - searchStart;
                    }

                  }



                }
              }
              else
              {
                try
                {
                  int readed = 0;
                  int pos = 0;
                  int len = 0;
                  // Reads until the response ends or the buffer is full, where Read is asked for
                  // zero bytes and returns 0; the whole body then becomes one frame.
                  while ((readed = Var.stream.Read(Var.buffer, pos, Var.buffer.Length-pos)) > 0)
                  {
                    pos += readed;
                    len += readed;
                  }
                  if (len > 0)
                  {
                    ProcessData(Var.buffer, 0, len);
                  }
                  readed = 0;
                  pos = 0;
                }
                catch (Exception ex)
                {

                }
              }
              
            }
          }
        }
        catch (WebException ex)
        {
          HttpWebResponse response = ex.Response as HttpWebResponse;
          // GetResponse throws on a 401 reply, so authorization failure is reported here and the
          // thread stops instead of retrying.
          if (response != null && response.StatusCode == HttpStatusCode.Unauthorized)
          {
            Device.ProcessEventFrame(this, new DataFlowEventArgs(DataFrame.CreateFrame_eAuthorizationFailed()));

            break;
          }
        }
        catch (Exception ex)
        {

        }
        finally
        {
          // Releases the per-poll request, stream and response so the next poll starts fresh.
          if (Var.request != null)
          {
            Var.request.Abort();
            Var.request = null;
          }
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
        Thread.Sleep(100);
      }
    }
    protected bool ReadMjpegStream (Stream stream, byte[] buffer )
    {
      return true;
    }



    protected override ReturnCode FillBuffer ()
    {
      // Reports DataPrepared once for all frames received since the previous call, then resets the
      // count.
      if (Var.cntFramesRcv > 0)
      {
        Var.cntFramesRcv = 0;
        return ReturnCode.DataPrepared;
      }
      return ReturnCode.IsOk;
    }
    private bool ProcessData (byte[] buffer, int offset, int dataLen)
    {
      if (dataLen > 0)
      {
        HeadFrameVideo headFrameVideo = new HeadFrameVideo();
        headFrameVideo.FrameType = FrameType.Video;

        // The JFIF header at the image start supplies the resolution; when it cannot be parsed the
        // image is dropped and false is returned.
        Var.jpgHeader = JfifHeader.CreateHeader(buffer, offset);
        if (Var.jpgHeader == null)
          return false;
        
        headFrameVideo.Resolution = new Size(Var.jpgHeader.Width, Var.jpgHeader.Height);
        headFrameVideo.TimeStamp  = DateTime.Now;
        headFrameVideo.Id = Var.videoFrameId++;
        
        // Copied out because the receive buffer is reused and compacted after this call.
        byte[] frameData = new byte[dataLen];
        Array.Copy(buffer, offset, frameData, 0, dataLen);
        
        DataFrame frame = new DataFrame(headFrameVideo, frameData);
        DataBuffer.AddFrame(frame);

        Var.cntFramesRcv++;
        
        return true;
      }
      return false;
    }
    protected override ReturnCode InitVar()
    {
      if (varWebCam == null)
      {
        varWebCam = new VarWebCamera();
      }
      // Recreated because a deserialized instance has no event.
      if(Var.playEvent == null)
      {
        Var.playEvent = new ManualResetEvent(false);
      }
      return base.InitVar();
    }
    protected override void Dispose (bool disposing)
    {
      // Stops the receive thread before the event it may signal is closed.
      StopReceive();
      if (Var != null)
      {
        Var.Dispose();
      }
      base.Dispose(disposing);
    }
    

    #endregion Functions

    #region IMediaPath
    public string Path
    {
      get 
      {
        // Falls back to the device address path when no camera path is set, and caches it.
        if (String.IsNullOrEmpty(Var.path) && !String.IsNullOrEmpty(Device.Address.Path))
        {
          Var.path = Device.Address.Path;
        }
        return Var.path; 
      
      }
      set { Var.path = value; }
    }

    public virtual string FullPath
    {
      get
      {
        IDeviceIP device = Device;

        if (device != null)
        {
          AddressIP addressIP = device.Address.Clone();
          addressIP.Path = Path;
          // The device address with this camera's path, without the URL type prefix; empty when
          // there is no device.
          return String.Format("{0}", addressIP.ToStringNoTypeUrl());
        }
        return "";
      }
    }
    [System.Xml.Serialization.XmlIgnore]
    public List<string> AvailablePaths
    {
      // Always null; XmlIgnore keeps it out of XML serialization.
      get { return null; }
    }
    #endregion

  }
}

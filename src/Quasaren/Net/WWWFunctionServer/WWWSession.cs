/*
 * Serves one accepted TCP connection on a background thread, which reads request lines until a
 * blank line and answers each GET request line. The request target is split at '?' into a path and
 * a query. /picture.html returns a JPEG from a camera the user may see, /streams.html returns an
 * XML list of the user's enabled streams, and any other path returns a file from the www folder
 * under the application directory. Both data endpoints first check the login and the normalized
 * password with the user manager. CloseSession clears the work flag, closes the socket and waits
 * for the thread to end.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Net.NetworkInformation;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using System.IO;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Vss.Logs;
using Quasaren.Common.Base.Accounts;
using static Quasaren.Common.Root;
using Quasaren.Common.Enums;
using Quasaren.Common.Base.Net;
using Quasaren.Common.Net;
using Quasaren.Common.Static;

namespace Quasaren.Net.WWWFunctionServer
{
  public class WWWSession:IServerSession
  {
    public const string RootWWW = "www";

    private TcpClient client;

    private Thread thr;

    /// <summary>
    /// Set true before the thread starts, and cleared by CloseSession and when Work exits. The read
    /// loop checks it before each line.
    /// </summary>
    private bool work;

    /// <summary>
    /// Set here and again in the constructor and never updated afterwards, so LastRecivingFrame and
    /// ConnectionStamp both report the connect time.
    /// </summary>
    private DateTime connectionStamp=DateTime.Now;

    public WWWSession(TcpClient _client)
    {
      
      client = _client;
      connectionStamp = DateTime.Now;

      ThreadStart ts = new ThreadStart(this.Work);
      thr = new System.Threading.Thread(ts);
      thr.IsBackground = true;
      thr.Name = "WWWFunctionServer - session";

      // Must be true before thr.Start(), or Work would leave its loop at the first check.
      work = true;

      thr.Start();
    }

    /// <summary>
    /// Splits on '&amp;' and then '='. Pairs without exactly one '=' are dropped, so
    /// "a=1&amp;b&amp;c=2=3" gives only {a:1}. Values are not URL-decoded. A repeated key makes Add
    /// throw, and Work's catch then ends the session.
    /// </summary>
    private Dictionary<string, string> BuildParams(string param)
    {
      Dictionary<string, string> result = new Dictionary<string, string>();

      string[] par = param.Split('&');
      foreach (string pair in par)
      {
        string[] pp = pair.Split('=');
        if (pp.Length == 2)
        {
          result.Add(pp[0],pp[1]);
        }
      }
      return result;
    }

    /// <summary>
    /// Removes dashes, groups the remaining characters in twos joined by '-', and uppercases the
    /// result. "abcdef" becomes "AB-CD-EF" and "a-bcd-e" becomes "AB-CD-E". The trailing dash is
    /// removed when the length is even, and an empty input gives "".
    /// </summary>
    public static string PasswordNormalize(string password)
    {
      String result = "";

      password = password.Replace("-", "");
      int counter = 0;
      for (int i = 0; i < password.Length; i++)
      {
        result += password[i];
        counter++;
        if (counter == 2)
        {
          result += "-";
          counter = 0;
        }
      }
      if (result.Length > 0 && result[result.Length - 1] == '-')
        result = result.Remove(result.Length - 1);

      result = result.ToUpper();
      return result;
    }

    /// <summary>
    /// Walks every channel of every device and stops at the first ICamera that the user's group may
    /// see, that is an IPictureSource, and whose Path equals stream (a null Path counts as ""). If
    /// no camera matches, or the image bytes are null, nothing is written.
    /// </summary>
    private void SendPictureLoginOK(string stream, string login, string md5Pass, ImageSize img,StreamWriter sw)
    {
      Group gr = BaseQuasarenRoot.UserManager.GetGroup(new Login(login, md5Pass, false));

      foreach (IDevice device in BaseQuasarenRoot.Devices.Devices)
      {
        List<ICameraStream> stremy = device.Channels;

        foreach (ICameraStream cs in device.Channels)
        {
          ICamera cam = null;

          if (cs is ICamera)
          {
            cam = (ICamera)cs;
          }
          

          if ((cam!=null)&&(gr.IsAuthorizedCamera(cam)))
          {
            if (cam is IPictureSource)
            {
              IRtpMediaSource mediaSource = (IRtpMediaSource)cam;
              string path = "";
              if (mediaSource.Path != null)
                path = mediaSource.Path;
              else
                path = "";

              if (path == stream)
              {
                byte[] bytes = ((IPictureSource)cam).GetImageBytes(img);

                if (bytes != null)
                {
                  sw.WriteLine("HTTP/1.1 200 OK");
                  sw.WriteLine("Date: Fri, 31 Dec 1999 23:59:59 GMT");
                  sw.WriteLine("Content-Type: Image/JPEG");
                  sw.WriteLine("Content-Length: "+ bytes.Length.ToString());
                  sw.WriteLine();
                  // The header text is flushed before the raw bytes go straight to the base
                  // stream, so the headers reach the client first.
                  sw.Flush();
                  sw.BaseStream.Write(bytes, 0, bytes.Length);
                  sw.Flush();
                }
                return;
              }
            }
          }
        }
      }
    }

    private void SendPicture(string param,StreamWriter sw)
    {
      Dictionary<string, string> par = BuildParams(param);

      string stream = "";
      string login = "";
      string pass = "";
      string imgSize="";

      // A missing key throws from the indexer and is caught, which leaves the default "".
      try
      {
        stream=par["stream"];
      }
      catch { }

      try
      {
        login = par["login"];
      }
      catch { }

      try
      {
        pass =par["password"];
        pass = PasswordNormalize(pass);
      }
      catch { }
      try
      {
        imgSize = par["ImgSize"];
      }
      catch
      { }

      // A missing or unrecognised ImgSize keeps AutoWH, and matching is case-sensitive.
      Quasaren.Common.Enums.ImageSize imgType = Quasaren.Common.Enums.ImageSize.AutoWH;
      if (imgSize != null)
      {
        switch (imgSize)
        {
          case "D1":
            imgType = Quasaren.Common.Enums.ImageSize.D1;
            break;
          case "VGA":
            imgType = Quasaren.Common.Enums.ImageSize.VGA;
            break;
          case "QVGA":
            imgType = Quasaren.Common.Enums.ImageSize.QVGA;
            break;
          case "CIF4":
            imgType = Quasaren.Common.Enums.ImageSize.CIF4;
            break;
          case "CIF2":
            imgType = Quasaren.Common.Enums.ImageSize.CIF2;
            break;
          case "CIF":
            imgType = Quasaren.Common.Enums.ImageSize.CIF;
            break;
          case "QCIF":
            imgType = Quasaren.Common.Enums.ImageSize.QCIF;
            break;

        }
      }

      // When UserManager is null, no response is written at all.
      if ((login != null) && (pass != null) && (stream != null)&&(BaseQuasarenRoot.UserManager!=null))
      {
        // The normalized password goes to CheckUserLoginMD5 and then on to GetGroup.
        if (BaseQuasarenRoot.UserManager.CheckUserLoginMD5(login, pass))
        {
          SendPictureLoginOK(stream, login,pass, imgType,sw);
        }
        else
        {
          string answer = "Login Error";

          sw.WriteLine("HTTP/1.1 404 OK");
          sw.WriteLine("Date: Fri, 31 Dec 1999 23:59:59 GMT");
          sw.WriteLine("Content-Type: text/html");
          sw.WriteLine("Content-Length: "+ answer.Length.ToString());
          sw.WriteLine();
          sw.WriteLine(answer);
          sw.Flush();
        }
      }
    }

    private void SendXMLLoginOK(string login, string md5Pass, StreamWriter sw)
    {
      ServerDeviceList sdl = new ServerDeviceList();
      sdl.UserName = login;
      sdl.QuasarenVersion = Quasaren.Common.Static.Version.VersionNr;
      sdl.QuasarenSubVersion = Quasaren.Common.Static.Version.SubVersionNr;
      

      Group gr = BaseQuasarenRoot.UserManager.GetGroup(new Login(login,md5Pass, false));

      // Only cameras listed in the group's saved device IDs are considered. Each ID is resolved
      // through GetCameraById, and it is listed only if it is an enabled IRtpMediaSource.
      foreach (Common.Base.Devices.DeviceSaver ds in gr.DevicesSaver.Devices)
      {
        List<int> elements = ds.ElementIDList;

        foreach (int cameraId in elements)
        {
          IRtpMediaSource rtp = null;
          object obj = BaseQuasarenRoot.Devices.GetCameraById(cameraId);

          if (obj!=null)
          {
            if (obj is IRtpMediaSource)
              rtp = (IRtpMediaSource)obj;
          }
          if (rtp != null)
          {
            if (rtp.Enable)
            {
              ServerStreamInfo ssi = new ServerStreamInfo();
              ssi.Path = rtp.Path;
              ssi.Description = rtp.RtspDescription;
              ssi.VideoEnable = rtp.RTSPVideoStreamEnable;
              ssi.AudioEnable = rtp.RTSPAudioStreamEnable;
              ssi.OtherEnable = rtp.RTSPOtherStreamEnable;

              sdl.StreamsInfo.Add(ssi);
            }
          }
        }
      }

      // Serializing into memory first gives the byte count needed for Content-Length before the
      // body is sent.
      MemoryStream ms = new MemoryStream();
      System.Xml.Serialization.XmlSerializer xml =
        new System.Xml.Serialization.XmlSerializer(typeof(ServerDeviceList));
      xml.Serialize(ms, sdl);
      ms.Flush();

      byte[] bin = new byte[ms.Length];
      ms.Seek(0, SeekOrigin.Begin);
      ms.Read(bin, 0, bin.Length);

      
      
      sw.WriteLine("HTTP/1.1 200 OK");
      sw.WriteLine("Date: Fri, 31 Dec 1999 23:59:59 GMT");
      sw.WriteLine("Content-Type: application/xml");
      sw.WriteLine("Content-Length: " + bin.Length.ToString());
      sw.WriteLine();
      sw.Flush();
      sw.BaseStream.Write(bin,0 ,bin.Length );
      sw.Flush();


        
    }

    private void SendXML(string param, StreamWriter sw)
    {
      Dictionary<string, string> par = BuildParams(param);

      string login = "";
      string pass = "";
      
      
      try
      {
        login = par["login"];
      }
      catch { }

      try
      {
        pass = par["password"];
        pass = PasswordNormalize(pass);
      }
      catch { }
      

      if ((login != null) && (pass != null) && (BaseQuasarenRoot.UserManager != null))
      {
        if (BaseQuasarenRoot.UserManager.CheckUserLoginMD5(login, pass))
        {
          SendXMLLoginOK(login, pass, sw);
        }
        else
        {
          string answer = "Login Error";

          sw.WriteLine("HTTP/1.1 404 OK");
          sw.WriteLine("Date: Fri, 31 Dec 1999 23:59:59 GMT");
          sw.WriteLine("Content-Type: text/html");
          sw.WriteLine("Content-Length: " + answer.Length.ToString());
          sw.WriteLine();
          sw.WriteLine(answer);
          sw.Flush();
        }
      }
    }

    /// <summary>
    /// An empty path becomes "/index.html", and a path ending in '/' gets "index.html" appended, so
    /// "/docs/" maps to AppDirectory\www\docs\index.html. Forward slashes become backslashes. The
    /// file is sent only if it exists and its full path starts with the www root plus '\'.
    /// Otherwise the client gets "File not exist" with status 200. Content-Type is always
    /// text/html.
    /// </summary>
    private void SendHTML(string subUrl, string param,StreamWriter sw)
    {            
      if (subUrl.Length > 0)
      {
        if (subUrl[subUrl.Length - 1] == '/')
        {
          subUrl = subUrl + "index.html";
        }
      }
      else
      {
        subUrl = "/index.html";
      }

      string path = Paths.AppDirectory + "\\"+RootWWW + subUrl;
      path = path.Replace('/', '\\');
      string rootPath = Path.GetFullPath(Paths.AppDirectory + "\\" + RootWWW) + "\\";

      if (File.Exists(path) && Path.GetFullPath(path).StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
      {
        byte[] bin = File.ReadAllBytes(path);
        
        sw.WriteLine("HTTP/1.1 200 OK");
        sw.WriteLine("Date: Fri, 31 Dec 1999 23:59:59 GMT");  
        sw.WriteLine("Content-Type: text/html");
        sw.WriteLine("Content-Length: " + bin.Length.ToString());
        sw.WriteLine();
        sw.Flush();
        sw.BaseStream.Write(bin, 0, bin.Length);
        sw.Flush();
      }
      else
      {
        string answer = "File not exist";

        sw.WriteLine("HTTP/1.1 200 OK");
        sw.WriteLine("Date: Fri, 31 Dec 1999 23:59:59 GMT");
        sw.WriteLine("Content-Type: text/html");
        sw.WriteLine("Content-Length: " + answer.Length.ToString());
        sw.WriteLine();
        sw.WriteLine(answer);
        sw.Flush();
      }
    }

    /// <summary>
    /// Text after the first '?' becomes the query, and any further '?' segments are dropped.
    /// "/picture.html?stream=a&amp;login=b" gives the path "/picture.html" and the query
    /// "stream=a&amp;login=b". Path matching is exact and case-sensitive.
    /// </summary>
    private void ParseAsk(string par, StreamWriter sw)
    {
      string[] url = par.Split('?');
      if (url.Length == 0)
        return;

      string subURL = url[0];
      string subPar = "";

      if (url.Length > 1)
      {
        subPar = url[1];
      }
      switch (subURL)
      {
        case "/picture.html":
          SendPicture(subPar, sw);
          break;
        case "/streams.html":
          SendXML(subPar, sw);
          break;
        default:
          SendHTML(subURL, subPar, sw);
          break;
      }
    }

    /// <summary>
    /// For "GET /streams.html?login=x HTTP/1.1" the target is requestParts[1]. Work passes on any
    /// line that contains "GET", including header lines. Requiring the first token to be exactly
    /// "GET" limits responses to request lines.
    /// </summary>
    private void ParseGetString(string par,StreamWriter sw)
    {
      string[] requestParts=par.Split(' ');

      if (requestParts.Length <= 1)
        return;

      if (requestParts[0] == "GET")
      {
        ParseAsk(requestParts[1], sw);
      }
      Console.WriteLine(requestParts);
    }

    /// <summary>
    /// The loop ends when CloseSession clears work, when the stream ends (ReadLine returns null),
    /// or on the blank line that ends the headers. Every matching GET line before that gets its own
    /// response. Any exception is swallowed, and finally always clears work.
    /// </summary>
    private void Work()
    {
      try
      {
        if (client == null)
          return;

        NetworkStream ns = client.GetStream();
        StreamReader sr = new StreamReader(ns);

        StreamWriter sw = new StreamWriter(ns);

        string line = "";
        do
        {
          if (!work)
            break;
          line = sr.ReadLine();

          if (line == null)
            break;

          if (line.Contains("GET"))
          {
            ParseGetString(line, sw);
          }


        } while (line != "");

        Console.WriteLine(line);

        sr.Close();
        sr.Dispose();

        sw.Close();
        sw.Dispose();

        ns.Flush();
        ns.Close();
        client.Close();
      }
      catch
      {
        
      }
      finally
      {
        work = false;
      }
    }

    public System.DateTime LastRecivingFrame
    {
      get { return this.connectionStamp; }
    }

    /// <summary>
    /// Depends only on the socket: it is dead when the client is null or no longer Connected.
    /// </summary>
    public bool IsDead
    {
      get 
      {
        if (client == null)
          return true;

        if (!client.Connected)
          return true;

        return false;
      }
    }

    public DateTime ConnectionStamp
    {
      get { return connectionStamp; }
    }

    /// <summary>
    /// Closing the client first makes a ReadLine blocked in Work fail, so the thread can finish.
    /// After 2000 ms the thread is interrupted and joined without a time limit. Setting thr to null
    /// makes a second call skip the join.
    /// </summary>
    public void CloseSession()
    {
      work = false;
      client?.Close();

      if (thr?.Join(2000) == false)
      {
        thr.Interrupt();
        thr.Join();
      }
      thr = null;

      client?.Close();
    }

    public TcpClient TcpClient
    {
      get { return client; }
    }


    /// <summary>
    /// Both traffic counters always return 0.
    /// </summary>
    public long SendTotal
    {
      get { return 0; }
    }

    public long ReciveTotal
    {
      get { return 0; }
    }

    /// <summary>
    /// These interface members always throw NotImplementedException, so callers must not invoke
    /// them on this session type.
    /// </summary>
    public void Stop()
    {
      throw new NotImplementedException();
    }

    public bool Start()
    {
      throw new NotImplementedException();
    }

    
    public void SendEvent(CurrentLog log)
    {
      throw new NotImplementedException();
    }

    public void SendPosUpdate()
    {
      throw new NotImplementedException();
    }

    public void SendPosTextUpdate(object o)
    {
      throw new NotImplementedException();
    }

    public void SendAnalyticsUpdate(object o)
    {
      throw new NotImplementedException();
    }

    public void SendThermalUpdate(object o)
    {
      throw new NotImplementedException();
    }

    public void SendIOStateChange(Quasaren.Common.Base.DIO.DIO io)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Always null, because no user is attached to this session.
    /// </summary>
    public User User
    {
      get { return null; }
    }

    /// <summary>
    /// Nothing in this class assigns this getter-only property, so it stays null.
    /// </summary>
    public string ClientType
    {
      get;
    }
    public void SendActionCountersListUpdate(object o)
    {
      throw new NotImplementedException();
    }

    public void SendActionCountersValueUpdate(object o)
    {
      throw new NotImplementedException();
    }
  }
}

/*
 * Performs a blocking HTTP GET on top of the asynchronous HttpWebRequest API and returns the
 * response body decoded as code page 1252. SendRequest starts the request with a RequestState and
 * then blocks on that state's event. AsyncResponseCallback appends the body to the shared
 * StringBuilder and sets the event, which releases the caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;

namespace Quasaren.Devices.Hunt.HuntIP
{
  internal class HttpWebAsync
  {
    public static string SendRequest(string url, NetworkCredential user, int timeout)
    {
      try
      {
        RequestState state = new RequestState();
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
        req.Timeout = timeout;
        if (user != null)
          req.Credentials = user;

        state.request = req;
        req.BeginGetResponse(new AsyncCallback(AsyncResponseCallback), state);
        // The wait is fixed at 3000 ms and does not depend on the timeout argument. If it elapses,
        // the request is aborted and null is returned.
        if (!state.allDone.WaitOne(3000))
        {
          state.request.Abort();
          return null;
        }
        // A failed response still sets the event, so in that case the caller gets an empty string
        // rather than null.
        return state.requestData.ToString();
      }
      catch (Exception)
      {
        return null;
      }
    }

    // Callback for receipt of page
    private static void AsyncResponseCallback(IAsyncResult asynchronousResult)
    {
      RequestState requestState = (RequestState)asynchronousResult.AsyncState;
      HttpWebRequest req = requestState.request;
      try
      {
        requestState.response = (HttpWebResponse)req.EndGetResponse(asynchronousResult);

        Encoding enc = Encoding.GetEncoding(1252);
        using (Stream streamResponse = requestState.response.GetResponseStream())
        using (StreamReader streamReader = new StreamReader(streamResponse, enc))
        {
          requestState.requestData.Append(streamReader.ReadToEnd());
          streamReader.Close();
          streamResponse.Close();
        }
      }
      catch (WebException)
      {
      }
      catch (IOException)
      {
      }
      // This sits outside the try so that the waiting caller is released both on success and after
      // a caught WebException or IOException.
      requestState.allDone.Set();
    }

    public class RequestState
    {
      const int BUFFER_SIZE = 1024;
      public ManualResetEvent allDone;
      public StringBuilder requestData;
      public HttpWebRequest request;
      public HttpWebResponse response;
      public Stream streamResponse;

      public RequestState()
      {
        requestData = new StringBuilder("");
        request = null;
        streamResponse = null;
        allDone = new ManualResetEvent(false);
      }
    }
  }
}

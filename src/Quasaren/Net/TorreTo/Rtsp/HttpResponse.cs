/*
 * Builds an HTTP response on top of the RTSP response type: it switches the response line to the
 * HTTP version and adds date, no-cache and tunnelled content-type headers at construction.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp;

/// <summary>
/// HTTP response
/// </summary>
public class HttpResponse : RtspResponse
{
	private string cookie;

	public HttpResponse()
	{
            this.ResponseLine.Version = Constants.HTTPVerion;
            AddDefaultHeaders();
        }

        private void AddDefaultHeaders()
        {
            // The date uses local time at construction, so it is fixed when the object is created,
            // not when it is sent.
            AddBaseHeader( new HFDate( DateTime.Now ) );
            AddBaseHeader( new BaseHeader( HeaderFieldTypes.CacheControl, "no-store" ) );
            AddBaseHeader( new BaseHeader( "Pragma", "no-cache" ) );
            AddBaseHeader( new BaseHeader( HeaderFieldTypes.ContentType, "application/x-rtsp-tunnelled" ) );
        }

        public string Cookie
        {
            get { return cookie; }
            set { cookie = value; }
        }
}

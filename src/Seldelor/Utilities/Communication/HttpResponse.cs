/*
 * String response that also carries the raw HttpResponseMessage when one was received.
 */
using System.Net.Http;

namespace Seldelor.Utilities.Communication
{
	public class HttpResponse : StringResponse
	{
		public HttpResponseMessage Response { get; internal set; }
	}
}

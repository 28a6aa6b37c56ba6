/*
 * Connection settings: a base Uri, an optional network credential and a digest flag, all freely
 * settable.
 */
using System;
using System.Net;

namespace Seldelor.Utilities.Communication
{
	public class HttpUrl : IHttpConnection
	{
		public Uri Uri { get; set; }
		public NetworkCredential Credential { get; set; }
		public bool UseDigestAuthentication { get; set; }
	}
}

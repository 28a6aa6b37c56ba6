using System;
using System.Net;

namespace Seldelor.Utilities.Communication
{
	/// <summary>
	/// An HTTP device as HttpCommunication talks to it: base address, credentials and whether it
	/// answers with a digest challenge.
	/// </summary>
	public interface IHttpConnection
	{
		Uri Uri { get; }
		NetworkCredential Credential { get; }
		bool UseDigestAuthentication { get; }
	}
}

using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace SearcherDevices.Net
{
    /// <summary>
    /// A GET that answers the device's HTTP Digest challenge with the given login, for the devices
    /// that refuse Basic authorization.
    /// </summary>
    public class DigestAuthorization
    {
        private readonly NetworkCredential credential;

        public DigestAuthorization(string login, string password)
        {
            credential = new NetworkCredential(login, password);
        }

        /// <summary>
        /// The body of the answer, or null when the device does not answer 200 OK.
        /// </summary>
        public async Task<string> GrabResponse(string url)
        {
            using (var handler = new HttpClientHandler { Credentials = credential, PreAuthenticate = false })
            using (var client = new HttpClient(handler))
            using (HttpResponseMessage response = await client.GetAsync(url))
            {
                if (response.StatusCode != HttpStatusCode.OK)
                    return null;
                return await response.Content.ReadAsStringAsync();
            }
        }
    }
}

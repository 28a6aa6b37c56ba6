/*
 * Sends GET and POST requests to a device by appending a function or path to the device's base
 * Uri, creating and disposing a new HttpClient for each call. When a credential is present and
 * enabled, CreateHttpClient applies either handler credentials for digest or a preset Basic
 * header. The synchronous methods run the async ones on the thread pool and block on Result. Each
 * method handles failures differently: GetAsync turns them into ErrorMessage, PostJsonAsync logs
 * them and returns an empty response, and POSTAsync lets exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Seldelor.Utilities.Communication
{
	public class HttpCommunication
	{
		IHttpConnection _device;
		bool _addAuthorizationHeader;
		private bool _digestAuthorization;
		private bool _useCookie;

		public HttpCommunication(IHttpConnection device, bool addAuthotizationHeader = true, bool digestAuthorization = false, bool useCookie = true)
		{
			_device = device;
			_addAuthorizationHeader = addAuthotizationHeader;
			_digestAuthorization = digestAuthorization;
			_useCookie = useCookie;
		}       

		public bool UseCookie
		{
			get { return _useCookie; }
			set { _useCookie = value; }
		}

		public HttpResponse Get(string function)
		{
			var task = Task.Run(async () => await GetAsync(function));
			var result = task.Result;

			return result;
		}

		public HttpResponse POST(string function, string xml)
		{
			var task = Task.Run(async () => await POSTAsync(function, xml));
			// Blocking on Result wraps any exception from the async call in an AggregateException.
			var result = task.Result;

			return result;
		}

		public async Task<HttpResponse> POSTAsync( string function, string xml )
		{
            using( var httpClient = CreateHttpClient() )
            {
				var stringContent = new StringContent( xml, Encoding.UTF8, "application/xml" );

				// Plain string concatenation, so function must carry any slash it needs; the body
				// is read before the client is disposed.
				var commandUri = new Uri( _device.Uri.ToString() + function );

				var respone = await httpClient.PostAsync( commandUri, stringContent );

	            return new HttpResponse()
	            {
		            DataAsString = respone?.Content != null ? await respone.Content.ReadAsStringAsync() : null,
		            Response = respone
	            };
            }
		}

		public async Task<HttpResponse> GetAsync(string function)
		{
			var dataResponse = new HttpResponse();

			using (var httpClient = CreateHttpClient())
			{
				var commandUri = new Uri(_device.Uri.ToString() + function);
				// Placeholder with the default 200 status: if the request throws,
				// IsSuccessStatusCode stays true below and the ConnectionError message survives.
				var httpResponse = new System.Net.Http.HttpResponseMessage();
				httpClient.Timeout = new TimeSpan(0, 0, 0, 5);

				try
				{
					httpResponse = await httpClient.GetAsync( commandUri );

					dataResponse.Response = httpResponse;
					dataResponse.DataAsString = await httpResponse.Content.ReadAsStringAsync(); 
				}
				catch (System.Exception)
				{
					dataResponse.ErrorMessage = "ConnectionError";
				}

				// A non-success reply replaces ErrorMessage with the status name, such as
				// NotFound, while DataAsString keeps the body.
				if (!httpResponse.IsSuccessStatusCode)
					dataResponse.ErrorMessage = httpResponse.StatusCode.ToString();
			}

			return dataResponse;
		}

		public async Task<HttpResponse> PostJsonAsync( string url, string jsonObject, IEnumerable<KeyValuePair<string, string>> httpHeaders = null )
		{
			var dataResponse = new HttpResponse();

			try
			{
				using( var httpClient = CreateHttpClient() )
				{
                    // Headers go only on this call's client; an invalid header throws and ends up
                    // in the catch below.
                    httpHeaders?.ToList().ForEach( h => 
		                httpClient.DefaultRequestHeaders.Add( h.Key, h.Value ) );

					var content = new StringContent(jsonObject, Encoding.UTF8, "application/json");

					var commandUri = new Uri($"{_device.Uri}{url}");
					var response = await httpClient.PostAsync( commandUri, content );

					if (response != null)
					{
						dataResponse.Response = response;
						dataResponse.DataAsString = await response.Content.ReadAsStringAsync();
					}
				}
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex);
			}

			return dataResponse;
		}   
        
        public HttpResponse PostJson( string url, string jsonObject, IEnumerable<KeyValuePair<string, string>> httpHeaders = null )
        {
            return Task.Run( async () => await PostJsonAsync( url, jsonObject, httpHeaders ) ).Result;
        }     

		HttpClient CreateHttpClient()
		{
            var httpClientHandler = new HttpClientHandler();
            httpClientHandler.UseCookies = UseCookie;

			if (_addAuthorizationHeader && _device.Credential != null)
			{
				if (_digestAuthorization)
				{
					// Digest relies on the handler answering the server's challenge with these
					// credentials.
					httpClientHandler.Credentials = new NetworkCredential(_device.Credential.UserName, _device.Credential.Password);
					return new HttpClient(httpClientHandler);
				}

				// Basic scheme: the ASCII bytes of user:password, Base64-encoded and sent with
				// every request from this client.
				var authValue = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes(_device.Credential.UserName + ":" + _device.Credential.Password)));

				var httpClient = new HttpClient( httpClientHandler );
				httpClient.DefaultRequestHeaders.Authorization = authValue;

				return httpClient;
			}

			return new HttpClient( httpClientHandler );
        }
	}
}

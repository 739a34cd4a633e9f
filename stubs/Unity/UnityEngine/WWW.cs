// Stand-in for Unity's legacy UnityEngine.WWW and WWWForm, doing real HTTP through System.Net.Http.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient(new SocketsHttpHandler { UseCookies = false });
		volatile bool done;
		string body = "", failure;

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			Task.Run(() => Post(postData, headers));
		}

		public string url { get; }

		public bool isDone => done;

		public string error => failure;

		public string text => done ? body : "";

		async Task Post(byte[] postData, Dictionary<string, string> headers)
		{
			try
			{
				// Every request is a POST, so null postData ends in an error here, while Unity's
				// WWW sends a GET without post data.
				var request = new HttpRequestMessage(HttpMethod.Post, url) { Content = new ByteArrayContent(postData) };
				request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
				foreach (var h in headers)
					if (h.Value != null)
						request.Headers.TryAddWithoutValidation(h.Key, h.Value);
				using var response = await client.SendAsync(request);
				body = Encoding.UTF8.GetString(await response.Content.ReadAsByteArrayAsync());
				if (!response.IsSuccessStatusCode)
					failure = (int)response.StatusCode + " " + (new HttpResponseMessage(response.StatusCode).ReasonPhrase ?? response.ReasonPhrase);
			}
			catch (Exception e)
			{
				failure = e.Message;
			}
			done = true;
		}
	}

	public class WWWForm
	{
		readonly List<string> fields = new List<string>();

		public void AddField(string fieldName, string value) => fields.Add(WebUtility.UrlEncode(fieldName) + "=" + WebUtility.UrlEncode(value));

		public byte[] data => Encoding.UTF8.GetBytes(string.Join("&", fields));
	}
}

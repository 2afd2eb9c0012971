// Stand-in for UnityEngine.WWW: a real HTTP GET. When Engine.ServerAddress is set (the host's setting), the request
// goes there instead of the scheme and host written in the URL, so no run calls the address in the code.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> request;
		public readonly string url;

		public WWW(string url)
		{
			this.url = Redirect(url);
			request = client.GetStringAsync(this.url);
		}

		static string Redirect(string url)
		{
			if (string.IsNullOrEmpty(Engine.ServerAddress)) return url;
			Uri u = new Uri(url);
			return Engine.ServerAddress.TrimEnd('/') + u.PathAndQuery;
		}

		public bool isDone { get { return request.IsCompleted; } }
		public string text { get { return request.IsCompletedSuccessfully ? request.Result : ""; } }
		public string error { get { return request.IsFaulted ? request.Exception.InnerException.Message : request.IsCompleted ? null : ""; } }
		public void Dispose() { }
	}
}

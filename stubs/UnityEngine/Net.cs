// Stands in for the Unity engine: WWW and WWWForm, real HTTP requests (WWW_HOST host:port replaces each URL's host).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string name, string value) => fields.Add(new KeyValuePair<string, string>(name, value));
		public void AddField(string name, int value) => AddField(name, value.ToString());
		public byte[] data => new FormUrlEncodedContent(fields).ReadAsByteArrayAsync().Result;
		internal HttpContent Content() => new FormUrlEncodedContent(fields);
	}

	public class WWW : IDisposable
	{
		static HttpClient client = new HttpClient();
		Task task;
		string body = "", fault;
		public string url { get; }
		public WWW(string url) : this(url, (WWWForm)null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			var host = Environment.GetEnvironmentVariable("WWW_HOST");
			var uri = new UriBuilder(url);
			if (!string.IsNullOrEmpty(host)) { var hp = host.Split(':'); uri.Host = hp[0]; uri.Port = hp.Length > 1 ? int.Parse(hp[1]) : 80; uri.Scheme = "http"; }
			task = Task.Run(async () =>
			{
				try
				{
					var r = form == null ? await client.GetAsync(uri.Uri) : await client.PostAsync(uri.Uri, form.Content());
					body = await r.Content.ReadAsStringAsync();
					if (!r.IsSuccessStatusCode) fault = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
				catch (Exception e) { fault = e.Message; }
			});
		}
		public bool isDone => task.IsCompleted;
		public string text => isDone ? body : "";
		public string error => isDone ? fault : null;
		/// <summary>
		/// Re-encodes text as UTF-8 instead of giving the downloaded bytes as Unity does, so binary
		/// bodies do not come through intact.
		/// </summary>
		public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(text);
		internal bool Wait() { task.Wait(TimeSpan.FromSeconds(10)); return true; }
		public void Dispose() { }
	}
}

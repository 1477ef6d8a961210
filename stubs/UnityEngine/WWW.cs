// Stand-in for UnityEngine.WWW and WWWForm: real HTTP in the background. The GAME_HOST_MAP setting
// ("host=http://127.0.0.1:port,...") points a named host at another address, so that no run reaches
// an outside server; an unreachable host ends in error.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly Task<byte[]> request;
		string failure;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			this.url = Redirect(url);
			request = Send(this.url, form);
		}

		public string url { get; private set; }
		public bool isDone { get { return request.IsCompleted; } }
		public string error { get { return !isDone ? null : failure; } }
		public byte[] bytes { get { return isDone && failure == null ? request.Result : new byte[0]; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		/// <summary>
		/// Always a new empty texture; Unity's decodes the downloaded image.
		/// </summary>
		public Texture2D texture { get { return new Texture2D(); } }

		static string Redirect(string url)
		{
			string map = Environment.GetEnvironmentVariable("GAME_HOST_MAP");
			if (string.IsNullOrEmpty(map)) return url;
			Uri uri = new Uri(url);
			foreach (string entry in map.Split(',')) {
				string[] pair = entry.Split(new[] { '=' }, 2);
				if (pair.Length == 2 && pair[0].Trim() == uri.Host) return pair[1].Trim().TrimEnd('/') + uri.PathAndQuery;
			}
			return url;
		}

		async Task<byte[]> Send(string address, WWWForm form)
		{
			try {
				HttpResponseMessage response = form == null ? await client.GetAsync(address)
					: await client.PostAsync(address, new FormUrlEncodedContent(form.fields));
				if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				return await response.Content.ReadAsByteArrayAsync();
			} catch (Exception e) {
				failure = e.Message;
				return new byte[0];
			}
		}
	}
}

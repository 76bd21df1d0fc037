// Stand-in for UnityEngine.Networking.UnityWebRequest and WWWForm: a real HTTP request through
// .NET's HttpClient. As in Unity, isError is set only when the request could not be made.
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
}

namespace UnityEngine.Networking
{
	public class DownloadHandler
	{
		public byte[] data { get; internal set; }
		public string text { get { return data == null ? null : System.Text.Encoding.UTF8.GetString(data); } }
	}

	public class UnityWebRequest
	{
		private static readonly HttpClient client = new HttpClient();
		private readonly HttpRequestMessage request;

		public bool isError { get; private set; }
		public string error { get; private set; }
		public DownloadHandler downloadHandler { get; } = new DownloadHandler();

		private UnityWebRequest(HttpRequestMessage request) { this.request = request; }

		public static UnityWebRequest Get(string uri) { return new UnityWebRequest(new HttpRequestMessage(HttpMethod.Get, uri)); }

		public static UnityWebRequest Post(string uri, WWWForm form)
		{
			return new UnityWebRequest(new HttpRequestMessage(HttpMethod.Post, uri) { Content = new FormUrlEncodedContent(form.fields) });
		}

		public void Dispose() { request.Dispose(); }

		public AsyncOperation Send()
		{
			return new RequestOperation(Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage response = await client.SendAsync(request))
					{
						downloadHandler.data = await response.Content.ReadAsByteArrayAsync();
					}
				}
				catch (HttpRequestException e)
				{
					isError = true;
					error = e.Message;
				}
			}));
		}

		private sealed class RequestOperation : AsyncOperation
		{
			private readonly Task task;
			public RequestOperation(Task task) { this.task = task; }
			/// <summary>
			/// Only isDone follows the request: progress stays 0 here, whereas Unity's request
			/// operation reports progress and reaches 1 when done.
			/// </summary>
			public override bool isDone { get { return task.IsCompleted; } }
		}
	}
}

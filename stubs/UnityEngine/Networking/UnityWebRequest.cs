// Stand-in for the Unity engine: an HTTP GET run in the background with HttpClient.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
	public class UnityWebRequest : IDisposable
	{
		private static readonly HttpClient client = new HttpClient();
		private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
		private Task task;

		public string url { get; set; }

		public DownloadHandler downloadHandler { get; } = new DownloadHandler();

		public string error { get; private set; }

		public bool isDone => this.task != null && this.task.IsCompleted;

		public static UnityWebRequest Get(string url)
		{
			return new UnityWebRequest { url = url };
		}

		/// <summary>
		/// Each call here starts a new download and replaces the task, while Unity throws when a
		/// request that was already sent is sent again.
		/// </summary>
		public AsyncOperation SendWebRequest()
		{
			this.task = Task.Run(this.Run);
			return new AsyncOperation(this.task);
		}

		/// <summary>
		/// Dispose here only cancels the download, and the request's properties still answer
		/// afterwards, while a disposed Unity request throws when it is used.
		/// </summary>
		public void Dispose()
		{
			this.cancellation.Cancel();
		}

		private async Task Run()
		{
			try
			{
				using HttpResponseMessage response = await client.GetAsync(this.url, this.cancellation.Token);
				this.downloadHandler.data = await response.Content.ReadAsByteArrayAsync(this.cancellation.Token);
				if (!response.IsSuccessStatusCode)
				{
					this.error = $"HTTP/1.1 {(int)response.StatusCode} {response.ReasonPhrase}";
				}
			}
			catch (Exception e)
			{
				this.error = e.Message;
			}
		}
	}
}

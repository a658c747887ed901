// Stand-in for the Unity engine: an HTTP GET run in the background with HttpClient.
using System;
using System.IO;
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
		private long received;
		private long total = -1;

		public string url { get; set; }

		public DownloadHandler downloadHandler { get; } = new DownloadHandler();

		public long responseCode { get; private set; }

		public string error { get; private set; }

		public bool isDone => this.task != null && this.task.IsCompleted;

		public float downloadProgress
		{
			get
			{
				if (this.isDone)
				{
					return 1f;
				}
				long size = Interlocked.Read(ref this.total);
				return size > 0 ? (float)Interlocked.Read(ref this.received) / size : 0f;
			}
		}

		public static UnityWebRequest Get(string url)
		{
			return new UnityWebRequest { url = url };
		}

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			this.task = Task.Run(this.Run);
			return new UnityWebRequestAsyncOperation(this, this.task);
		}

		public void Abort()
		{
			this.cancellation.Cancel();
		}

		public void Dispose()
		{
			this.cancellation.Cancel();
		}

		private async Task Run()
		{
			CancellationToken token = this.cancellation.Token;
			try
			{
				using HttpResponseMessage response = await client.GetAsync(this.url, HttpCompletionOption.ResponseHeadersRead, token);
				this.responseCode = (long)response.StatusCode;
				Interlocked.Exchange(ref this.total, response.Content.Headers.ContentLength ?? -1);
				using Stream stream = await response.Content.ReadAsStreamAsync(token);
				MemoryStream body = new MemoryStream();
				byte[] buffer = new byte[8192];
				int read;
				while ((read = await stream.ReadAsync(buffer, token)) > 0)
				{
					body.Write(buffer, 0, read);
					Interlocked.Add(ref this.received, read);
				}
				this.downloadHandler.data = body.ToArray();
				if (!response.IsSuccessStatusCode)
				{
					this.error = $"HTTP/1.1 {this.responseCode} {response.ReasonPhrase}";
				}
			}
			catch (OperationCanceledException) when (token.IsCancellationRequested)
			{
				this.error = "Request aborted";
			}
			catch (Exception e)
			{
				this.error = e.Message;
			}
		}
	}
}

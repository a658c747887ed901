using System;
using UnityEngine.Networking;

namespace ETModel
{
	/// <summary>
	/// 一次网络请求，UnityWebRequestUpdateSystem每帧检查它是否完成
	/// </summary>
	public class UnityWebRequestAsync : Component
	{
		public UnityWebRequest Request;

		public ETTaskCompletionSource tcs;

		public ETTask DownloadAsync(string url)
		{
			this.tcs = new ETTaskCompletionSource();
			this.Request = UnityWebRequest.Get(url);
			this.Request.SendWebRequest();
			return this.tcs.Task;
		}

		/// <summary>
		/// Completes the awaiting task once the request is done, or fails it with the request's
		/// error.
		/// </summary>
		public void Update()
		{
			if (this.tcs == null || !this.Request.isDone)
			{
				return;
			}
			ETTaskCompletionSource t = this.tcs;
			this.tcs = null;
			if (!string.IsNullOrEmpty(this.Request.error))
			{
				t.TrySetException(new Exception($"request error: {this.Request.error}"));
				return;
			}
			t.SetResult();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			this.Request?.Dispose();
			this.Request = null;
		}
	}
}

// Stand-in for the Unity engine: the body a web request received.
using System.Text;

namespace UnityEngine.Networking
{
	public class DownloadHandler
	{
		public byte[] data { get; internal set; }

		public string text => this.data == null ? null : Encoding.UTF8.GetString(this.data);
	}
}

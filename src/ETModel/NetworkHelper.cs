/*
 * Turns "ip:port" text into an IPEndPoint by splitting at the last colon and parsing each side.
 * Text without a colon throws.
 */
using System.Net;

namespace ETModel
{
	public static class NetworkHelper
	{
		/// <summary>
		/// "host:port"
		/// </summary>
		public static IPEndPoint ToIPEndPoint(string address)
		{
			int index = address.LastIndexOf(':');
			return new IPEndPoint(IPAddress.Parse(address.Substring(0, index)), int.Parse(address.Substring(index + 1)));
		}
	}
}

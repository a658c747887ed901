// Stand-in for the Unity engine: a sent web request as an AsyncOperation.
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		internal UnityWebRequestAsyncOperation(UnityWebRequest webRequest, Task task) : base(task)
		{
			this.webRequest = webRequest;
		}

		public UnityWebRequest webRequest { get; }
	}
}

// Stand-in for the Unity engine: a list of callbacks run by Invoke.
namespace UnityEngine.Events
{
	public class UnityEvent
	{
		private UnityAction listeners;

		public void AddListener(UnityAction call)
		{
			this.listeners += call;
		}

		public void Invoke()
		{
			this.listeners?.Invoke();
		}
	}
}

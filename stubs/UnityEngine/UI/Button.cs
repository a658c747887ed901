// Stand-in for the Unity engine: a UI button, whose click event runs its listeners on Invoke().
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}
	}
}

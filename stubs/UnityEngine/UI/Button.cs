// Stand-in for the Unity engine: a UI button; the host clicks it with onClick.Invoke().
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		internal override Component Clone()
		{
			Button clone = (Button)base.Clone();
			clone.onClick = new ButtonClickedEvent();
			return clone;
		}

		public class ButtonClickedEvent : UnityEvent
		{
		}
	}
}

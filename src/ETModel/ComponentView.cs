using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// Links a GameObject back to the entity that owns it.
	/// </summary>
	public class ComponentView : MonoBehaviour
	{
		public Component Component { get; set; }
	}
}

// Stand-in for the Unity engine: a UI canvas and the camera rendering it.
namespace UnityEngine
{
	public class Canvas : Behaviour
	{
		public Camera worldCamera { get; set; }
	}
}

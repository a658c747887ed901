// Stand-in for the Unity engine: a parameterless event callback.
namespace UnityEngine.Events
{
	public delegate void UnityAction();
}

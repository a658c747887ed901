// Stand-in for the Unity engine: a scene, known by name; its root objects are the live scene's.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }

		public GameObject[] GetRootGameObjects()
		{
			return GameObject.roots.ToArray();
		}
	}
}

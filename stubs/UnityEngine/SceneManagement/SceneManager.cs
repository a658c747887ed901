// Stand-in for the Unity engine: scene loading, which completes at once and only records the name.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		private static Scene active;

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			active = new Scene { name = sceneName };
			return new AsyncOperation();
		}

		public static Scene GetActiveScene()
		{
			return active;
		}
	}
}

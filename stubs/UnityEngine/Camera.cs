// Stand-in for the Unity engine: camera settings; main is the live camera tagged MainCamera.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;

		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in GameObject.Live())
				{
					Camera camera = gameObject.tag == "MainCamera" ? gameObject.GetComponent<Camera>() : null;
					if (camera != null)
					{
						return camera;
					}
				}
				return null;
			}
		}
	}
}

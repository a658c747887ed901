// Stand-in for the Unity engine: frame clock, advanced by the host.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; set; }

		public static float deltaTime { get; set; }
	}
}

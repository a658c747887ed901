// Stand-in for the Unity engine: JNI argument value (no Java here).
#pragma warning disable CS8981
namespace UnityEngine
{
	public struct jvalue
	{
	}
}

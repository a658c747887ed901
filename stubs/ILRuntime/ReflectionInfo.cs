// Stand-in for the ILRuntime interpreter: the reflection namespace the bindings import; nothing in it is called.
namespace ILRuntime.Reflection
{
	public static class ReflectionInfo
	{
	}
}

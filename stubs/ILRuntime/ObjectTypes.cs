// Stand-in for the ILRuntime interpreter: what a stack slot holds.
namespace ILRuntime.Runtime.Stack
{
	public enum ObjectTypes
	{
		Null,
		Integer,
		Float,
		Object,
	}
}

// Stand-in for the ILRuntime interpreter: the host method a redirection serves (the bindings only pass it on).
namespace ILRuntime.CLR.Method
{
	public class CLRMethod
	{
	}
}

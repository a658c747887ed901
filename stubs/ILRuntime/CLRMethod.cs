// Stand-in for the ILRuntime interpreter: the host method a redirection serves.
using System.Reflection;

namespace ILRuntime.CLR.Method
{
	public class CLRMethod
	{
		public CLRMethod(MethodBase method)
		{
			this.Method = method;
		}

		public MethodBase Method { get; }
	}
}

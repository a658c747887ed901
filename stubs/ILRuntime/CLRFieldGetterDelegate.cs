// Stand-in for the ILRuntime interpreter: reads a host field, boxed.
namespace ILRuntime.Runtime.Enviorment
{
	public delegate object CLRFieldGetterDelegate(ref object target);
}

// Stand-in for the ILRuntime interpreter: writes a host field from a boxed value.
namespace ILRuntime.Runtime.Enviorment
{
	public delegate void CLRFieldSetterDelegate(ref object target, object value);
}

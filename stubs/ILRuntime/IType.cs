// Stand-in for the ILRuntime interpreter: the type-system namespace the bindings import; nothing in it is called.
namespace ILRuntime.CLR.TypeSystem
{
	public interface IType
	{
	}
}

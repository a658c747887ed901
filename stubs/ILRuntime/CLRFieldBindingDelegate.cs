// Stand-in for the ILRuntime interpreter: copies a host field to, or assigns it from, a stack slot.
using System.Collections.Generic;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Enviorment
{
	public unsafe delegate StackObject* CLRFieldBindingDelegate(ref object target, ILIntepreter intp, StackObject* esp, IList<object> mStack);
}

// Stand-in for the ILRuntime interpreter: the stack helpers the generated bindings call.
using System.Collections.Generic;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Intepreter
{
	public unsafe class ILIntepreter
	{
		public ILIntepreter(Enviorment.AppDomain domain)
		{
			this.AppDomain = domain;
		}

		public Enviorment.AppDomain AppDomain { get; }

		public static StackObject* Minus(StackObject* a, int b)
		{
			return a - b;
		}

		/// <summary>Clears a slot; its managed object stays in mStack until the call ends.</summary>
		public void Free(StackObject* esp)
		{
			*esp = default;
		}

		public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj)
		{
			if (obj == null)
			{
				esp->ObjectType = ObjectTypes.Null;
				esp->Value = 0;
			}
			else
			{
				esp->ObjectType = ObjectTypes.Object;
				esp->Value = mStack.Count;
				mStack.Add(obj);
			}
			return esp + 1;
		}
	}
}

// Stand-in for the ILRuntime interpreter: one stack slot; an int or float sits inline in Value.
using System.Collections.Generic;

namespace ILRuntime.Runtime.Stack
{
	public struct StackObject
	{
		public ObjectTypes ObjectType;
		public int Value;

		public static unsafe object ToObject(StackObject* esp, Enviorment.AppDomain domain, IList<object> mStack)
		{
			switch (esp->ObjectType)
			{
				case ObjectTypes.Integer:
					return esp->Value;
				case ObjectTypes.Float:
					return *(float*)&esp->Value;
				case ObjectTypes.Object:
					return mStack[esp->Value];
				default:
					return null;
			}
		}
	}
}

// Stand-in for the ILRuntime interpreter: one stack slot; a long or double spans Value and ValueLow.
using System.Collections.Generic;

namespace ILRuntime.Runtime.Stack
{
	public struct StackObject
	{
		public ObjectTypes ObjectType;
		public int Value;
		public int ValueLow;

		public static unsafe object ToObject(StackObject* esp, Enviorment.AppDomain domain, IList<object> mStack)
		{
			switch (esp->ObjectType)
			{
				case ObjectTypes.Integer:
					return esp->Value;
				case ObjectTypes.Long:
					return *(long*)&esp->Value;
				case ObjectTypes.Float:
					return *(float*)&esp->Value;
				case ObjectTypes.Double:
					return *(double*)&esp->Value;
				case ObjectTypes.Object:
					return mStack[esp->Value];
				default:
					return null;
			}
		}
	}
}

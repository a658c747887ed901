// Stand-in for the ILRuntime interpreter: turns a stack value into the host type asked for.
using System;

namespace ILRuntime.CLR.Utils
{
	public static class Extensions
	{
		/// <summary>A stack int becomes the enum or bool asked for; anything else is returned as it is.</summary>
		public static object CheckCLRTypes(this Type type, object obj)
		{
			if (obj is int i)
			{
				if (type.IsEnum)
				{
					return Enum.ToObject(type, i);
				}
				if (type == typeof(bool))
				{
					return i != 0;
				}
			}
			return obj;
		}
	}
}

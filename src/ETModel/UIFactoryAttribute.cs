/*
 * Class-only attribute that labels a type with a UI type string given at declaration.
 */
using System;

namespace ETModel
{
	[AttributeUsage(AttributeTargets.Class)]
	public class UIFactoryAttribute : BaseAttribute
	{
		public string Type { get; private set; }

		public UIFactoryAttribute(string type)
		{
			this.Type = type;
		}
	}
}

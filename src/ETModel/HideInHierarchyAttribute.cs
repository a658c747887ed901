using System;

namespace ETModel
{
	/// <summary>
	/// Marks entities the editor's hierarchy view leaves out.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class HideInHierarchyAttribute : Attribute
	{
	}
}

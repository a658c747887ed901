using System;

namespace ETModel
{
	/// <summary>
	/// EventSystem indexes the model's types by the attributes derived from this one.
	/// </summary>
	public class BaseAttribute : Attribute
	{
	}
}

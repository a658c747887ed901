using System;

namespace ETModel
{
	/// <summary>
	/// The component type a system drives.
	/// </summary>
	public interface IObjectSystem
	{
		Type Type();
	}
}

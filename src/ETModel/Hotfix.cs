namespace ETModel
{
	/// <summary>
	/// The hot-fix side's handle; Game creates one and drops it on Close.
	/// </summary>
	public sealed class Hotfix
	{
	}
}

namespace ETModel
{
	/// <summary>
	/// Game creates one per client and disposes it on Close.
	/// </summary>
	public class ObjectPool : Component
	{
		public string Name { get; set; }
	}
}

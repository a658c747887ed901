using ILRuntime.Runtime.Generated;

namespace ETModel
{
	/// <summary>
	/// The hot-fix side's handle: holds the interpreter's domain, in which the model's bindings are
	/// registered. Game creates one and drops it on Close.
	/// </summary>
	public sealed class Hotfix
	{
		public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; private set; }

		/// <summary>
		/// Creates the interpreter's domain and registers the generated bindings in it, so that
		/// hot-fix calls reach the model directly.
		/// </summary>
		public void RegisterBindings()
		{
			this.AppDomain = new ILRuntime.Runtime.Enviorment.AppDomain();
			CLRBindings.Initialize(this.AppDomain);
		}
	}
}

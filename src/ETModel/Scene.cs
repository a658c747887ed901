/*
 * Named root entity whose Dispose returns early if already disposed, before delegating to the base
 * entity.
 */
namespace ETModel
{
	public sealed class Scene: Entity
	{
		/// <summary>
		/// Scene名字
		/// </summary>
		public string Name { get; set; }

		public Scene()
		{
		}

		public Scene(long id): base(id)
		{
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

		}
	}
}

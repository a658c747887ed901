/*
 * Awake hook that forwards framework awake calls to UnitComponent's own Awake.
 */
namespace ETModel
{
	[ObjectSystem]
	public class UnitComponentSystem : AwakeSystem<UnitComponent>
	{
		public override void Awake(UnitComponent self)
		{
			self.Awake();
		}
	}
}

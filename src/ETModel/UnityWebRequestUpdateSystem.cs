/*
 * Calls Update on each UnityWebRequestAsync component every frame through the update system.
 */
namespace ETModel
{
	[ObjectSystem]
	public class UnityWebRequestUpdateSystem : UpdateSystem<UnityWebRequestAsync>  
	{
		public override void Update(UnityWebRequestAsync self)
		{
			self.Update();
		}
	}
}

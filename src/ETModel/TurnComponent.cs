/*
 * Registers a turning component for per-frame update. Its Update is empty, so it has no per-frame
 * effect.
 */
using UnityEngine;

namespace ETModel
{
	[ObjectSystem]
	public class TurnComponentUpdateSystem : UpdateSystem<TurnComponent> 
	{
		public override void Update(TurnComponent self)
		{
			self.Update();
		}
	}


	// 转向组件
	public class TurnComponent: Component
	{
		public void Update()
		{
		}
	}
}

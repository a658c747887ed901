namespace ETModel
{
	[ObjectSystem]
	public class TimerComponentUpdateSystem: UpdateSystem<TimerComponent>
	{
		public override void Update(TimerComponent self)
		{
			self.Update();
		}
	}

	[ObjectSystem]
	public class TimerComponentAwakeSystem : AwakeSystem<TimerComponent>
	{
		public override void Awake(TimerComponent self)
		{
			// The static Instance always points at the most recently awakened component.
			TimerComponent.Instance = self;
		}
	}
}

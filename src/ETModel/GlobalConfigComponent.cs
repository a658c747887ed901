/*
 * On awake, parses the JSON text from ConfigHelper.GetGlobal into a GlobalProto and publishes the
 * component through the static Instance, so the most recently awakened one wins.
 */
namespace ETModel
{
	[ObjectSystem]
	public class GlobalConfigComponentAwakeSystem: AwakeSystem<GlobalConfigComponent>
	{
		public override void Awake(GlobalConfigComponent t)
		{
			t.Awake();
		}
	}
	
	public class GlobalConfigComponent: Component
	{
		public static GlobalConfigComponent Instance;
		public GlobalProto GlobalProto;

		public void Awake()
		{
			Instance = this;
			string jsonText = ConfigHelper.GetGlobal();
			this.GlobalProto = JsonHelper.FromJson<GlobalProto>(jsonText);
		}
	}
}

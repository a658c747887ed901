/*
 * Unit config table loaded for the listed app types. Each row gives a unit's id, its starting
 * health and attack, and the name of its prefab.
 */
namespace ETModel
{
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Gate | AppType.Map))]
	public class UnitConfigCategory : ACategory<UnitConfig>
	{
	}

	public class UnitConfig : IConfig
	{
        public long Id { get; set; }
        public int Health { get; set; }
        public int Attack { get; set; }

        public string Name;                  //预制体名称
    }
}

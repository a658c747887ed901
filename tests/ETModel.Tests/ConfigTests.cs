/*
 * Checks that configuration loaded at game start can be read: the global config's address and its
 * platform-specific asset URL, and one unit config row for each id the fight can ask for. It also
 * parses server config documents from JSON, where unknown fields such as Extra are ignored and
 * absent strings come back empty. Last, it round-trips a start config whose app type is written by
 * name.
 */
using MongoDB.Bson;
using Xunit;

namespace ETModel.Tests
{
	public class ConfigTests : GameTest
	{
		[Fact]
		public void GlobalConfigIsReadAndItsUrlIsThePlatforms()
		{
			GlobalProto globalProto = GlobalConfigComponent.Instance.GlobalProto;
			Assert.Equal("127.0.0.1:10002", globalProto.Address);
			// GetUrl appends the platform folder, PC/ in these tests, to the asset bundle server
			// URL.
			Assert.Equal(globalProto.AssetBundleServerUrl + "PC/", globalProto.GetUrl());
		}

		[Fact]
		public void EveryUnitTheFightAsksForHasItsRow()
		{
			ConfigComponent config = Game.Scene.GetComponent<ConfigComponent>();
			foreach (int first in new[] { 1001, 2001, 3001 })
			{
				// Each of the three ranges starting at 1001, 2001 and 3001 runs for 45 ids, so
				// 1045, 2045 and 3045 are the last rows and 4001 has none.
				for (int id = first; id < first + 45; ++id)
				{
					UnitConfig unitConfig = (UnitConfig)config.Get(typeof(UnitConfig), id);
					Assert.Equal(id, unitConfig.Id);
					Assert.True(unitConfig.Health > 0 && unitConfig.Attack > 0);
				}
			}
			Assert.Null(config.Get(typeof(UnitConfig), 4001));
			// Attack grows with the id: 1002 hits harder than 1001.
			Assert.True(((UnitConfig)config.Get(typeof(UnitConfig), 1002)).Attack > ((UnitConfig)config.Get(typeof(UnitConfig), 1001)).Attack);
		}

		[Fact]
		public void ServerConfigDocumentsReadTheirFields()
		{
			InnerConfig inner = JsonHelper.FromJson<InnerConfig>("{\"_id\":1,\"Address\":\"127.0.0.1:20000\"}");
			Assert.Equal(20000, inner.IPEndPoint.Port);
			Assert.Equal("db", JsonHelper.FromJson<DBConfig>("{\"_id\":2,\"DBName\":\"db\",\"Extra\":1}").DBName);
			Assert.Equal("", JsonHelper.FromJson<HttpConfig>("{\"_id\":3,\"AppId\":4,\"Extra\":1}").Url);
			Assert.Equal("b", JsonHelper.FromJson<OuterConfig>("{\"_id\":4,\"Address2\":\"b\",\"Extra\":1}").Address2);
			Assert.Equal("", JsonHelper.FromJson<RunServerConfig>("{\"_id\":5,\"Extra\":1}").IP);

			string json = new StartConfig { AppId = 1, AppType = AppType.ClientM }.ToJson();
			Assert.Contains("\"AppType\" : \"ClientM\"", json);
			Assert.Equal(AppType.ClientM, JsonHelper.FromJson<StartConfig>(json).AppType);
		}
	}
}

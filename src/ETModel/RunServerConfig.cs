/*
 * Config with a single IP string, empty by default; extra BSON fields are ignored.
 */
namespace ETModel
{
	using MongoDB.Bson.Serialization.Attributes;

	[BsonIgnoreExtraElements]
	public class RunServerConfig : AConfigComponent
	{
		public string IP = "";
	}
}

/*
 * Database connection string and name; unknown BSON fields are ignored when the config is loaded.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace ETModel
{
	[BsonIgnoreExtraElements]
	public class DBConfig: AConfigComponent
	{
		public string ConnectionString { get; set; }

		public string DBName { get; set; }
	}
}

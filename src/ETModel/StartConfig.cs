/*
 * Entity describing one app: its id, an AppType stored as a string in BSON, and the server IP.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace ETModel
{
	[HideInHierarchy]
	public class StartConfig : Entity
	{
		public int AppId { get; set; }
		[BsonRepresentation(MongoDB.Bson.BsonType.String)]
		public AppType AppType { get; set; }

		public string ServerIP { get; set; }
	}
}

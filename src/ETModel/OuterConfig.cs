/*
 * Config with two address strings; unknown BSON fields are ignored on load.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace ETModel
{
	[BsonIgnoreExtraElements]
	public class OuterConfig: AConfigComponent
	{
		public string Address { get; set; }
		public string Address2 { get; set; }
	}
}

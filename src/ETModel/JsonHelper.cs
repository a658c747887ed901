/*
 * Parses JSON text into T with the MongoDB BSON serializer.
 */
using MongoDB.Bson.Serialization;

namespace ETModel
{
	public static class JsonHelper
	{
		public static T FromJson<T>(string str)
		{
			return BsonSerializer.Deserialize<T>(str);
		}
	}
}

/*
 * HTTP settings: an app id plus URL, key and manager URL strings that default to empty strings
 * rather than null.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace ETModel
{
    [BsonIgnoreExtraElements]
    public class HttpConfig : AConfigComponent
    {
        public int AppId { get; set; }
        public string Url { get; set; } = "";
        public string AppKey { get; set; } = "";
        public string ManagerSystemUrl { get; set; } =  "";
    }
}

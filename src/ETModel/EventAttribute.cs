/*
 * Tags a type with an event type name, and EventSystem indexes it under this attribute.
 */
namespace ETModel
{
	public class EventAttribute : BaseAttribute
	{
		public string Type { get; }

		public EventAttribute(string type)
		{
			this.Type = type;
		}
	}
}

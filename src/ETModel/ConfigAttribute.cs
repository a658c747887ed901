/*
 * Tags a config category with the app roles, as AppType flags, that load it.
 */
namespace ETModel
{
	public class ConfigAttribute : BaseAttribute
	{
		public AppType Type { get; }

		public ConfigAttribute(int type)
		{
			this.Type = (AppType)type;
		}
	}
}

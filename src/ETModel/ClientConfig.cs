/*
 * Config component that holds the client's address as one settable string.
 */
namespace ETModel
{
	public class ClientConfig: AConfigComponent
	{
		public string Address { get; set; }
	}
}

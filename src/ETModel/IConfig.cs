/*
 * A config row, which ACategory indexes by its Id.
 */
namespace ETModel
{
	public interface IConfig
	{
		long Id { get; set; }
	}
}

/*
 * Names numeric stats, and Hp is the only one, with value 0.
 */
namespace ETModel
{
	public enum NumericType
	{
		Hp,
	}
}

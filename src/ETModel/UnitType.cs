/*
 * Two kinds of unit: Hero and Enemy.
 */
namespace ETModel
{
	public enum UnitType
	{
		Hero,
		Enemy,
	}
}

namespace ETModel
{
	/// <summary>
	/// 特效预制体名称
	/// </summary>
	public enum Effects
	{
		Birth_Hero,
		Birth_Enemy,
		Birth_Boss,
		Attack_AOE,
	}
}

namespace ETModel
{
	/// <summary>
	/// 死亡音效
	/// </summary>
	public enum DeathAudio
	{
		HorseDeath,
		HeroDeath,
		EnemyDeath,
	}
}

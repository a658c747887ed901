namespace ETModel
{
	/// <summary>
	/// 攻击音效
	/// </summary>
	public enum AttackAudio
	{
		lightningAttack,
		StickAttack,
	}
}

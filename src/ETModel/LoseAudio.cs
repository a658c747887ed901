namespace ETModel
{
	/// <summary>
	/// BOSS上台音效
	/// </summary>
	public enum LoseAudio
	{
		LoseAudio_01,
		LoseAudio_02,
		LoseAudio_03,
		LoseAudio_04,
	}
}

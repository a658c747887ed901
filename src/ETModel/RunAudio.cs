namespace ETModel
{
	/// <summary>
	/// 移动音效
	/// </summary>
	public enum RunAudio
	{
		HorseRun,
		NoHorseRun,
	}
}

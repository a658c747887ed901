namespace ETModel
{
	/// <summary>
	/// 按钮音效
	/// </summary>
	public enum ButtonsAudio
	{
		ButtonAudio,
		ButtonErrorAudio,
	}
}

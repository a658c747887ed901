namespace ETModel
{
	/// <summary>
	/// 背景音乐，值即音频名称
	/// </summary>
	public enum BackMusic
	{
		LobbyMusic,
	}
}

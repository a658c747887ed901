/*
 * Logs the text wrapped in a rich-text colour tag built from the colour's RGB hex, so any alpha is
 * dropped.
 */
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// 提示信息，以其颜色显示在控制台
	/// </summary>
	public static class TipInfoHelper
	{
		public static void TipInfo(string text, Color color)
		{
			Debug.Log("<color=#" + ColorUtility.ToHtmlStringRGB(color) + ">" + text + "</color>");
		}
	}
}

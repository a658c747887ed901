/*
 * Reads text assets from Resources: config tables by name under Config/, and the GlobalProto text.
 * A missing asset throws an exception naming its path instead of returning null.
 */
using System;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// 从Resources读取配置文本
	/// </summary>
	public static class ConfigHelper
	{
		public static string GetText(string key)
		{
			return Load("Config/" + key);
		}

		public static string GetGlobal()
		{
			return Load("GlobalProto");
		}

		private static string Load(string path)
		{
			TextAsset textAsset = Resources.Load(path) as TextAsset;
			if (textAsset == null)
			{
				throw new Exception($"config not found: {path}");
			}
			return textAsset.text;
		}
	}
}

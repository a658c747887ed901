// Stand-in for the Unity engine: text assets read from the output's Resources folder.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file))
			{
				return null;
			}
			return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
		}
	}
}

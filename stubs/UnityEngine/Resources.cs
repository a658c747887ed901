// Stand-in for the Unity engine: text assets read from the output's Resources folder.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			foreach (string extension in new[] { ".txt", ".json", ".bytes" })
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + extension);
				if (File.Exists(file))
				{
					return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
				}
			}
			return null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}
	}
}

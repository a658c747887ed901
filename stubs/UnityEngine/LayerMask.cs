// Stand-in for the Unity engine: Unity's built-in layer names.
using System;

namespace UnityEngine
{
	public struct LayerMask
	{
		/// <summary>
		/// Only these built-in names are known, so a layer that a project names in its own settings
		/// gives -1 from NameToLayer here, whereas Unity finds it.
		/// </summary>
		private static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		public static int NameToLayer(string layerName)
		{
			return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(names, layerName);
		}

		public static string LayerToName(int layer)
		{
			return layer >= 0 && layer < names.Length ? names[layer] : "";
		}
	}
}

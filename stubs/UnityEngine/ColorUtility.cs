// Stand-in for the Unity engine: colour to hex text.
using System;

namespace UnityEngine
{
	public static class ColorUtility
	{
		public static string ToHtmlStringRGB(Color color)
		{
			return Hex(color.r) + Hex(color.g) + Hex(color.b);
		}

		private static string Hex(float v)
		{
			return ((int)Math.Round(Math.Clamp(v, 0f, 1f) * 255)).ToString("X2");
		}
	}
}

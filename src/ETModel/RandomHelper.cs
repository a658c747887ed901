using System;

namespace ETModel
{
	public static class RandomHelper
	{
		private static readonly Random random = new Random();

		/// <summary>
		/// A number from lower up to, but not including, upper.
		/// </summary>
		public static int RandomNumber(int lower, int upper)
		{
			return random.Next(lower, upper);
		}
	}
}

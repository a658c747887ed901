/*
 * Bit flags for app roles, so one value can name several roles combined with bitwise or.
 */
using System;

namespace ETModel
{
	[Flags]
	public enum AppType
	{
		None = 0,
		Gate = 1 << 2,
		Map = 1 << 6,
		ClientH = 1 << 10,
		ClientM = 1 << 11,
	}
}

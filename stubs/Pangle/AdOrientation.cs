// Stand-in for the Pangle ad SDK: screen orientation an ad asks for.
namespace ByteDance.Union
{
	public enum AdOrientation
	{
		Horizontal,
	}
}

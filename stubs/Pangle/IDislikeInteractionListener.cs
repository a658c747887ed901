// Stand-in for the Pangle ad SDK: the user's dislike choice on an express ad (never raised here).
namespace ByteDance.Union
{
	public interface IDislikeInteractionListener
	{
	}
}

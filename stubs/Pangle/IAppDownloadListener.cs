// Stand-in for the Pangle ad SDK: app download progress of an ad (never raised here).
namespace ByteDance.Union
{
	public interface IAppDownloadListener
	{
	}
}

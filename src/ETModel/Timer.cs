/*
 * One pending wait: its id, its due time in milliseconds and the completion source to signal.
 */
namespace ETModel
{
	public struct Timer
	{
		public long Id { get; set; }

		public long Time { get; set; }

		public ETTaskCompletionSource tcs;
    }
}

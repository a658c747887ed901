namespace ETModel
{
	public static class ErrorCode
	{
		public const int ERR_Success = 0;

		/// <summary>
		/// Every error but success needs throwing.
		/// </summary>
		public static bool IsRpcNeedThrowException(int error)
		{
			return error != ERR_Success;
		}
	}
}

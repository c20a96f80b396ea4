/*
 * Holds six signed 32-bit settings and loads them from binary data. The byte-array load checks the
 * array, wraps it in a TdrReadBuf, calls the buffer load and reports how much of the buffer was
 * used. The buffer load reads the six fields back to back in declaration order.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class CKuaFuLockFuncConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public CKuaFuLockFuncConf ()
        {
        }

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iBattleType;
		public int iKuafuFlag;
		public int iChatShield;
		public int iVoiceShield;
		public int iTeamShield;
		public int TimerShield;

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf stBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref stBuf, cutVer);
			// This is assigned after the inner load returns, so the caller receives it when the
			// load fails as well.
			usedSize = stBuf.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// The buffer is taken by ref, so every read works on the caller's own buffer, which stays
		/// in whatever state these reads leave it.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The method returns at the first failed read. Fields read before it hold new values,
			// and the rest keep their old ones, because construct resets nothing.
			iRet = srcBuf.readInt32(ref this.iBattleType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iKuafuFlag);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iChatShield);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iVoiceShield);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iTeamShield);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.TimerShield);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}
    }

}

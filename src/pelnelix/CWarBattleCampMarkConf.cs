/*
 * Holds five signed 32-bit values, atlasType plus attack and defense values for red and green, and
 * loads them from binary data. It can be read on its own through the byte-array load. It can also
 * be read inline by CWarBattleBaseConf, which passes its shared TdrReadBuf to the buffer load so
 * these five fields are taken straight after WarType.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class CWarBattleCampMarkConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public CWarBattleCampMarkConf ()
        {
        }

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int atlasType;
		public int attack_red;
		public int defense_red;
		public int attack_green;
		public int defense_green;

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		/// <summary>
		/// Entry point for a standalone array. It refuses a null, empty or undersized array, reads
		/// through a fresh TdrReadBuf built from the array and size, and writes how much was used
		/// into usedSize.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf stBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref stBuf, cutVer);
			usedSize = stBuf.getUsedSize();
			return iRet;
		}
		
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
			iRet = srcBuf.readInt32(ref this.atlasType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// Fields are read in declaration order, so moving a read changes which value lands in
			// which field.
			iRet = srcBuf.readInt32(ref this.attack_red);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.defense_red);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.attack_green);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.defense_green);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}
    }

}

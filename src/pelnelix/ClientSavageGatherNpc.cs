/*
 * Holds one NPC entry of two unsigned 32-bit values and reads them, NpcNO first, from a binary
 * buffer through the TDR reader. It uses the same raw-array and buffer load pair as the other
 * records.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	[TdrTypeInfoAttribute(TdrMetaType.STRUCT)]
	public class ClientSavageGatherNpc : tsf4g_csharp_interface
	{
    public uint NpcNO = 0;
    public uint NpcType = 0;
		public static readonly uint BASEVERSION = 1; 
		public static readonly uint CURRVERSION = 1; 

		public TdrError.ErrorType construct()
		{ 
			TdrError.ErrorType _ret  = TdrError.ErrorType.TDR_NO_ERROR;

			return _ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			// Any error from the buffer load is passed back unchanged, after usedSize has been
			// recorded.
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return  ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{ 
			srcBuf.disableEndian();
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// NpcNO must come before NpcType. Swapping the reads would swap their values.
			_ret = srcBuf.readUInt32(ref NpcNO);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt32(ref NpcType);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			return  _ret;
		 }
	}
}

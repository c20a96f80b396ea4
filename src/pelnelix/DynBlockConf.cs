/*
 * Holds one dynamic-area record and reads it from a binary buffer through the TDR reader. The
 * buffer load reads ten signed 32-bit values in order: the map and area IDs, the four iMin/iMax X
 * and Z values, and then the four iPush X and Z values. It stops at the first failed read.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	[TdrTypeInfoAttribute(TdrMetaType.STRUCT)]
	public class DynBlockConf : tsf4g_csharp_interface
	{
    public int iMapID = 0;
    public int iDynAreaID = 0;
    public int iMinPosX = 0;
    public int iMinPosZ = 0;
    public int iMaxPosX = 0;
    public int iMaxPosZ = 0;
    public int iPushMinPosX = 0;
    public int iPushMinPosZ = 0;
    public int iPushMaxPosX = 0;
    public int iPushMaxPosZ = 0;
		public static readonly uint BASEVERSION = 1; 
		public static readonly uint CURRVERSION = 1; 

		public TdrError.ErrorType construct()
		{ 
			TdrError.ErrorType _ret  = TdrError.ErrorType.TDR_NO_ERROR;

			return _ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			// Checks are limited to null, empty and a size past the end of the array. Everything
			// else is left to the reader.
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return  ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{ 
			srcBuf.disableEndian();
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer values of 0 or above CURRVERSION are clamped to CURRVERSION (1).
			if ((cutVer == 0) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// With ten 32-bit reads, a complete record takes ten 4-byte fields. A buffer that ends
			// early fails at the first field it cannot cover.
			_ret = srcBuf.readInt32(ref iMapID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref iDynAreaID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref iMinPosX);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref iMinPosZ);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref iMaxPosX);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref iMaxPosZ);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			// The iPush values follow all four iMin/iMax values, so they are read only after those
			// succeed.
			_ret = srcBuf.readInt32(ref iPushMinPosX);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref iPushMinPosZ);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref iPushMaxPosX);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref iPushMaxPosZ);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			return  _ret;
		 }
	}
}

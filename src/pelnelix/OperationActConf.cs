/*
 * Holds one operation-activity record and reads it from a binary buffer through the TDR reader.
 * The buffer load reads sixteen fields in declaration order and mixes widths: 32-bit signed, 8-bit
 * unsigned and 64-bit unsigned. It returns at the first failed read, so earlier fields keep their
 * new values and later ones their old ones.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	[TdrTypeInfoAttribute(TdrMetaType.STRUCT)]
	public class OperationActConf : tsf4g_csharp_interface
	{
    public int ActID = 0;
    public int GrayCtrlID = 0;
    public int Identity = 0;
    public byte AwardCycle = 0;
    /// <summary>
    /// The four Login/Register start and end values are unsigned 64-bit fields.
    /// </summary>
    public ulong LoginStartTime = 0;
    public ulong LoginEndTime = 0;
    public ulong RegisterStartTime = 0;
    public ulong RegisterEndTime = 0;
    public int LevelLower = 0;
    public int LevelUpper = 0;
    public byte StarLevelLower = 0;
    public byte StarLevelUpper = 0;
    public byte AwardType = 0;
    public int AwardCnt = 0;
    public int ItemNO = 0;
    public int MailID = 0;
		public static readonly uint BASEVERSION = 1; 
		public static readonly uint CURRVERSION = 1; 

		public TdrError.ErrorType construct()
		{ 
			TdrError.ErrorType _ret  = TdrError.ErrorType.TDR_NO_ERROR;

			return _ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			// The array must be non-null, non-empty and at least size bytes long.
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

			// cutVer is clamped to CURRVERSION (1) when it is 0 or larger.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			_ret = srcBuf.readInt32(ref ActID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref GrayCtrlID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref Identity);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			// AwardCycle is a single byte between 32-bit IDs and 64-bit times, so the buffer has
			// no gap to skip at this point.
			_ret = srcBuf.readUInt8(ref AwardCycle);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			// Four 64-bit reads follow one another: LoginStart, LoginEnd, RegisterStart and
			// RegisterEnd.
			_ret = srcBuf.readUInt64(ref LoginStartTime);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt64(ref LoginEndTime);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt64(ref RegisterStartTime);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt64(ref RegisterEndTime);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref LevelLower);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref LevelUpper);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			// StarLevelLower, StarLevelUpper and AwardType are three one-byte reads, placed after
			// the 32-bit LevelLower and LevelUpper.
			_ret = srcBuf.readUInt8(ref StarLevelLower);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref StarLevelUpper);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref AwardType);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref AwardCnt);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref ItemNO);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			// MailID is the last field, and a failure here still leaves every earlier field
			// filled.
			_ret = srcBuf.readInt32(ref MailID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			return  _ret;
		 }
	}
}

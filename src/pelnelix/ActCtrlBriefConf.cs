/*
 * Holds one activity-control record and fills it from a binary buffer through the TDR reader. The
 * four-argument load wraps a raw array in a TdrReadBuf and reports bytes used. The two-argument
 * load reads from a shared buffer, so records can follow one another. Fields are read in
 * declaration order, and reading stops at the first error.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	[TdrTypeInfoAttribute(TdrMetaType.STRUCT)]
	public class ActCtrlBriefConf : tsf4g_csharp_interface
	{
    public int ActType = 0;
    public byte PageType = 0;
    public byte Switch = 0;
    public byte Plat = 0;
    public byte ShowLeftTime = 0;
    public byte TimeType = 0;
    /// <summary>
    /// Fixed 30-byte buffers created by the constructor. load reads into these same arrays and only
    /// replaces one that has become too short.
    /// </summary>
    public byte[] BtnShowTime;
    public byte[] BtnDisappearTime;
    public int SortIndex = 0;
    public int GrayID = 0;
		public static readonly uint BASEVERSION = 1; 
		public static readonly uint CURRVERSION = 1; 
		/// <summary>
		/// The constructor sizes both buffers from these constants, but load uses a literal 30. A
		/// size change must therefore be made in both places.
		/// </summary>
		public static readonly uint LENGTH_BtnShowTime = 30;
		public static readonly uint LENGTH_BtnDisappearTime = 30;

    public ActCtrlBriefConf()
    {
      BtnShowTime = new byte[(int)LENGTH_BtnShowTime];
      BtnDisappearTime = new byte[(int)LENGTH_BtnDisappearTime];
    }

		/// <summary>
		/// Returns TDR_NO_ERROR and leaves every field as it is, so it does not reset a record
		/// before it is reused.
		/// </summary>
		public TdrError.ErrorType construct()
		{ 
			TdrError.ErrorType _ret  = TdrError.ErrorType.TDR_NO_ERROR;

			return _ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			// Rejects a null or empty array, and a size larger than the array, before any field is
			// touched.
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			// Assigned even when load failed, so it shows how far reading got before the error.
			usedSize = srcBuf.getUsedSize();

			return  ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{ 
			srcBuf.disableEndian();
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. With CURRVERSION
			// at 1, both 0 and 5 become 1.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// Each read returns on its own error. A failure at TimeType leaves the two strings,
			// SortIndex and GrayID with their earlier values.
			_ret = srcBuf.readInt32(ref ActType);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref PageType);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref Switch);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref Plat);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref ShowLeftTime);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref TimeType);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			{
				int count = 30;
				// Replaces an array shorter than 30, for example one a caller assigned, so
				// readCString is given a buffer that can hold the full count.
				if (BtnShowTime.GetLength(0) < count)  
					BtnShowTime = new byte[(int)LENGTH_BtnShowTime];
				_ret = srcBuf.readCString(ref BtnShowTime, count);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;
			}

			{
				int count = 30;
				if (BtnDisappearTime.GetLength(0) < count)  
					BtnDisappearTime = new byte[(int)LENGTH_BtnDisappearTime];
				_ret = srcBuf.readCString(ref BtnDisappearTime, count);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;
			}

			_ret = srcBuf.readInt32(ref SortIndex);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref GrayID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			return  _ret;
		 }
	}
}

/*
 * Holds one activity-control record and fills it from a binary buffer through the TDR reader. It
 * has the same read path as ActCtrlBriefConf but fewer fields: ActType, Switch, TimeType, the two
 * 30-byte strings, SortIndex and GrayID. The raw-array load builds a TdrReadBuf and forwards to
 * the buffer load, which reads fields in order and stops at the first error.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	[TdrTypeInfoAttribute(TdrMetaType.STRUCT)]
	public class ActCtrlConf : tsf4g_csharp_interface
	{
    public int ActType = 0;
    public byte Switch = 0;
    public byte TimeType = 0;
    /// <summary>
    /// Allocated at 30 bytes by the constructor and refilled in place by load.
    /// </summary>
    public byte[] BtnShowTime;
    public byte[] BtnDisappearTime;
    public int SortIndex = 0;
    public int GrayID = 0;
		public static readonly uint BASEVERSION = 1; 
		public static readonly uint CURRVERSION = 1; 
		public static readonly uint LENGTH_BtnShowTime = 30;
		public static readonly uint LENGTH_BtnDisappearTime = 30;

    public ActCtrlConf()
    {
      BtnShowTime = new byte[(int)LENGTH_BtnShowTime];
      BtnDisappearTime = new byte[(int)LENGTH_BtnDisappearTime];
    }

		public TdrError.ErrorType construct()
		{ 
			TdrError.ErrorType _ret  = TdrError.ErrorType.TDR_NO_ERROR;

			return _ret;
		}

		/// <summary>
		/// Validates the array and size, reads one record, then reports consumed bytes through
		/// usedSize, whether or not the read succeeded.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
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

			// Any cutVer of 0 or greater than CURRVERSION is read as CURRVERSION, so a caller
			// passing 0 gets the current layout.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// The read order here is the wire layout. Moving a field changes which bytes every
			// later field receives.
			_ret = srcBuf.readInt32(ref ActType);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref Switch);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref TimeType);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			{
				int count = 30;
				// Only an array shorter than the 30 bytes passed to readCString is reallocated. A
				// longer one is kept as it is.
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

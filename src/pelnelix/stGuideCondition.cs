/*
 * Holds one guide condition of three signed 32-bit values and reads them from a binary buffer
 * through the TDR reader. NewGuideMeta embeds six of these and reads each one by calling the
 * buffer load on its own shared TdrReadBuf. It marks the class [Serializable] rather than with the
 * TDR struct attribute.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
	[Serializable]
	public class stGuideCondition : tsf4g_csharp_interface
	{
    public int Type = 0;
    public int Value1 = 0;
    public int Value2 = 0;
		public static readonly uint BASEVERSION = 1; 
		public static readonly uint CURRVERSION = 1; 

		public TdrError.ErrorType construct()
		{ 
			TdrError.ErrorType _ret  = TdrError.ErrorType.TDR_NO_ERROR;

			return _ret;
		}

		/// <summary>
		/// Used to read a standalone condition. Embedded conditions go through the buffer load
		/// instead.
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

			// Nested callers pass their already-clamped cutVer, and a value of 0 or above 1 is
			// clamped again to 1 here.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// Type, Value1 and Value2 are read in this order. A read error returns at once and
			// leaves the parent's read position at that point.
			_ret = srcBuf.readInt32(ref Type);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref Value1);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref Value2);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			return  _ret;
		 }
	}
}

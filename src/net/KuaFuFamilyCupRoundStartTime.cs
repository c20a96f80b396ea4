/*
 * Serializes two byte fields, bHour then bMin, through the tsf4g TDR buffers. pack writes them as
 * two consecutive bytes, unpack reads them back in the same order, and load does the same after
 * calling disableEndian on the buffer. The byte-array overloads check the array and delegate to
 * the buffer overloads, and visualize prints both values in hex.
 */
using tsf4g_tdr_csharp;


namespace net {
public class KuaFuFamilyCupRoundStartTime : IPackable, IUnpackable, tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// First packed byte. No range check is made, so any value from 0 to 255 is written and read as
	/// is.
	/// </summary>
	public byte bHour;

	/// <summary>
	/// Second packed byte, also unchecked.
	/// </summary>
	public byte bMin;


	/// <summary>
	/// Nothing to initialize; with no constructor, both bytes default to 0.
	/// </summary>
	public TdrError.ErrorType construct() {
		TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
		return eRet;
	}


	/// <summary>
	/// A null or empty array, or a size above its length, fails before any write. buffer and
	/// usedSize change only on success, and a successful pack sets usedSize to 2.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = hostBuf.getBeginPtr();
			usedSize = hostBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Version normalization works as in the other records: with both constants at 1, any
		// cutVer ends as 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = destBuf.writeUInt8(bHour);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = destBuf.writeUInt8(bMin);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		return iRet;
	}


	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
		// usedSize is set even when unpacking fails.
		usedSize = hostBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Reads the two bytes in the order pack wrote them. Each read's error is returned at once,
	/// leaving any later field unchanged.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readUInt8(ref bHour);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = srcBuf.readUInt8(ref bMin);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		return iRet;
	}


	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
		usedSize = hostBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
		// Both reads are single bytes, so byte order has no effect on the values read here.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readUInt8(ref bHour);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = srcBuf.readUInt8(ref bMin);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Prints as two-digit hex, so a bHour of 13 shows as 0x0d.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHour]", "0x{0:x2}", (byte)(bHour));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMin]", "0x{0:x2}", (byte)(bMin));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, leaving sizeInfo
		// unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
} // end of class KuaFuFamilyCupRoundStartTime
} // end of namespace net

/*
 * Serializes a record of a 64-bit family ID, two 32-bit integers and a nested
 * CSFamilyCupSeasonBettingFamily through the tsf4g TDR buffer classes. Each byte-array entry point
 * checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the buffer overload.
 * That overload writes or reads the fields in one fixed order and returns the first non-success
 * code it meets. pack and unpack mirror each other, and load reads the same layout after calling
 * disableEndian on the buffer. visualize renders the fields as text, and getSizeInfo only reports
 * that size info is not set.
 */
using tsf4g_tdr_csharp;


namespace net {
public class CSResFamilyCupSeasonBetting : IPackable, IUnpackable, tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Packed first, as the 8 bytes at offsets 0–7.
	/// </summary>
	public ulong ullFamilyGID;

	/// <summary>
	/// Packed as 4 bytes at offsets 8–11, right after ullFamilyGID.
	/// </summary>
	public int iMoneyType;

	/// <summary>
	/// Packed as 4 bytes at offsets 12–15; the nested stFamily follows from offset 16.
	/// </summary>
	public int iResult;

	public CSFamilyCupSeasonBettingFamily stFamily;

	public CSResFamilyCupSeasonBetting()
	{
		// Allocating stFamily here gives the nested pack, unpack, load and visualize calls an
		// object to delegate to.
		stFamily = new CSFamilyCupSeasonBettingFamily();
	} 
	public TdrError.ErrorType construct() {
		TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
		return eRet;
	}


	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before any write. buffer and
	/// usedSize are updated from the write buffer only on success; on failure both keep the
	/// caller's values.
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
		// Normalizes the requested version: 0 or anything above CURRVERSION becomes CURRVERSION.
		// With both constants at 1, cutVer 0 becomes 1 and cutVer 5 also becomes 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = destBuf.writeUInt64(ullFamilyGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = destBuf.writeInt32(iMoneyType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = destBuf.writeInt32(iResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		// The nested record is written with the already-normalized cutVer, so parent and child use
		// the same version.
		iRet = stFamily.pack(ref destBuf, cutVer);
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
		// usedSize is set even when unpacking fails, so it reports how far reading got before the
		// error.
		usedSize = hostBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Must read in exactly the order pack wrote: the 8-byte ID, two 4-byte ints, then stFamily.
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
		iRet = srcBuf.readUInt64(ref ullFamilyGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iMoneyType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = stFamily.unpack(ref srcBuf, cutVer);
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
		// Field order matches unpack; the differences are this disableEndian call before reading
		// and stFamily being read through its own load.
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
		iRet = srcBuf.readUInt64(ref ullFamilyGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iMoneyType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = stFamily.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		return iRet;
	}


	/// <summary>
	/// buffer receives whatever text was rendered, even when a field fails partway.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyType]", "{0:d}", iMoneyType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamily]", true);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// A negative indent is passed to stFamily unchanged, otherwise one level deeper: indent 0
		// prints the nested fields at 1, while indent -1 keeps them at -1.
		if (0 > indent)
		{
			iRet = stFamily.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stFamily.visualize(ref destBuf, indent + 1, separator);
		}
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}


	/// <summary>
	/// Checks the array and size, then delegates, so whenever the checks pass the result is the
	/// same error code.
	/// </summary>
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
}
}

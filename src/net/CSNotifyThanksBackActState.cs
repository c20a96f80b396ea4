/*
 * Serializes a two-field record, bActNo then bActStat, through the TDR buffer types. The
 * byte-array overloads of pack, unpack, load and getSizeInfo check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and call the buffer overloads. Those overloads clamp cutVer, then
 * write or read the fields in declared order. That order is the wire layout, so pack, unpack and
 * load must change together. visualize renders the same fields as labelled text.
 */
using tsf4g_tdr_csharp;

namespace net
{
public class CSNotifyThanksBackActState : tsf4g_csharp_interface, IPackable, IUnpackable
{
	public CSNotifyThanksBackActState ()
	{
	}
	/// <summary>
	/// Both bounds are 1, so every cutVer clamps to 1 and the TDR_ERR_CUTVER_TOO_SMALL branch
	/// cannot fire unless BASEVERSION is raised.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array and a size larger than the array, for example size 4 with
		// a 2-byte array; a size below the array length is accepted.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;	
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType terr = pack(ref destBuf, cutVer);

		if (terr == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Only a successful pack assigns buffer and usedSize; on failure both keep the
			// caller's values.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// Worked example: cutVer 0 or 7 becomes 1, and cutVer 1 stays 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each field is one byte, so a successful pack adds two bytes in this order.
		terr = destBuf.writeUInt8(bActNo);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;	
		}

		terr = destBuf.writeUInt8(bActStat);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;	
		}

		return terr;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;	
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);

		// Unlike the pack wrapper, this sets usedSize from the reader even when unpack fails.
		usedSize = srcBuf.getUsedSize();

		return terr;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		terr = srcBuf.readUInt8(ref bActNo);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;	
		}

		terr = srcBuf.readUInt8(ref bActStat);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;	
		}

		return terr;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;	
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType terr = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return terr;
	}


	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// This call is the only difference from unpack. It runs before the version check, and
		// because srcBuf is passed by ref, the caller's reader keeps the change.
		srcBuf.disableEndian();

		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		terr = srcBuf.readUInt8(ref bActNo);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;	
		}

		terr = srcBuf.readUInt8(ref bActStat);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;	
		}

		return terr;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);

		// The text is copied out even on error, so a failed call can leave a partial dump in
		// buffer.
		buffer = destBuf.getVisualBuf();

		return terr;
	}


	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActNo]", "{0:d}", bActNo);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActStat]", "{0:d}", bActStat);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		return terr;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;	
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType terr =  getSizeInfo(srcBuf, ref sizeInfo);

		return terr;
	}

	public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves sizeInfo
		// unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	public byte bActNo;
	public byte bActStat;
}
}

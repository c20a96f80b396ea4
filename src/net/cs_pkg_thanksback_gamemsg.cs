/*
 * Defines five TDR message records that share one serialization pattern. CSReqGetThanksBackActData
 * and CSReqGetThanksBackActQualify each carry a uint dwReserved, and CSReqGetThanksBackActAward
 * carries bActNo. CSResGetThanksBackActAward carries bActNo then bRet, and
 * CSResGetThanksBackActData wraps a CSThanksBackActData that it creates in its constructor and
 * delegates to. In each class the byte-array overloads validate the array, wrap it in a reader or
 * writer, and call the buffer overloads, which clamp cutVer and process fields in declaration
 * order. The nested record works on its caller's buffer with the caller's clamped cutVer.
 */
using tsf4g_tdr_csharp;

namespace net
{
/// <summary>
/// Packs only dwReserved, so its encoded form is a single 32-bit unsigned value, and unpack and
/// load must read exactly that.
/// </summary>
public class CSReqGetThanksBackActData : tsf4g_csharp_interface, IPackable, IUnpackable
{
	public CSReqGetThanksBackActData ()
	{
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Does no work and always returns TDR_NO_ERROR; fields keep their C# defaults, so dwReserved
	/// stays 0 until assigned.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Every pack, unpack and load wrapper in this file applies these three rejections: a null
		// array, a zero-length array, or a size beyond the array length, such as size 10 with an
		// 8-byte array.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;	
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType terr = pack(ref destBuf, cutVer);

		// buffer and usedSize are assigned only on success, so after a failure usedSize still
		// holds whatever the caller passed in.
		if (terr == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// Clamping: 0 means the current version, and any value above CURRVERSION is lowered to it.
		// With both constants at 1, the result is always 1, and cutVer is not used to skip any
		// field.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		terr = destBuf.writeUInt32(dwReserved);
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

		// usedSize comes from the reader whether or not unpack succeeded, unlike the pack wrapper,
		// which assigns it only on success.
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

		terr = srcBuf.readUInt32(ref dwReserved);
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
		// Runs before the version check, so the setting applies even if load then returns an
		// error. The reader is passed by ref, so the caller's reader keeps the change. This call
		// is the only difference between load and unpack here.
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

		terr = srcBuf.readUInt32(ref dwReserved);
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

		// The string is assigned even when visualize fails, so it may hold only the lines printed
		// before the error.
		buffer = destBuf.getVisualBuf();

		return terr;
	}


	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints the label [dwReserved] with the value formatted by {0:d}, a decimal integer
		// format.
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwReserved]", "{0:d}", dwReserved);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		return terr;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Even with a valid array, the result is TDR_ERR_HAVE_NOT_SET_SIZEINFO, because the reader
		// overload below never computes a size.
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
		// Returns the not-set error without reading srcBuf or assigning sizeInfo, so callers must
		// check the code before using sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	public uint dwReserved;
}

/// <summary>
/// Its wire form is exactly the encoding of stActData. This class adds no bytes of its own and only
/// forwards the shared buffer and the clamped cutVer.
/// </summary>
public class CSResGetThanksBackActData : tsf4g_csharp_interface, IPackable, IUnpackable
{
	public CSResGetThanksBackActData ()
	{
		// Creating stActData here lets pack, unpack, load and visualize call into it directly;
		// setting the field to null would make those calls throw NullReferenceException.
		stActData = new CSThanksBackActData();
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;	
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType terr = pack(ref destBuf, cutVer);

		if (terr == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

		// The nested record receives the clamped cutVer (1 here), not the caller's raw value, and
		// writes into the same destBuf after anything already written.
		terr = stActData.pack(ref destBuf, cutVer);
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

		// Reads the nested record from the shared reader, and any error it reports is returned
		// unchanged.
		terr = stActData.unpack(ref srcBuf, cutVer);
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
		// Applied before the nested load, which receives the same reader by ref and so sees this
		// setting.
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

		// Uses load rather than unpack for the nested record, so the load path stays consistent
		// all the way down.
		terr = stActData.load(ref srcBuf, cutVer);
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

		buffer = destBuf.getVisualBuf();

		return terr;
	}


	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints only a [stActData] label; the nested fields follow from stActData.visualize
		// below.
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stActData]", true);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		// A negative indent passes through unchanged, while zero or more is increased by one so
		// nested lines sit one level deeper: indent 0 gives 1, indent 2 gives 3, and indent -1
		// stays -1.
		if (0 > indent)
		{
			terr = stActData.visualize(ref destBuf, indent, separator);
		}
		else
		{
			terr = stActData.visualize(ref destBuf, indent + 1, separator);
		}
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
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	public CSThanksBackActData stActData;
}

/// <summary>
/// Encodes only bActNo, a single byte, so a packed CSReqGetThanksBackActAward is one byte long.
/// </summary>
public class CSReqGetThanksBackActAward : tsf4g_csharp_interface, IPackable, IUnpackable
{
	public CSReqGetThanksBackActAward ()
	{
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;	
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType terr = pack(ref destBuf, cutVer);

		if (terr == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

		// Any change to this field's type or position must be mirrored in unpack and load, which
		// read bActNo back in the same place.
		terr = destBuf.writeUInt8(bActNo);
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

		// If the source holds no bytes past the current position, the read error is returned and
		// bActNo keeps its previous value only if readUInt8 does not assign on failure.
		terr = srcBuf.readUInt8(ref bActNo);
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
		// For a single byte field the setting has no visible effect here, but it still persists on
		// the caller's reader after return.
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

		return terr;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return terr;
	}


	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// Same label-and-decimal format as the other single-value records.
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActNo]", "{0:d}", bActNo);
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
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	public byte bActNo;
}

/// <summary>
/// Encodes bActNo then bRet as one byte each. Swapping the two writes in pack without also swapping
/// both reads would exchange the values on the receiving side.
/// </summary>
public class CSResGetThanksBackActAward : tsf4g_csharp_interface, IPackable, IUnpackable
{
	public CSResGetThanksBackActAward ()
	{
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;	
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType terr = pack(ref destBuf, cutVer);

		if (terr == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

		// A failure here stops pack before bRet is written, so the wrapper reports the error and
		// leaves usedSize unassigned.
		terr = destBuf.writeUInt8(bActNo);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;	
		}

		terr = destBuf.writeUInt8(bRet);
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

		// Second byte. If only one byte remains, this read fails after bActNo has already been
		// overwritten, and the wrapper still reports usedSize from the reader.
		terr = srcBuf.readUInt8(ref bRet);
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
		// Same reader setting as the other load methods, applied before either byte is read.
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

		// Kept in the same order as pack and unpack; load and unpack must agree on field order or
		// values swap.
		terr = srcBuf.readUInt8(ref bRet);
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
		// Printed after bActNo, so the text dump follows wire order.
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRet]", "{0:d}", bRet);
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
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	public byte bActNo;
	public byte bRet;
}

/// <summary>
/// Same layout as CSReqGetThanksBackActData, one uint dwReserved and nothing else, so the two
/// classes encode to identical bytes.
/// </summary>
public class CSReqGetThanksBackActQualify : tsf4g_csharp_interface, IPackable, IUnpackable
{
	public CSReqGetThanksBackActQualify ()
	{
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;	
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType terr = pack(ref destBuf, cutVer);

		if (terr == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

		// The only field, so a successful pack produces one 32-bit unsigned value.
		terr = destBuf.writeUInt32(dwReserved);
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

		// Assigned from the reader even if the read of dwReserved failed.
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

		terr = srcBuf.readUInt32(ref dwReserved);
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
		// Set before clamping, so it applies even when load goes on to return an error.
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

		terr = srcBuf.readUInt32(ref dwReserved);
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

		// Holds whatever was printed before any error.
		buffer = destBuf.getVisualBuf();

		return terr;
	}


	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwReserved]", "{0:d}", dwReserved);
		if (terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		return terr;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Passes validation only to reach the reader overload, which always returns
		// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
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
		// Never reads srcBuf or writes sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	public uint dwReserved;
}
}

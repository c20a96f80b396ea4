/*
 * Declares four message types that copy themselves to and from TDR byte buffers: a type/value
 * pair, a request holding one pair, a notification holding a counted array of up to 20 pairs, and
 * a record of activity display settings. Each type has two overloads of pack, unpack and load. The
 * byte-array overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and calls the
 * buffer overload. The buffer overload clamps cutVer, then writes or reads the fields in
 * declaration order. Container types pass the same buffer and cutVer to their nested pairs, so one
 * buffer carries the whole message in sequence. load differs from unpack by calling disableEndian
 * on the read buffer first, and in the notification it reads a fixed 20 pairs instead of the
 * counted number.
 */
using System;
namespace net
{
/// <summary>
/// A pair of a one-byte type and an Int32 value, always written and read in that order. It is
/// nested in both the request and the notification messages.
/// </summary>
public class SimpleActAttrPair : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public byte bType;
	public Int32 iValue;
	public SimpleActAttrPair()
	{
	}
	/// <summary>
	/// Both versions are 1, so after clamping cutVer is always 1, and the TDR_ERR_CUTVER_TOO_SMALL
	/// branches in this class cannot be reached.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	/// <summary>
	/// Returns no-error and changes no field.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before wrapping it. On
	/// success buffer and usedSize are written back; on failure usedSize is left as the caller
	/// passed it.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
		// buffer is a ref parameter, so the caller receives whatever array the write buffer
		// reports as its start.
		buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	/// <summary>
	/// Writes bType then iValue, returning the first error from the write buffer; the order here
	/// must match unpack and load or the fields would be read in the wrong order.
	/// </summary>
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0, or above CURRVERSION, is treated as the current version; for example 0
		// and 7 both become 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// On an error the method returns at once, so bytes already written for earlier fields stay
		// in the buffer.
		iRet = destBuf.writeUInt8(bType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iValue);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	/// <summary>
	/// Unlike pack, usedSize is set even when unpacking fails, so the caller learns how many bytes
	/// were consumed before the error.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref  srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	/// <summary>
	/// Reads straight into the fields; if the Int32 read fails, bType has already been overwritten
	/// with the new value.
	/// </summary>
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt8(ref bType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iValue);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	/// <summary>
	/// Same field order as unpack; the only difference is the disableEndian call on the read buffer
	/// before any read.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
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

		iRet = srcBuf.readUInt8(ref bType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iValue);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	/// <summary>
	/// The text is copied into buffer even when visualize returns an error, so it may hold only the
	/// fields printed before the failure.
	/// </summary>
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer= destBuf.getVisualBuf();
		return iRet;
	}
	/// <summary>
	/// Prints each field under its bracketed label in decimal, stopping at the first error.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "{0:d}", this.bType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", this.iValue);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	/// <summary>
	/// Checks the array length and size but not null, then defers to the buffer overload, which
	/// never sets sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed in.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

/// <summary>
/// A request carrying one pair; its packed form is just the pair's fields with no header of its
/// own.
/// </summary>
public class CSReqSetSimpleActAttr : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public SimpleActAttrPair stAttr;

	public CSReqSetSimpleActAttr()
	{
		// stAttr is created here so pack, unpack and load can call into it without a null check.
		stAttr = new SimpleActAttrPair();
	}
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
		buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The clamped cutVer is handed to the nested pair, which clamps it again the same way.
		iRet = this.stAttr.pack(ref destBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref  srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Fills the existing stAttr instance instead of creating a new one.
		iRet = this.stAttr.unpack(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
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

		// The nested load calls disableEndian on the same buffer again before reading the pair.
		iRet = this.stAttr.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer= destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Writes the [stAttr] label line before the nested fields are printed under it.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttr]", true);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
		return iRet;
		}
		// A negative indent is passed down unchanged; otherwise the nested fields go one level
		// deeper, for example indent 0 becomes 1.
		if (0 > indent)
		{
			iRet = stAttr.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stAttr.visualize(ref destBuf, indent + 1, separator);
		}
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

/// <summary>
/// A notification holding a count byte followed by that many pairs, with 20 as the highest count
/// pack, unpack and visualize accept.
/// </summary>
public class CSNotifySimpleActAttr : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public byte bAttrCnt;
	/// <summary>
	/// Preallocated with 20 entries; only the first bAttrCnt are packed, unpacked or printed.
	/// </summary>
	public SimpleActAttrPair[] astAttr;

	public CSNotifySimpleActAttr()
	{
		// Every slot gets its own pair object, so the pack and load loops can index into it
		// without meeting null.
		astAttr = new SimpleActAttrPair[20];
		for (int i=0;i<20;++i )
		{
			astAttr[i] = new SimpleActAttrPair();
		}
	}
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
		buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The count is written before it is checked, so an out-of-range count still leaves its
		// byte in the buffer when the error is returned.
		iRet = destBuf.writeUInt8(bAttrCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// A count above 20, such as 21, fails with TDR_ERR_REFER_SURPASS_COUNT before any pair is
		// written.
		if (20 < bAttrCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// If the caller has replaced astAttr with a shorter array, for example 2 entries with a
		// count of 3, packing fails instead of indexing past the end.
		if (astAttr.Length < bAttrCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

		// With a count of 3, the output is the count byte followed by three pairs; entries from
		// index 3 on are not written.
		for (int i = 0; i < bAttrCnt; ++i )
		{
			iRet = astAttr[i].pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref  srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt8(ref bAttrCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// bAttrCnt already holds the rejected value when this check fails, since the byte was read
		// straight into the field.
		if (20 < bAttrCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array is replaced only when it is shorter than the count; a shorter array can only
		// come from a caller assigning one. Entries past bAttrCnt keep their old values.
		if (astAttr.Length < bAttrCnt)
		{
			astAttr = new SimpleActAttrPair[bAttrCnt];
			for (int i=0;i<bAttrCnt;++i )
			{
				astAttr[i] = new SimpleActAttrPair();
			}
		}

		// Reads exactly bAttrCnt pairs, so the bytes consumed equal the count byte plus that many
		// pairs.
		for (int i = 0; i < bAttrCnt; ++i )
		{
			iRet = astAttr[i].unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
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

		iRet = srcBuf.readUInt8(ref bAttrCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// Ensures 20 slots exist, because the loop below always reads 20 pairs.
		if (astAttr.Length < 20)
		{
			astAttr = new SimpleActAttrPair[20 ];
			for (int i=0;i<20;++i )
			{
				astAttr[i] = new SimpleActAttrPair();
			}
		}

		// load reads all 20 pairs whatever bAttrCnt says, so it expects a fixed-size layout of the
		// count byte plus 20 pairs, which differs from what pack writes when the count is below
		// 20.
		for (int i = 0; i < 20; ++i )
		{
			iRet = astAttr[i].load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer= destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttrCnt]", "{0:d}", this.bAttrCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// The count is printed before this check, so a count above 20 leaves its line in the
		// output along with the error.
		if (20 < bAttrCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < bAttrCnt; ++i )
		{
			// Null entries are skipped with no output, and the loop moves to the next index.
			if(astAttr[i] != null)
			{
				// Labels each entry with its index i so nested output can be matched to array
				// positions.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttr]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
				return iRet;
				}
				if (0 > indent)
				{
					iRet = astAttr[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astAttr[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		}

		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}



/// <summary>
/// Holds an activity type, a show flag and a sort index, always written and read in that order.
/// </summary>
public class ActCtrlInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public Int32 iActType;
	public byte bShow;
	public Int32 iSortIndex;
	public ActCtrlInfo()
	{
	}
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
		buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Writes iActType, bShow and iSortIndex in sequence, returning the first error; unpack and
		// load read in the same order.
		iRet = destBuf.writeInt32(iActType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8(bShow);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iSortIndex);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref  srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Fields are overwritten as they are read, so a failure at bShow or iSortIndex leaves
		// iActType already updated.
		iRet = srcBuf.readInt32(ref iActType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref bShow);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iSortIndex);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// Same reads as unpack, after calling disableEndian on the read buffer.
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

		iRet = srcBuf.readInt32(ref iActType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref bShow);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iSortIndex);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer= destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActType]", "{0:d}", this.iActType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// bShow is printed as two hex digits, so a value of 1 shows as 0x01, while the two Int32
		// fields are printed in decimal.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bShow]", "0x{0:x2}", this.bShow);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSortIndex]", "{0:d}", this.iSortIndex);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	/// <summary>
	/// Checks length and size only, then defers to the buffer overload, which never fills sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}

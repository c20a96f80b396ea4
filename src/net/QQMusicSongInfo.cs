/*
 * Defines a record of four text fields, each kept as a zero-terminated byte string in its own
 * array, and converts it between that form and bytes. The pack and unpack pair use a
 * variable-length wire form: each field is a 4-byte byte count followed by the string bytes and
 * one zero byte. load reads a fixed-width form in which every field takes its full capacity and
 * has no count. The wrappers that take raw byte arrays check the array and size, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and delegate. visualize renders the fields as labelled text.
 */
using System;

namespace net
{
public class QQMusicSongInfo: IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Each field starts as an array at its full capacity, zero-filled by the runtime. Because the
	/// arrays are public, a caller can swap in a shorter array, and unpack regrows it when a longer
	/// string arrives.
	/// </summary>
	public QQMusicSongInfo()
	{
		szSongID = new byte[LENGTH_szSongID];
		szSongName = new byte[LENGTH_szSongName];
		szSinger = new byte[LENGTH_szSinger];
		szTime = new byte[LENGTH_szTime];
		}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Capacities count the terminating zero, so pack accepts at most 127, 127, 71 and 47 string
	/// bytes for the four fields. load reads exactly these widths, 376 bytes in total.
	/// </summary>
	public static readonly uint LENGTH_szSongID = 128;
	public static readonly uint LENGTH_szSongName = 128;
	public static readonly uint LENGTH_szSinger = 72;
	public static readonly uint LENGTH_szTime = 48;
	/// <summary>
	/// Does no work and always reports success. The record needs no setup beyond the constructor.
	/// </summary>
	public TdrError.ErrorType construct()
	{

		TdrError.ErrorType ret  =  TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
		}
	/// <summary>
	/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or when size exceeds its
	/// length. buffer and usedSize are written back only on success, so after a failure usedSize
	/// keeps the caller's value.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet  =  TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		
		return iRet;
	}
	/// <summary>
	/// Writes szSongID, szSongName, szSinger and szTime in that order. unpack expects the same
	/// order.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		
		TdrError.ErrorType ret  =  TdrError.ErrorType.TDR_NO_ERROR;

		
		// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. With both constants at 1,
		// inputs 0, 1 and 5 all end up as 1, which then passes the BASEVERSION check.
		if (cutVer == 0  ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		//for(variable)
		int save_pos0 = destBuf.getUsedSize();
		ret = (TdrError.ErrorType)destBuf.reserve(sizeof(uint));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		//String To CString
		int save_pos1 = destBuf.getUsedSize();
		int len = TdrTypeUtil.cstrlen(szSongID);
		// The length must leave room for the terminator. With a capacity of 128, a 128-byte string
		// is rejected with TDR_ERR_STR_LEN_TOO_BIG before anything further is written.
		if (len >= LENGTH_szSongID)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = (TdrError.ErrorType)destBuf.writeCString(szSongID, len);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// The terminator is written explicitly, so the stored count includes it. unpack relies on
		// this when it demands that the last byte be zero.
		ret = (TdrError.ErrorType)destBuf.writeUInt8((byte)0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// Counts the bytes written since the reserved slot. For a 3-byte string this is 3 plus the
		// terminator, giving 4, and the whole field takes 8 bytes.
		uint varSize = (uint)(destBuf.getUsedSize() - save_pos1);
		// Back-fills the reserved slot at save_pos0 without moving the write position, so the next
		// field follows the string directly.
		ret = (TdrError.ErrorType)destBuf.writeUInt32(varSize, save_pos0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		
		//for(variable)
		int save_pos2 = destBuf.getUsedSize();
		ret = (TdrError.ErrorType)destBuf.reserve(sizeof(uint));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		//String To CString
		int save_pos3 = destBuf.getUsedSize();
		int len1 = TdrTypeUtil.cstrlen(szSongName);
		if (len1 >= LENGTH_szSongName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = (TdrError.ErrorType)destBuf.writeCString(szSongName, len1);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		ret = (TdrError.ErrorType)destBuf.writeUInt8((byte)0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		uint varSize1 = (uint)(destBuf.getUsedSize() - save_pos3);
		ret = (TdrError.ErrorType)destBuf.writeUInt32(varSize1, save_pos2);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		
		//for(variable)
		int save_pos4 = destBuf.getUsedSize();
		ret = (TdrError.ErrorType)destBuf.reserve(sizeof(uint));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		//String To CString
		int save_pos5 = destBuf.getUsedSize();
		int len2 = TdrTypeUtil.cstrlen(szSinger);
		if (len2 >= LENGTH_szSinger)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = (TdrError.ErrorType)destBuf.writeCString(szSinger, len2);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		ret = (TdrError.ErrorType)destBuf.writeUInt8((byte)0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		uint varSize2 = (uint)(destBuf.getUsedSize() - save_pos5);
		ret = (TdrError.ErrorType)destBuf.writeUInt32(varSize2, save_pos4);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		
		//for(variable)
		int save_pos6 = destBuf.getUsedSize();
		ret = (TdrError.ErrorType)destBuf.reserve(sizeof(uint));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		//String To CString
		int save_pos7 = destBuf.getUsedSize();
		int len3 = TdrTypeUtil.cstrlen(szTime);
		if (len3 >= LENGTH_szTime)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = (TdrError.ErrorType)destBuf.writeCString(szTime, len3);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		ret = (TdrError.ErrorType)destBuf.writeUInt8((byte)0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		uint varSize3 = (uint)(destBuf.getUsedSize() - save_pos7);
		ret = (TdrError.ErrorType)destBuf.writeUInt32(varSize3, save_pos6);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		return ret;
		
	}
	/// <summary>
	/// usedSize is set whether or not unpacking succeeds, so after a failure it shows how far
	/// reading got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType result = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return result;
	}
	/// <summary>
	/// Reads each field's 4-byte count and then that many bytes, in pack's order. It stops at the
	/// first field whose count or content breaks the checks below.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		
		TdrError.ErrorType ret  =  TdrError.ErrorType.TDR_NO_ERROR;

		
		if (cutVer == 0  ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		uint szSongID_size = 0;
		ret = (TdrError.ErrorType)srcBuf.readUInt32(ref szSongID_size );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		// The count is checked against the unread bytes before any allocation, so a count larger
		// than the remaining input fails with TDR_ERR_SHORT_BUF_FOR_READ instead of allocating.
		if (szSongID_size > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		
		// A new array of exactly the incoming size is allocated only when the current one is too
		// small. A count above the capacity of 128 is rejected even if enough bytes remain.
		if (szSongID_size > szSongID.GetLength(0))
		{
			if (szSongID_size <= LENGTH_szSongID)
			{
				szSongID = new byte[szSongID_size];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		
		// A zero count cannot hold the terminator and is refused. The smallest valid field is a
		// count of 1 followed by a single zero byte.
		if (1 > szSongID_size)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		
		//CString
		ret = (TdrError.ErrorType)srcBuf.readCString(ref szSongID, (int)szSongID_size );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// The last byte read must be the terminator.
		if (szSongID[szSongID_size-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		// The first zero must be that last byte. For the 4 bytes 'a', 0, 'c', 0, cstrlen gives 1,
		// plus 1 is 2, which differs from 4, so embedded zeros fail with TDR_ERR_STR_LEN_CONFLICT.
		int szSongID_len = TdrTypeUtil.cstrlen(szSongID)+1;
		if (szSongID_size != szSongID_len)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		uint szSongName_size = 0;
		ret = (TdrError.ErrorType)srcBuf.readUInt32(ref szSongName_size );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		if (szSongName_size > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		
		if (szSongName_size > szSongName.GetLength(0))
		{
			if (szSongName_size <= LENGTH_szSongName)
			{
				szSongName = new byte[szSongName_size];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		
		if (1 > szSongName_size)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		
		//CString
		ret = (TdrError.ErrorType)srcBuf.readCString(ref szSongName, (int)szSongName_size );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		if (szSongName[szSongName_size-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		int szSongName_len = TdrTypeUtil.cstrlen(szSongName)+1;
		if (szSongName_size != szSongName_len)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		uint szSinger_size = 0;
		ret = (TdrError.ErrorType)srcBuf.readUInt32(ref szSinger_size );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		if (szSinger_size > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		
		if (szSinger_size > szSinger.GetLength(0))
		{
			if (szSinger_size <= LENGTH_szSinger)
			{
				szSinger = new byte[szSinger_size];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		
		if (1 > szSinger_size)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		
		//CString
		ret = (TdrError.ErrorType)srcBuf.readCString(ref szSinger, (int)szSinger_size );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		if (szSinger[szSinger_size-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		int szSinger_len = TdrTypeUtil.cstrlen(szSinger)+1;
		if (szSinger_size != szSinger_len)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		uint szTime_size = 0;
		ret = (TdrError.ErrorType)srcBuf.readUInt32(ref szTime_size );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		if (szTime_size > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		
		if (szTime_size > szTime.GetLength(0))
		{
			if (szTime_size <= LENGTH_szTime)
			{
				szTime = new byte[szTime_size];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		
		if (1 > szTime_size)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		
		//CString
		ret = (TdrError.ErrorType)srcBuf.readCString(ref szTime, (int)szTime_size );
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		if (szTime[szTime_size-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		int szTime_len = TdrTypeUtil.cstrlen(szTime)+1;
		if (szTime_size != szTime_len)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		
		return ret;
	}
	/// <summary>
	/// Same argument checks as unpack. usedSize is always set after reading.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType result = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return result;
	}
	/// <summary>
	/// Calls disableEndian on the read buffer before reading. Each field then takes a fixed slot of
	/// its capacity, with no count and no terminator checks.
	/// </summary>
	public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret  =  TdrError.ErrorType.TDR_NO_ERROR;

		
		if (cutVer == 0  ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		// Exactly 128 bytes are read whatever their content, and the array is regrown to full
		// capacity first if a caller shrank it.
		int szSongID_size = (int)LENGTH_szSongID;
		if (szSongID.GetLength(0) < szSongID_size)
		{
			szSongID = new byte[LENGTH_szSongID];
		}
		ret = (TdrError.ErrorType)srcBuf.readCString(ref szSongID, szSongID_size);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		int szSongName_size = (int)LENGTH_szSongName;
		if (szSongName.GetLength(0) < szSongName_size)
		{
			szSongName = new byte[LENGTH_szSongName];
		}
		ret = (TdrError.ErrorType)srcBuf.readCString(ref szSongName, szSongName_size);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		int szSinger_size = (int)LENGTH_szSinger;
		if (szSinger.GetLength(0) < szSinger_size)
		{
			szSinger = new byte[LENGTH_szSinger];
		}
		ret = (TdrError.ErrorType)srcBuf.readCString(ref szSinger, szSinger_size);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		int szTime_size = (int)LENGTH_szTime;
		if (szTime.GetLength(0) < szTime_size)
		{
			szTime = new byte[LENGTH_szTime];
		}
		ret = (TdrError.ErrorType)srcBuf.readCString(ref szTime, szTime_size);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		return ret;
	}
	/// <summary>
	/// Builds the text in a fresh TdrVisualBuf and hands back its string even when a field fails to
	/// print.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType result = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		
		return result;
	}
	/// <summary>
	/// Prints one labelled line per field, in wire order, using the given indent and separator, and
	/// stops at the first printing error.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		
		TdrError.ErrorType ret  =  TdrError.ErrorType.TDR_NO_ERROR;

		
		
		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSongID]", szSongID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSongName]", szSongName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSinger]", szSinger);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTime]", szTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		
		return ret;
	}
	/// <summary>
	/// Unlike the other wrappers, this one does not test buffer for null before reading its length.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		
		return ret;
	}
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		
		
	}
	/// <summary>
	/// The string fields are shared, mutable arrays. unpack and load may replace them with new
	/// arrays, so references held elsewhere can go stale.
	/// </summary>
	public byte[] szSongID;
	public byte[] szSongName;
	public byte[] szSinger;
	public byte[] szTime;
}
}

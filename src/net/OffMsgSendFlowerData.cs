/*
 * Serializes a flower-sending record of four fixed-size fields: two single bytes, a 32-bit
 * unsigned item number and a 32-bit signed count. pack, unpack and load all handle the fields in
 * the same order, with no length prefixes or nested types, so a record always occupies 1 + 1 + 4 +
 * 4 = 10 bytes. The byte[] overloads check the array, wrap it and delegate to the buffer
 * overloads, and visualize prints each field with the given indent and separator.
 */
using System;

using tsf4g_tdr_csharp;
namespace net{
public class OffMsgSendFlowerData:IPackable,IUnpackable,tsf4g_csharp_interface
{
	/// <summary>
	/// Both versions are 1, so any requested cutVer becomes 1 after the clamp in pack, unpack and
	/// load.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	/// <summary>
	/// bAnonymous occupies a full byte, so any value from 0 to 255 is sent unchanged.
	/// </summary>
	public byte bAnonymous;//real_type:tdr_uint8_t

	public byte bSenderCountryID;//real_type:tdr_uint8_t

	public uint dwFlowerItemNO;//real_type:tdr_uint32_t

	/// <summary>
	/// Signed, so negative counts pack and unpack unchanged; nothing in this type checks the range.
	/// </summary>
	public Int32 iSendFlowerCnt;//real_type:tdr_int32_t


	public TdrError.ErrorType construct()
	{
		// No fields need setting up; all four keep their default of 0.
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size,
		ref int usedSize, UInt32 cutVer)
	{
		
		// size must not exceed the array length; for example, size 10 on an 8-byte array is
		// refused here.
		if (buffer == null
			||	(buffer.GetLength(0) == 0)
			|| (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf hostBuffer = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref hostBuffer, cutVer);
		// buffer and usedSize are written back only when every field was packed.
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = hostBuffer.getBeginPtr();
			usedSize = hostBuffer.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// The order of these writes defines the wire order and must match unpack and load.
		iRet = destBuf.writeUInt8(bAnonymous);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = destBuf.writeUInt8(bSenderCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = destBuf.writeUInt32(dwFlowerItemNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		// After this write the writer has advanced 10 bytes from where pack started.
		iRet = destBuf.writeInt32(iSendFlowerCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
	
		return iRet;		
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size,
		ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null
			||	(buffer.GetLength(0) == 0)
			|| (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostBuffer = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref hostBuffer, cutVer);
		// usedSize is set even on failure, reporting how far the reader got.
		usedSize = hostBuffer.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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
		
		// Fields are assigned as they are read, so a short buffer fails at the first field that
		// does not fit, with the earlier fields already overwritten.
		iRet = srcBuf.readUInt8(ref bAnonymous);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = srcBuf.readUInt8(ref bSenderCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = srcBuf.readUInt32(ref dwFlowerItemNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = srcBuf.readInt32(ref iSendFlowerCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
	
		return iRet;		
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size,
		ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null
			||	(buffer.GetLength(0) == 0)
			|| (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref hostReadBuf, cutVer);
		usedSize = hostReadBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// load differs from unpack only in calling disableEndian before reading; the field order
		// is the same.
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
		
		iRet = srcBuf.readUInt8(ref bAnonymous);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = srcBuf.readUInt8(ref bSenderCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = srcBuf.readUInt32(ref dwFlowerItemNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = srcBuf.readInt32(ref iSendFlowerCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
	
		return iRet;		
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref hostVisualBuf,indent, separator);
		buffer = hostVisualBuf.getVisualBuf();
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent,
				separator, "[bAnonymous]","0x{0:x2}",bAnonymous);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent,
				separator, "[bSenderCountryID]","0x{0:x2}",bSenderCountryID);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		// The 32-bit values print in decimal (for example 12), while the byte fields print as two
		// hex digits (for example 0x0c).
		iRet = TdrBufUtil.printVariable(ref destBuf, indent,
				separator, "[dwFlowerItemNO]","{0:d}",dwFlowerItemNO);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent,
				separator, "[iSendFlowerCnt]","{0:d}",iSendFlowerCnt);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;	
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostReadBuffer = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(hostReadBuffer, ref sizeInfo);

		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		// Always reports that no size info is defined for this type.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}

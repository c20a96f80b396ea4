/*
 * Serializes a command record made of a one-byte command type followed by a friend-message payload
 * whose shape is chosen by that same byte. Each of pack, unpack, load and visualize handles
 * bOperCmdType first and then passes it as the selector to the OfflineFriendMsgData member, so the
 * byte must always come before the payload. The byte[] overloads only check the array, wrap it in
 * a TDR reader or writer, and delegate to the buffer-based overloads, which hold the field logic.
 */
using System;

using tsf4g_tdr_csharp;
namespace net{
public class OffMsgFriendOperCmd:IPackable,IUnpackable,tsf4g_csharp_interface
{
	public OffMsgFriendOperCmd()
	{
		// The payload holder is created up front so every method can call into it directly; the
		// union's own member is still created later, per selector.
		stFriendMsgData = new OfflineFriendMsgData();
	}
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	/// <summary>
	/// Acts as the union selector for stFriendMsgData: with the union shown, only value 1 carries a
	/// payload, and any other value makes the payload contribute no bytes.
	/// </summary>
	public byte bOperCmdType;//real_type:tdr_uint8_t

	public OfflineFriendMsgData stFriendMsgData;
	//meta:OfflineFriendMsgData

	public TdrError.ErrorType construct()
	{
		// Nothing needs setting up; success is returned without touching either field.
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size,
		ref int usedSize, UInt32 cutVer)
	{
		
		// Rejects a null or empty array, and a size larger than the array (for example size 64 on
		// a 32-byte array), before any writer is built.
		if (buffer == null
			||	(buffer.GetLength(0) == 0)
			|| (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf hostBuffer = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref hostBuffer, cutVer);
		// buffer and usedSize are written back only on success, so after a failure the caller's
		// usedSize keeps its old value.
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
		// Clamps the requested version: 0, or any value above CURRVERSION such as 5, becomes
		// CURRVERSION, which is 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = destBuf.writeUInt8(bOperCmdType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		
		// Widened to Int64 because the union takes its selector in that type; with bOperCmdType 1
		// the invite message is packed right after this byte.
		Int64 selector0 = (Int64)(bOperCmdType);
		iRet = stFriendMsgData.pack(selector0, ref destBuf, cutVer);
		if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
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
		// usedSize is set even when unpack fails, reporting how far the reader got.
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
		
		// The selector byte has to be read before the payload, because the payload's layout
		// depends on it.
		iRet = srcBuf.readUInt8(ref bOperCmdType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		
		Int64 selector0 = (Int64)(bOperCmdType);
		iRet = stFriendMsgData.unpack(selector0, ref srcBuf, cutVer);
		if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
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
		// load calls disableEndian on the reader before reading anything, and the union's load
		// does the same.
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
		
		iRet = srcBuf.readUInt8(ref bOperCmdType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		Int64 union_selector0 = 0;
		union_selector0 = bOperCmdType;
		iRet = stFriendMsgData.load(union_selector0, ref srcBuf, cutVer);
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
		
		// Prints the selector as two hex digits, for example 0x01 for 1.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent,
				separator, "[bOperCmdType]","0x{0:x2}",bOperCmdType);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent,
				separator, "[stFriendMsgData]", true);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		// The payload is printed after its [stFriendMsgData] header and is chosen by the same
		// selector byte.
		Int64 union_selector2 = (Int64)(bOperCmdType);
		if (0 > indent)//the parent struct or union print it
		{
			iRet = stFriendMsgData.visualize(union_selector2, ref destBuf, indent, separator);
		}
		else//print the struct self
		{
			iRet = stFriendMsgData.visualize(union_selector2, ref destBuf, indent+1, separator);
		}
		if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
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
		// Always reports that no size info is defined for this type, leaving sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}

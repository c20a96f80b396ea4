/*
 * Holds the payload union used by OffMsgFriendOperCmd: the caller's selector decides which member
 * is packed, unpacked, loaded or printed, and with the one member shown, only selector 1 maps to
 * OfflineInviteFriendMsg. Any other selector is accepted without error: pack and unpack write or
 * read nothing and return success, and select returns null, so construct, load and visualize do
 * nothing. The selector is not stored here, so the same value has to be passed to every call for
 * one record.
 */
using System;

using tsf4g_tdr_csharp;
namespace net{
public class OfflineFriendMsgData
{
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;

	/// <summary>
	/// Stays null until selector 1 reaches select or unpack.
	/// </summary>
	public OfflineInviteFriendMsg stOfflineInviteFriendMsg=null;
	
	public OfflineFriendMsgData()
	{
	}
		
	/// <summary>
	/// Creates the invite member on first use for selector 1, so even construct and visualize
	/// allocate it.
	/// </summary>
	public tsf4g_csharp_interface select(Int64 selector)
	{
		if (selector == 1)
		{
			if (null == stOfflineInviteFriendMsg)
			{
				stOfflineInviteFriendMsg = new OfflineInviteFriendMsg();
			}
			return (tsf4g_csharp_interface)stOfflineInviteFriendMsg;
		}
		return null;
	}

	public TdrError.ErrorType construct(Int64 selector)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		tsf4g_csharp_interface hostStruct = select(selector);
		if (null != hostStruct)
		{
			return hostStruct.construct();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size,
		ref int usedSize, UInt32 cutVer)
	{
		if (buffer.GetLength(0) == 0
			|| (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);

		// Delegates with the same selector; buffer and usedSize are written back only on success.
		TdrError.ErrorType iRet = pack(selector, ref hostWriteBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = hostWriteBuf.getBeginPtr();
			usedSize = hostWriteBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Unlike unpack and select, pack does not create the member: selector 1 with a null member
		// returns an error rather than packing an empty payload.
		if (selector == 1)
		{
			if (null == stOfflineInviteFriendMsg)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			iRet = stOfflineInviteFriendMsg.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size,
		ref int usedSize, UInt32 cutVer)
	{
		if (buffer.GetLength(0) == 0
			|| (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(selector, ref hostReadBuf, cutVer);
		usedSize = hostReadBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// unpack creates the member when needed so there is an object to read into.
		if (selector == 1)
		{
			if (null == stOfflineInviteFriendMsg)
			{
				stOfflineInviteFriendMsg = new OfflineInviteFriendMsg();
			}
			iRet = stOfflineInviteFriendMsg.unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size,
		ref int usedSize, UInt32 cutVer)
	{
		if (buffer.GetLength(0) == 0
			|| (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(selector, ref hostReadBuf, cutVer);
		usedSize = hostReadBuf.getUsedSize();
		return iRet;

	}

	public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		srcBuf.disableEndian();
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// load goes through select, which creates the member for selector 1 and returns null for
		// any other selector, in which case nothing is read.
		tsf4g_csharp_interface hostStruct = select(selector);
		if (null != hostStruct)
		{
			return hostStruct.load(ref srcBuf, cutVer);
		}

		return iRet;
	}
	
	public TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
	{
		TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(selector, ref hostVisualBuf,indent, separator);
		buffer = hostVisualBuf.getVisualBuf();
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		tsf4g_csharp_interface hostStruct = select(selector);
		if (null != hostStruct)
		{
			// The member prints itself at the indent it is given; the caller prints the header
			// line before this call.
			return hostStruct.visualize(ref destBuf, indent, separator);
		}
		return iRet;
	}

}
}

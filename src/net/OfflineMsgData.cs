/*
 * Defines offline-message records that can be written to and read from bytes, and a union type
 * that holds one of them, picked by a numeric selector. Each record's byte-array entry points
 * check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, call the overload that takes a buffer
 * object, and report how many bytes were used. The buffer overloads first bring the requested cut
 * version into the range [BASEVERSION, CURRVERSION], then write or read the fields in declaration
 * order. OfflineMsgContentData stores no selector: the caller passes it on every call, and reads
 * must use the same selector and cut version as the write, since the bytes do not say which member
 * follows. select creates the chosen member on demand; construct, load and visualize dispatch
 * through it, and selector 11 is handled inline as a plain int.
 */
namespace net
{
/// <summary>
/// Two one-byte fields, always in the order bOldKingID then bNewKingID. pack, unpack and load all
/// keep that order, so changing it in one place breaks data produced or read by the others.
/// </summary>
public class OffMsgSgzKingIDChg : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// BASEVERSION and CURRVERSION are both 1, so after clamping every cut version this record sees
	/// is 1 and the TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public byte bOldKingID;	/* 上一个皇帝ID */
	public byte bNewKingID;	/* 新皇帝ID 0表示暂时没有皇帝 */
	/// <summary>
	/// Does no work and reports success; a new instance's fields are still at their C# default of
	/// 0.
	/// </summary>
	public TdrError.ErrorType construct ()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	
	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are only
	/// changed on success; after any error both keep their old values.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		// The write buffer is limited to size bytes, so a size of 1 leaves no room for the second
		// field and the second write returns its error.
		TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
	
	
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr ();
			usedSize = destBuf.getUsedSize ();
		}
	
		return ret;
	}
	
	/// <summary>
	/// Writes into a buffer the caller already holds. A union or an enclosing record uses this
	/// overload to add these bytes after whatever it has already written.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		// A cut version of 0 or above CURRVERSION becomes CURRVERSION. Example: 0 becomes 1, and 7
		// becomes 1.
		if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		// Each failing write returns at once. Bytes already written stay in destBuf, and the
		// byte-array pack then leaves usedSize unchanged.
		ret = destBuf.writeUInt8(bOldKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		ret = destBuf.writeUInt8(bNewKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		return ret;
	}
	
	/// <summary>
	/// Unlike pack, this sets usedSize even when reading fails, so the caller can see how far the
	/// read got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
	
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize ();
	
		return ret;
	}
	
	/// <summary>
	/// Reads the fields in the same order pack writes them. A failed first read leaves bNewKingID
	/// at its earlier value.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		ret = srcBuf.readUInt8(ref bOldKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		ret = srcBuf.readUInt8(ref bNewKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		return ret;
	}
	
	/// <summary>
	/// Same checks and flow as the byte-array unpack, but dispatches to load.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		
		TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
	
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize ();
	
		return ret;
	}
	
	
	/// <summary>
	/// Differs from unpack only by calling disableEndian first. For one-byte fields byte order does
	/// not change the values. The call acts on the caller's buffer object, so its effect outlasts
	/// this method.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		ret = srcBuf.readUInt8(ref bOldKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		ret = srcBuf.readUInt8(ref bNewKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		return ret;
	}
	
	/// <summary>
	/// Builds a new TdrVisualBuf and copies its text out even if printing failed, so a partial
	/// listing is still returned alongside the error.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf ();
		TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf ();
		return ret;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		// Printed as two lowercase hex digits: 5 becomes "0x05" and 255 becomes "0xff".
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOldKingID]", "0x{0:x2}", bOldKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNewKingID]", "0x{0:x2}", bNewKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		return ret;
	}
	
	/// <summary>
	/// Checks the array size, then hands off to the overload below, so the result is never success.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
	
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
	
		return ret;
	}
	
	/// <summary>
	/// This record declares no size-information field, so the result is always
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

/// <summary>
/// Same two-byte layout and method flow as OffMsgSgzKingIDChg, with bKingID written first and
/// bCityCnt second. Because it is one byte, bCityCnt ranges from 0 to 255.
/// </summary>
public class OffMsgSgzKingAward : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public byte bKingID;	/* 新皇帝ID */
	public byte bCityCnt;	/* 获得城市数量 */
	/// <summary>
	/// Does no work and reports success; the fields are not reset.
	/// </summary>
	public TdrError.ErrorType construct ()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	
	/// <summary>
	/// Returns buffer and usedSize only on success, as the record above does.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
	
	
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr ();
			usedSize = destBuf.getUsedSize ();
		}
	
		return ret;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		// Clamps the cut version to 1, so the BASEVERSION check that follows always passes.
		if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		ret = destBuf.writeUInt8(bKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		ret = destBuf.writeUInt8(bCityCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		return ret;
	}
	
	/// <summary>
	/// Sets usedSize whether or not reading succeeds.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
	
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize ();
	
		return ret;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		ret = srcBuf.readUInt8(ref bKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		ret = srcBuf.readUInt8(ref bCityCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		return ret;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		
		TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
	
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize ();
	
		return ret;
	}
	
	
	/// <summary>
	/// Calls disableEndian on the caller's buffer before reading two single bytes; otherwise the
	/// same as unpack.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		ret = srcBuf.readUInt8(ref bKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		ret = srcBuf.readUInt8(ref bCityCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		return ret;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf ();
		TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf ();
		return ret;
	}
	
	/// <summary>
	/// Both fields are printed in hex, so a city count of 12 appears as "0x0c".
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bKingID]", "0x{0:x2}", bKingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCityCnt]", "0x{0:x2}", bCityCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	
		return ret;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
	
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
	
		return ret;
	}
	
	/// <summary>
	/// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not written.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

/// <summary>
/// Union of offline-message payloads. One field is meaningful at a time, chosen by the selector the
/// caller passes. Members without a VERSION_ constant exist from BASEVERSION 1 on.
/// </summary>
public class OfflineMsgContentData
{
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// CURRVERSION is 28, the highest VERSION_ value below, so a cut version of 0 enables every
	/// member.
	/// </summary>
	public static readonly uint CURRVERSION = 28;
	public OffMsgP2pChatData stOffMsgP2pChatData;
	public OffMsgFriendOperCmd stOffMsgFriendOperCmd;
	public OffMsgP2pChatVoiceData stOffMsgP2pChatVoiceData;
	public OffMsgSendFlowerData stOffMsgSendFlowerData;
	public DBQunyingBattleData stOffMsgQunyingBattleData;
	public OffMsgNoticeInfo stOffMsgNoticeInfo;
	public OffMsgGoldUpdateInfo stOffMsgGoldUpdateInfo;
	/// <summary>
	/// A member with a VERSION_ constant is written or read only when the clamped cut version is at
	/// least that value. Example: at cut version 3, selector 8 writes no bytes.
	/// </summary>
	public static readonly uint VERSION_stOffMsgMarriageChange = 4;
	public OffMsgMarriageChange stOffMsgMarriageChange;
	public static readonly uint VERSION_stOffMsgDeliveryTpayGoods = 4;
	public OffMsgDeliveryTpayGoods stOffMsgDeliveryTpayGoods;
	public static readonly uint VERSION_stOffMsgNotifyPayAmount = 5;
	public OffMsgNotifyPayAmount stOffMsgNotifyPayAmount;
	public static readonly uint VERSION_iOffMsgSetBetAwardTime = 8;
	/// <summary>
	/// Selector 11 has no object behind it: the int is read and written directly, which is why
	/// select returns null for 11 and the other methods handle it inline.
	/// </summary>
	public int iOffMsgSetBetAwardTime;	/* 设置奖池奖励时间 */
	public static readonly uint VERSION_stOffMsgYuanzhengAward = 22;
	public OffMsgYuanzhengAward stOffMsgYuanzhengAward;	/* 远征跨服奖励*/
	public static readonly uint VERSION_stOffMsgSgzKingIDChg = 28;
	public OffMsgSgzKingIDChg stOffMsgSgzKingIDChg;	/* 三国志皇帝的ID改变 */
	public static readonly uint VERSION_stOffMsgSgzKingAward = 28;
	public OffMsgSgzKingAward stOffMsgSgzKingAward;	/* 皇帝奖励*/
	/// <summary>
	/// Maps selectors 1 to 10 and 12 to 14 to their members. A member is created if its field is
	/// null, and that same instance is returned on later calls. Callers treat a null return as
	/// "selector 11 or unknown".
	/// </summary>
	public tsf4g_csharp_interface select (long selector)
	{
		if (1 == selector)
		{
			if (null == stOffMsgP2pChatData)
			{
				stOffMsgP2pChatData = new OffMsgP2pChatData ();
			}
			return stOffMsgP2pChatData;
		}
	
		if (2 == selector)
		{
			if (null == stOffMsgFriendOperCmd)
			{
				stOffMsgFriendOperCmd = new OffMsgFriendOperCmd ();
			}
			return stOffMsgFriendOperCmd;
		}
	
		if (3 == selector)
		{
			if (null == stOffMsgP2pChatVoiceData)
			{
				stOffMsgP2pChatVoiceData = new OffMsgP2pChatVoiceData ();
			}
			return stOffMsgP2pChatVoiceData;
		}
	
		if (4 == selector)
		{
			if (null == stOffMsgSendFlowerData)
			{
				stOffMsgSendFlowerData = new OffMsgSendFlowerData ();
			}
			return stOffMsgSendFlowerData;
		}
	
		if (5 == selector)
		{
			if (null == stOffMsgQunyingBattleData)
			{
				stOffMsgQunyingBattleData = new DBQunyingBattleData ();
			}
			return stOffMsgQunyingBattleData;
		}
	
		if (6 == selector)
		{
			if (null == stOffMsgNoticeInfo)
			{
				stOffMsgNoticeInfo = new OffMsgNoticeInfo ();
			}
			return stOffMsgNoticeInfo;
		}
	
		if (7 == selector)
		{
			if (null == stOffMsgGoldUpdateInfo)
			{
				stOffMsgGoldUpdateInfo = new OffMsgGoldUpdateInfo ();
			}
			return stOffMsgGoldUpdateInfo;
		}
	
		if (8 == selector)
		{
			if (null == stOffMsgMarriageChange)
			{
				stOffMsgMarriageChange = new OffMsgMarriageChange ();
			}
			return stOffMsgMarriageChange;
		}
	
		if (9 == selector)
		{
			if (null == stOffMsgDeliveryTpayGoods)
			{
				stOffMsgDeliveryTpayGoods = new OffMsgDeliveryTpayGoods ();
			}
			return stOffMsgDeliveryTpayGoods;
		}
	
		if (10 == selector)
		{
			if (null == stOffMsgNotifyPayAmount)
			{
				stOffMsgNotifyPayAmount = new OffMsgNotifyPayAmount ();
			}
			return stOffMsgNotifyPayAmount;
		}
	
		// There is no selector 11 branch here; that case falls through to the null return.
		if (12 == selector)
		{
			if (null == stOffMsgYuanzhengAward)
			{
				stOffMsgYuanzhengAward = new OffMsgYuanzhengAward ();
			}
			return stOffMsgYuanzhengAward;
		}
	
		if (13 == selector)
		{
			if (null == stOffMsgSgzKingIDChg)
			{
				stOffMsgSgzKingIDChg = new OffMsgSgzKingIDChg ();
			}
			return stOffMsgSgzKingIDChg;
		}
	
		if (14 == selector)
		{
			if (null == stOffMsgSgzKingAward)
			{
				stOffMsgSgzKingAward = new OffMsgSgzKingAward ();
			}
			return stOffMsgSgzKingAward;
		}
	
		// Reached for selector 11 and for any unknown value such as 0 or 15.
		return null;
	}
	
	
	
	/// <summary>
	/// The call to select creates the chosen member if it is missing, then that member's construct
	/// runs. Selector 11 sets the int to 0, and any other selector returns success without changing
	/// anything.
	/// </summary>
	public TdrError.ErrorType construct (long selector)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		tsf4g_csharp_interface ho = select (selector);
		if (null != ho)
		{
				return ho.construct();
		}
	
		if (11 == selector)
		{
				this.iOffMsgSetBetAwardTime = 0;
	
		}
		return ret;
	}
	
	/// <summary>
	/// Checks only the array's length against size, then returns buffer and usedSize only when
	/// packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
	
		TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr ();
			usedSize = destBuf.getUsedSize ();
		}
	
		return ret;
	}
	
	/// <summary>
	/// Writes only the selected member. Unlike unpack, it never creates a member, so a null field
	/// returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. An unknown selector writes nothing and returns
	/// success.
	/// </summary>
	public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
	{
		// Example: cut version 0 becomes 28, 30 becomes 28, and 3 stays 3, so version-gated
		// members newer than 3 are skipped.
		if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (1 == selector)
		{
			if (null == stOffMsgP2pChatData)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = stOffMsgP2pChatData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (2 == selector)
		{
			if (null == stOffMsgFriendOperCmd)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = stOffMsgFriendOperCmd.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (3 == selector)
		{
			if (null == stOffMsgP2pChatVoiceData)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = stOffMsgP2pChatVoiceData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (4 == selector)
		{
			if (null == stOffMsgSendFlowerData)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = stOffMsgSendFlowerData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (5 == selector)
		{
			if (null == stOffMsgQunyingBattleData)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = stOffMsgQunyingBattleData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (6 == selector)
		{
			if (null == stOffMsgNoticeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = stOffMsgNoticeInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (7 == selector)
		{
			if (null == stOffMsgGoldUpdateInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = stOffMsgGoldUpdateInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (8 == selector)
		{
			// If the cut version is below 4, this branch writes nothing and returns success, even
			// when stOffMsgMarriageChange is null.
			if (VERSION_stOffMsgMarriageChange <= cutVer) {
				if (null == stOffMsgMarriageChange)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				ret = stOffMsgMarriageChange.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
		else if (9 == selector)
		{
			if (VERSION_stOffMsgDeliveryTpayGoods <= cutVer) {
				if (null == stOffMsgDeliveryTpayGoods)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				ret = stOffMsgDeliveryTpayGoods.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
		else if (10 == selector)
		{
			if (VERSION_stOffMsgNotifyPayAmount <= cutVer) {
				if (null == stOffMsgNotifyPayAmount)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				ret = stOffMsgNotifyPayAmount.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
		else if (11 == selector)
		{
			// From version 8 on, selector 11 writes the int through writeInt32. Below 8 it writes
			// nothing.
			if (VERSION_iOffMsgSetBetAwardTime <= cutVer) {
				ret = destBuf.writeInt32(this.iOffMsgSetBetAwardTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
		else if (12 == selector)
		{
			if (VERSION_stOffMsgYuanzhengAward <= cutVer) {
				if (null == stOffMsgYuanzhengAward)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				ret = stOffMsgYuanzhengAward.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
		else if (13 == selector)
		{
			// Selectors 13 and 14 need version 28, which equals CURRVERSION. Only a cut version of
			// 0 or 28 and above writes them; 27 writes zero bytes.
			if (VERSION_stOffMsgSgzKingIDChg <= cutVer) {
				if (null == stOffMsgSgzKingIDChg)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				ret = stOffMsgSgzKingIDChg.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
		else if (14 == selector)
		{
			if (VERSION_stOffMsgSgzKingAward <= cutVer) {
				if (null == stOffMsgSgzKingAward)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				ret = stOffMsgSgzKingAward.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
	
		return ret;
	}
	
	
	/// <summary>
	/// Sets usedSize even when reading fails, matching the record types.
	/// </summary>
	public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
	
		TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize ();
	
		return ret;
	}
	
	/// <summary>
	/// For the selected member, creates it if missing and then reads it. If the cut version is too
	/// old for a gated member, the member is reset through construct instead and no bytes are
	/// consumed, which matches what pack writes for that version. An unknown selector reads nothing
	/// and returns success.
	/// </summary>
	public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (1 == selector)
		{
			if (null == stOffMsgP2pChatData)
			{
				stOffMsgP2pChatData = new OffMsgP2pChatData ();
			}
			ret = stOffMsgP2pChatData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (2 == selector)
		{
			if (null == stOffMsgFriendOperCmd)
			{
				stOffMsgFriendOperCmd = new OffMsgFriendOperCmd ();
			}
			ret = stOffMsgFriendOperCmd.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (3 == selector)
		{
			if (null == stOffMsgP2pChatVoiceData)
			{
				stOffMsgP2pChatVoiceData = new OffMsgP2pChatVoiceData ();
			}
			ret = stOffMsgP2pChatVoiceData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (4 == selector)
		{
			if (null == stOffMsgSendFlowerData)
			{
				stOffMsgSendFlowerData = new OffMsgSendFlowerData ();
			}
			ret = stOffMsgSendFlowerData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (5 == selector)
		{
			if (null == stOffMsgQunyingBattleData)
			{
				stOffMsgQunyingBattleData = new DBQunyingBattleData ();
			}
			ret = stOffMsgQunyingBattleData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (6 == selector)
		{
			if (null == stOffMsgNoticeInfo)
			{
				stOffMsgNoticeInfo = new OffMsgNoticeInfo ();
			}
			ret = stOffMsgNoticeInfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (7 == selector)
		{
			if (null == stOffMsgGoldUpdateInfo)
			{
				stOffMsgGoldUpdateInfo = new OffMsgGoldUpdateInfo ();
			}
			ret = stOffMsgGoldUpdateInfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		else if (8 == selector)
		{
			// Reading happens only when the cut version is 4 or above, mirroring the check in
			// pack.
			if (VERSION_stOffMsgMarriageChange <= cutVer) {
				if (null == stOffMsgMarriageChange)
				{
					stOffMsgMarriageChange = new OffMsgMarriageChange ();
				}
				ret = stOffMsgMarriageChange.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				// select creates the member if needed, so the result is never null for selector 8.
				// construct then sets defaults in place of data the old version did not carry.
				ret = select(selector).construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
		else if (9 == selector)
		{
			if (VERSION_stOffMsgDeliveryTpayGoods <= cutVer) {
				if (null == stOffMsgDeliveryTpayGoods)
				{
					stOffMsgDeliveryTpayGoods = new OffMsgDeliveryTpayGoods ();
				}
				ret = stOffMsgDeliveryTpayGoods.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				ret = select(selector).construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
		else if (10 == selector)
		{
			if (VERSION_stOffMsgNotifyPayAmount <= cutVer) {
				if (null == stOffMsgNotifyPayAmount)
				{
					stOffMsgNotifyPayAmount = new OffMsgNotifyPayAmount ();
				}
				ret = stOffMsgNotifyPayAmount.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				ret = select(selector).construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
		else if (11 == selector)
		{
			if (VERSION_iOffMsgSetBetAwardTime <= cutVer) {
				// Reads four bytes through readInt32 when the cut version is at least 8.
				ret = srcBuf.readInt32(ref this.iOffMsgSetBetAwardTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				// Data older than version 8 has no value for this field, so it is set to 0, as
				// construct does.
				this.iOffMsgSetBetAwardTime = 0;
			}
		}
	
		else if (12 == selector)
		{
			if (VERSION_stOffMsgYuanzhengAward <= cutVer) {
				if (null == stOffMsgYuanzhengAward)
				{
					stOffMsgYuanzhengAward = new OffMsgYuanzhengAward ();
				}
				ret = stOffMsgYuanzhengAward.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				ret = select(selector).construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
		else if (13 == selector)
		{
			if (VERSION_stOffMsgSgzKingIDChg <= cutVer) {
				if (null == stOffMsgSgzKingIDChg)
				{
					stOffMsgSgzKingIDChg = new OffMsgSgzKingIDChg ();
				}
				ret = stOffMsgSgzKingIDChg.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				// At cut version 27 or lower this resets stOffMsgSgzKingIDChg and consumes no
				// bytes.
				ret = select(selector).construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
		else if (14 == selector)
		{
			if (VERSION_stOffMsgSgzKingAward <= cutVer) {
				if (null == stOffMsgSgzKingAward)
				{
					stOffMsgSgzKingAward = new OffMsgSgzKingAward ();
				}
				ret = stOffMsgSgzKingAward.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				ret = select(selector).construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
	
	
		return ret;
	}
	
	
	/// <summary>
	/// Same checks and usedSize handling as the byte-array unpack, but dispatches to load.
	/// </summary>
	public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
	
		TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize ();
	
		return ret;
	}
	
	/// <summary>
	/// Calls disableEndian before clamping the cut version. Members reached through select are
	/// loaded with the clamped version and no VERSION_ check of their own; only selector 11
	/// compares against its version constant here.
	/// </summary>
	public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// select creates a missing member, so this path never reports a null selected field.
		tsf4g_csharp_interface ho = select(selector);
		if (null != ho)
		{
			return ho.load(ref srcBuf, cutVer);
		}
	
		else if (11 == selector)
		{
			if (VERSION_iOffMsgSetBetAwardTime <= cutVer) {
				ret = srcBuf.readInt32(ref this.iOffMsgSetBetAwardTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				// For a cut version below 8, no bytes are read and the int becomes 0.
				this.iOffMsgSetBetAwardTime = 0;
			}
		}
	
	
		return ret;
	}
	
	
	/// <summary>
	/// Returns whatever text was produced, together with the error code, even if printing stopped
	/// part-way.
	/// </summary>
	public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf ();
		TdrError.ErrorType ret = visualize (selector, ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf ();
		return ret;
	}
	
	/// <summary>
	/// select creates the member as a side effect, so visualizing an empty union allocates the
	/// chosen member and prints its defaults. An unknown selector prints nothing and returns
	/// success.
	/// </summary>
	public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		tsf4g_csharp_interface ho = select(selector);
		if (null != ho)
		{
			return ho.visualize(ref destBuf, indent, separator);
	
		}
	
		else if (11 == selector)
		{
			// Printed in decimal through the {0:d} format, so 300 appears as "300", unlike the hex
			// used for the byte fields.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOffMsgSetBetAwardTime]", "{0:d}", this.iOffMsgSetBetAwardTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
	
		return ret;
	}
	
}
}

/*
 * Reads game configuration records out of TDR binary buffers into plain field holders. Each class
 * offers the same two `load` overloads. The byte-array overload checks the array, wraps it in a
 * `TdrReadBuf` and calls the buffer overload. The buffer overload clamps the requested version,
 * then reads fields one by one in declaration order and returns the first error it meets.
 * `XsgiftActBatch` and `XsgiftAward` are nested records: outer records call their `load` on the
 * same `TdrReadBuf`, so the nested bytes sit inline at the point where they are read. All six
 * outer reward records end by loading an `XsgiftAward`.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
/// <summary>
/// Holds one tab setting: an int priority followed by three single-byte fields, read in that order.
/// </summary>
public class XsgiftTabConf : tsf4g_csharp_interface
{
	public int TabPrior;
	public byte TabType;
	public byte TabShowType;
	public byte OverWorldOpenDays;

	/// <summary>
	/// With both version constants at 1, the only version this record accepts after clamping is 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Does nothing but report success; fields keep their C# defaults, or whatever an earlier load
	/// left in them.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Entry point for raw bytes: `size` is how many bytes of `buffer` may be read, and `usedSize`
	/// receives how many were consumed.
	/// </summary>
	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a `size` larger than the array, is rejected before any read. A
		// `size` smaller than the array is allowed and limits reading to the first `size` bytes.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		} /* end of if*/

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		// `usedSize` is set even when `iRet` holds an error, so the caller sees how far reading
		// got before it stopped.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called on every load, including nested loads that share this buffer, so the setting is
		// reapplied before each record is read.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A version of 0 or one above `CURRVERSION` falls back to the current version. For
		// example, `cutVer` 0 becomes 1, and `cutVer` 7 also becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The order of these reads is the wire layout. Reordering them or inserting a read would
		// misread existing data.
		iRet = srcBuf.readInt32(ref TabPrior);

		// Returning here leaves the fields after this one holding their previous values, so a
		// failed load can leave a mix of new and old data.
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref TabType);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref TabShowType);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref OverWorldOpenDays);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

}

/// <summary>
/// Pairs a text id with a fixed-capacity byte string of up to 256 bytes.
/// </summary>
public class XsgiftTextConf : tsf4g_csharp_interface
{
	public int TextID;
	public byte[] TextStr;

	/// <summary>
	/// This length, the constructor's allocation and the capacity passed to `readCString` are all
	/// 256 and must change together.
	/// </summary>
	public static readonly uint LENGTH_TextStr = 256;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// The array is allocated here so that `load` has a target to read the string into.
	/// </summary>
	public XsgiftTextConf()
	{
		TextStr = new byte[256];
	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		} /* end of if*/

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref TextID);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// If a caller has swapped `TextStr` for an array shorter than 256, it is replaced with a
		// fresh 256-byte array before reading. A longer array is kept and still read with a
		// 256-byte limit.
		int iTextStrCSTRLen = 256;
		if (TextStr.GetLength(0) < iTextStrCSTRLen)
		{
			TextStr = new byte[LENGTH_TextStr];
		}
		// The array is passed by `ref` together with the 256-byte capacity; the string bytes come
		// straight after `TextID` in the stream.
		iRet = srcBuf.readCString(ref TextStr, iTextStrCSTRLen);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

}

/// <summary>
/// A begin/end pair of unsigned 64-bit values. `XsgiftActive` and `XsgiftRecharge` load it as their
/// leading nested record.
/// </summary>
public class XsgiftActBatch : tsf4g_csharp_interface
{
	public ulong BeginTime;	/* 开始时间*/
	public ulong EndTime;	/* 结束时间*/

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		} /* end of if*/

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// `BeginTime` is read before `EndTime`. Nothing here checks that the end comes after the
		// begin.
		iRet = srcBuf.readUInt64(ref BeginTime);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref EndTime);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

}

/// <summary>
/// Reward block shared by every outer record: five `BenefitItem` entries, then two int plan ids,
/// then an int show id.
/// </summary>
public class XsgiftAward : tsf4g_csharp_interface
{
	public BenefitItem[] Item;
	public int[] GiftPlanID;
	public int GiftShowID;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// The counts 5 and 2 here must match the loop bounds in `load`. Each item is created up front
	/// because `load` calls a method on every element, and a null element would throw there.
	/// </summary>
	public XsgiftAward()
	{
		Item = new BenefitItem[5];
		for (int i = 0; i < 5; i++)
		{
			Item[i] = new BenefitItem();
		}
		GiftPlanID = new int[2];
	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		} /* end of if*/

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// Each item reads from the same buffer and with the same clamped version, advancing the
		// shared read position. A failure at item `i0` returns at once, so items after it keep
		// their old contents.
		for (int i0 = 0; i0 < 5; i0++)
		{
			iRet = Item[i0].load(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		// Each id is read directly into its array slot by `ref`. `GiftShowID` follows only after
		// both ids have been read.
		for (int i0 = 0; i0 < 2; i0++)
		{
			iRet = srcBuf.readInt32(ref GiftPlanID[i0]);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		iRet = srcBuf.readInt32(ref GiftShowID);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

}

/// <summary>
/// Score-based activity entry: a nested batch window, an int score, an int text id, then the reward
/// block.
/// </summary>
public class XsgiftActive : tsf4g_csharp_interface
{
	public XsgiftActBatch BatchInfo;	/* 批次信息*/
	public int ActiveScore;
	public int TextID;
	public XsgiftAward Award;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public XsgiftActive()
	{
		BatchInfo = new XsgiftActBatch();
		Award = new XsgiftAward();
	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		} /* end of if*/

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// `BatchInfo` consumes its two 64-bit values before `ActiveScore` is read. It receives the
		// already clamped `cutVer` and reapplies the same clamp itself.
		iRet = BatchInfo.load(ref srcBuf, cutVer);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref ActiveScore);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref TextID);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The reward block is read last, so its bytes are the tail of this record in the stream.
		iRet = Award.load(ref srcBuf, cutVer);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

}

/// <summary>
/// Festival entry: a one-byte number, then its own begin and end as unsigned 64-bit fields read
/// inline rather than through `XsgiftActBatch`, then title and description ids and the reward
/// block.
/// </summary>
public class XsgiftFestival : tsf4g_csharp_interface
{
	public byte FestivalNo;
	public ulong BeginTime;
	public ulong EndTime;
	public int TitleID;
	public int DescID;
	public XsgiftAward Award;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Only `Award` needs allocating here; every other field is a value type.
	/// </summary>
	public XsgiftFestival()
	{
		Award = new XsgiftAward();
	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		} /* end of if*/

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// `FestivalNo` is a single byte and comes before the times, so the times start one byte
		// into this record.
		iRet = srcBuf.readUInt8(ref FestivalNo);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref BeginTime);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref EndTime);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref TitleID);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref DescID);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = Award.load(ref srcBuf, cutVer);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

}

/// <summary>
/// Recharge entry laid out like `XsgiftActive`, except that a 16-bit `Day` and an int `DayRecharge`
/// take the place of the score.
/// </summary>
public class XsgiftRecharge : tsf4g_csharp_interface
{
	public XsgiftActBatch BatchInfo;	/* 批次信息*/
	public short Day;
	public int DayRecharge;
	public int TextID;
	public XsgiftAward Award;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public XsgiftRecharge()
	{
		BatchInfo = new XsgiftActBatch();
		Award = new XsgiftAward();
	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		} /* end of if*/

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = BatchInfo.load(ref srcBuf, cutVer);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// `Day` is read as a 16-bit value, narrower than the int fields around it, and this
		// affects the offsets of everything after it.
		iRet = srcBuf.readInt16(ref Day);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref DayRecharge);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref TextID);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = Award.load(ref srcBuf, cutVer);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

}

/// <summary>
/// Recharge entry whose begin and end are 30-byte C strings instead of a nested `XsgiftActBatch`,
/// followed by the same day, amount, text and reward fields.
/// </summary>
public class XsgiftNewRecharge : tsf4g_csharp_interface
{
	public byte[] BeginTime;
	public byte[] EndTime;
	public short Day;
	public int DayRecharge;
	public int TextID;
	public XsgiftAward Award;

	public static readonly uint LENGTH_BeginTime = 30;
	public static readonly uint LENGTH_EndTime = 30;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Both time arrays are allocated at the 30-byte capacity that `load` expects.
	/// </summary>
	public XsgiftNewRecharge()
	{
		BeginTime = new byte[30];
		EndTime = new byte[30];
		Award = new XsgiftAward();
	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		} /* end of if*/

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// A time array shorter than 30 bytes is replaced with a new 30-byte array before reading,
		// and the 30-byte cap is passed to the reader.
		int iBeginTimeCSTRLen = 30;
		if (BeginTime.GetLength(0) < iBeginTimeCSTRLen)
		{
			BeginTime = new byte[LENGTH_BeginTime];
		}
		iRet = srcBuf.readCString(ref BeginTime, iBeginTimeCSTRLen);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// `EndTime` follows `BeginTime` directly and is handled in the same way, with its own
		// 30-byte capacity.
		int iEndTimeCSTRLen = 30;
		if (EndTime.GetLength(0) < iEndTimeCSTRLen)
		{
			EndTime = new byte[LENGTH_EndTime];
		}
		iRet = srcBuf.readCString(ref EndTime, iEndTimeCSTRLen);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt16(ref Day);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref DayRecharge);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref TextID);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = Award.load(ref srcBuf, cutVer);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

}

/// <summary>
/// Consumption entry: an int `SealLevel` first, then two 30-byte time strings, the consume amount,
/// a text id and the reward block.
/// </summary>
public class XsgiftConsume : tsf4g_csharp_interface
{
	public int SealLevel;
	public byte[] BeginTime;
	public byte[] EndTime;
	public int Consume;
	public int TextID;
	public XsgiftAward Award;

	public static readonly uint LENGTH_BeginTime = 30;
	public static readonly uint LENGTH_EndTime = 30;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public XsgiftConsume()
	{
		BeginTime = new byte[30];
		EndTime = new byte[30];
		Award = new XsgiftAward();
	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		} /* end of if*/

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref SealLevel);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Same capacity rule as the other string fields: a shorter array is swapped for a 30-byte
		// one, and reading is capped at 30 bytes.
		int iBeginTimeCSTRLen = 30;
		if (BeginTime.GetLength(0) < iBeginTimeCSTRLen)
		{
			BeginTime = new byte[LENGTH_BeginTime];
		}
		iRet = srcBuf.readCString(ref BeginTime, iBeginTimeCSTRLen);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		int iEndTimeCSTRLen = 30;
		if (EndTime.GetLength(0) < iEndTimeCSTRLen)
		{
			EndTime = new byte[LENGTH_EndTime];
		}
		iRet = srcBuf.readCString(ref EndTime, iEndTimeCSTRLen);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// `Consume` is read only after both time strings, so its position depends on how many
		// bytes those strings took.
		iRet = srcBuf.readInt32(ref Consume);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref TextID);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = Award.load(ref srcBuf, cutVer);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

}

/// <summary>
/// Growth-fund entry with two time windows held as 30-byte strings, an activity window and a buy
/// window, separated by `BuyTimeType`, then a gold cost, a level and the reward block.
/// </summary>
public class XsgiftGrowthFund : tsf4g_csharp_interface
{
	public int TimeType;
	public byte[] StartTime;
	public byte[] EndTime;
	public int BuyTimeType;	/* 成长基金可开始购买时间是否与活动时间一致 0(一致) 1(不一致)*/
	public byte[] BuyStartTime;
	public byte[] BuyEndTime;
	public int CostGold;
	public int Level;
	public XsgiftAward Award;

	public static readonly uint LENGTH_StartTime = 30;
	public static readonly uint LENGTH_EndTime = 30;
	public static readonly uint LENGTH_BuyStartTime = 30;
	public static readonly uint LENGTH_BuyEndTime = 30;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// All four time arrays are allocated at 30 bytes; each `LENGTH_` constant and each read
	/// capacity in `load` must match this size.
	/// </summary>
	public XsgiftGrowthFund()
	{
		StartTime = new byte[30];
		EndTime = new byte[30];
		BuyStartTime = new byte[30];
		BuyEndTime = new byte[30];
		Award = new XsgiftAward();
	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		} /* end of if*/

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref TimeType);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Same capacity rule as the other string fields: a shorter array is swapped for a 30-byte
		// one, and reading is capped at 30 bytes.
		int iStartTimeCSTRLen = 30;
		if (StartTime.GetLength(0) < iStartTimeCSTRLen)
		{
			StartTime = new byte[LENGTH_StartTime];
		}
		iRet = srcBuf.readCString(ref StartTime, iStartTimeCSTRLen);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		int iEndTimeCSTRLen = 30;
		if (EndTime.GetLength(0) < iEndTimeCSTRLen)
		{
			EndTime = new byte[LENGTH_EndTime];
		}
		iRet = srcBuf.readCString(ref EndTime, iEndTimeCSTRLen);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// `BuyTimeType` lies between the two string pairs. The buy window strings are always read,
		// whatever its value.
		iRet = srcBuf.readInt32(ref BuyTimeType);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		int iBuyStartTimeCSTRLen = 30;
		if (BuyStartTime.GetLength(0) < iBuyStartTimeCSTRLen)
		{
			BuyStartTime = new byte[LENGTH_BuyStartTime];
		}
		iRet = srcBuf.readCString(ref BuyStartTime, iBuyStartTimeCSTRLen);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		int iBuyEndTimeCSTRLen = 30;
		if (BuyEndTime.GetLength(0) < iBuyEndTimeCSTRLen)
		{
			BuyEndTime = new byte[LENGTH_BuyEndTime];
		}
		iRet = srcBuf.readCString(ref BuyEndTime, iBuyEndTimeCSTRLen);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// `CostGold` and `Level` are plain ints read after the fourth string.
		iRet = srcBuf.readInt32(ref CostGold);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref Level);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The reward block closes the record, as it does in every other outer record.
		iRet = Award.load(ref srcBuf, cutVer);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

}
}

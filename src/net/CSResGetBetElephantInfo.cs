/*
 * Holds a response of seven int fields and one byte field, and serializes them through the Tdr
 * buffer types in a fixed order. The byte sits third, between the bet amount and the maximum bet.
 * Array-level methods validate input and wrap it in a TdrWriteBuf or TdrReadBuf. Buffer-level
 * methods clamp the version and handle every field, returning at the first error. load reads like
 * unpack after disabling endian handling on the reader, and visualize prints the ints in decimal
 * and the byte in hex.
 */
namespace net
{
public class CSResGetBetElephantInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{

	public int iLeftLeaveTime;

	public int iBetMoneyCount;

	/// <summary>
	/// The only single-byte field. It is written with writeUInt8 between two Int32 fields, so the
	/// layout is not a plain run of ints.
	/// </summary>
	public byte bMoneyType;

	public int iMaxBetMoneyCount;

	public int iSuccessGoldEggNum;

	public int iSuccessSilverEggNum;

	public int iFailGoldEggNum;

	public int iFailSilverEggNum;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// No initialisation happens; all eight fields keep their current values and TDR_NO_ERROR comes
	/// back.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Fails fast on a null or empty array or a size beyond its length, leaving buffer and
		// usedSize unchanged.
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Reached only when every field was written.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();

		}
		return ret;

	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Both constants are 1, so a cutVer of 0 or 4 becomes 1 and the following check passes.
		// The field list below does not depend on cutVer.
		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = destBuf.writeInt32(this.iLeftLeaveTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeInt32(this.iBetMoneyCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		// The order here is iLeftLeaveTime, iBetMoneyCount, bMoneyType, iMaxBetMoneyCount, then
		// the four egg counts. Unpack and load must read the same sequence with the same widths,
		// or every field after a mismatch is misread.
		ret = destBuf.writeUInt8(this.bMoneyType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeInt32(this.iMaxBetMoneyCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeInt32(this.iSuccessGoldEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeInt32(this.iSuccessSilverEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeInt32(this.iFailGoldEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeInt32(this.iFailSilverEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		return ret;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

		// Set whether unpack succeeded or not.
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		// A failed read returns with the fields before it already overwritten and the fields after
		// it untouched.
		ret = srcBuf.readInt32(ref this.iLeftLeaveTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iBetMoneyCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		// Must stay readUInt8 to match the writeUInt8 in pack; the fields after it depend on this
		// read consuming what pack wrote.
		ret = srcBuf.readUInt8(ref this.bMoneyType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iMaxBetMoneyCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iSuccessGoldEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iSuccessSilverEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iFailGoldEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iFailSilverEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		return ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called first, before the version check, so the reader is left in this mode even when
		// load returns early.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = srcBuf.readInt32(ref this.iLeftLeaveTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iBetMoneyCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readUInt8(ref this.bMoneyType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iMaxBetMoneyCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iSuccessGoldEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iSuccessSilverEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iFailGoldEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iFailSilverEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
		// The string gets the inner buffer's text even when printing stopped at an error.
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftLeaveTime]", "{0:d}", this.iLeftLeaveTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBetMoneyCount]", "{0:d}", this.iBetMoneyCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		// The byte is printed in hex with two digits, so a bMoneyType of 10 shows as 0x0a, while
		// every int field uses plain decimal.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMoneyType]", "0x{0:x2}", this.bMoneyType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxBetMoneyCount]", "{0:d}", this.iMaxBetMoneyCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuccessGoldEggNum]", "{0:d}", this.iSuccessGoldEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuccessSilverEggNum]", "{0:d}", this.iSuccessSilverEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFailGoldEggNum]", "{0:d}", this.iFailGoldEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFailSilverEggNum]", "{0:d}", this.iFailSilverEggNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		return ret;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

		return ret;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// No size is computed for this type; the result is always this error and sizeInfo is not
		// written.
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		return ret;
	}
}
}

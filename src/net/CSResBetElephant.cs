/*
 * Holds a response of six int fields: a result code, the bet amount, and success and failure
 * counts for gold and silver eggs. These fields are moved to and from a Tdr byte stream. The
 * byte[] wrappers check the array and build a TdrWriteBuf or TdrReadBuf. The buffer overloads then
 * clamp the version and process the fields in one fixed order, stopping at the first error. load
 * differs from unpack only by disabling endian handling on the reader first, and visualize writes
 * one labelled decimal entry per field.
 */
namespace net
{
public class CSResBetElephant : IPackable, IUnpackable, tsf4g_csharp_interface
{

	/// <summary>
	/// First on the wire and in the printed text; every method that touches the fields starts with
	/// it.
	/// </summary>
	public int iResult;

	public int iBetMoneyCount;

	public int iSuccessGoldEggNum;

	public int iSuccessSilverEggNum;

	public int iFailGoldEggNum;

	public int iFailSilverEggNum;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Leaves all six ints as they are and reports TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Invalid input returns before any write: a null array, a zero length, or a size above the
		// array length, e.g. size 32 with a 24-byte array.
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// On failure the caller keeps its original array reference and usedSize.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();

		}
		return ret;

	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// After this line cutVer is always 1 because both constants are 1, e.g. 0 becomes 1 and 9
		// becomes 1. It does not change which fields are written.
		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		// Six writes happen in the order iResult, iBetMoneyCount, gold success, silver success,
		// gold fail, silver fail. Swapping any two here without doing the same in unpack and load
		// makes the values land in the wrong fields.
		ret = destBuf.writeInt32(this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeInt32(this.iBetMoneyCount);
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

		// usedSize is written regardless of the unpack result.
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		// Fields are filled one by one, so on an error the earlier fields already hold new values
		// and the later ones keep their old ones.
		ret = srcBuf.readInt32(ref this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iBetMoneyCount);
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
		// Switches the reader's endian handling off before anything else, then reads exactly as
		// unpack does.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = srcBuf.readInt32(ref this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iBetMoneyCount);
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
		// The string is assigned whatever the inner call produced, including partial text on
		// error.
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Labels match the field names in brackets and each value uses {0:d}, so a negative
		// iResult such as -2 prints as -2.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBetMoneyCount]", "{0:d}", this.iBetMoneyCount);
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
		// Always returns this error and leaves sizeInfo unchanged. The byte[] overload above only
		// forwards to it after its length checks.
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		return ret;
	}
}
}

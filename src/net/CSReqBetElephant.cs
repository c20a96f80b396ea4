/*
 * Holds a request carrying a ulong identifier and an int bet amount, and converts it to and from
 * bytes with the Tdr buffer types. The byte[] methods check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and call the overload that takes that buffer. That overload clamps the version and
 * moves both fields in a fixed order. load reads like unpack after turning off the reader's endian
 * handling, and visualize renders the fields as labelled text.
 */
namespace net
{
public class CSReqBetElephant : IPackable, IUnpackable, tsf4g_csharp_interface
{

	public ulong ullFamilyGID;

	public int iBetMoneyCount;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Does no setup: the fields keep whatever values they hold, 0 on a fresh instance, and the
	/// result is always TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or zero-length array, or a size larger than the array, before any buffer
		// is built; buffer and usedSize are left as passed.
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// The array and used size are handed back only on success, so a failed write leaves
			// the caller's usedSize untouched.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();

		}
		return ret;

	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// With BASEVERSION and CURRVERSION both 1, every cutVer ends as 1 here: 0 becomes 1 and 5
		// becomes 1, so the too-small return below is reached only if BASEVERSION is raised.
		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		// The field order here must match unpack and load exactly: identifier first, then bet
		// amount. Each write stops the method at its first error.
		ret = destBuf.writeUInt64(this.ullFamilyGID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeInt32(this.iBetMoneyCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		return ret;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

		// usedSize is set whether or not unpack succeeded.
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = srcBuf.readUInt64(ref this.ullFamilyGID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iBetMoneyCount);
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
		// The only difference from unpack is this call. It is made before the version check, so
		// the buffer stays in that state even if the method returns an error.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = srcBuf.readUInt64(ref this.ullFamilyGID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iBetMoneyCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Each field is printed with its bracketed name and the decimal format, e.g. a bet of 500
		// shows as 500 under the label [iBetMoneyCount].
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", this.ullFamilyGID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBetMoneyCount]", "{0:d}", this.iBetMoneyCount);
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
		// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so callers get
		// no size from this type.
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		return ret;
	}
}
}

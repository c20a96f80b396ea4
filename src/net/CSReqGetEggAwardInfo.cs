/*
 * Holds a single-byte request field and serializes it with the same Tdr routine as the other
 * message types. The byte[] wrappers validate and wrap the array, and the buffer-level overloads
 * clamp the version and write or read the one byte. load repeats unpack after turning off endian
 * handling on the read buffer, and visualize prints the byte in decimal.
 */
namespace net
{
public class CSReqGetEggAwardInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{

	public byte bEggType;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Returns TDR_NO_ERROR without touching bEggType.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size past its length, fails here with no buffer created.
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize change only when the write succeeded.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();

		}
		return ret;

	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// cutVer is forced into the range from BASEVERSION to CURRVERSION. Since both bounds are
		// 1, an input of 0 or 3 becomes 1, and the too-small error cannot occur with these
		// constants.
		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		// The message is this one byte. Unpack and load read it back at the same position, and
		// every cutVer writes it.
		ret = destBuf.writeUInt8(this.bEggType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		return ret;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

		// Set even after a failed read.
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = srcBuf.readUInt8(ref this.bEggType);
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
		// Called before the version check, so it stays in effect on every return path.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = srcBuf.readUInt8(ref this.bEggType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
		// The text built so far is returned even if printing failed.
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// With the {0:d} format, a bEggType of 3 prints as 3, not in hex.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEggType]", "{0:d}", this.bEggType);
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
		// Fixed result; sizeInfo is left as passed.
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		return ret;
	}
}
}

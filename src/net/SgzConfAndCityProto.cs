/*
 * Converts five message records between their public fields and TDR byte buffers, always in a
 * fixed field order. In every class, a byte-array overload checks the array and size, wraps it in
 * a TdrWriteBuf or TdrReadBuf, and delegates to a buffer overload. That overload normalises the
 * cut version, then writes or reads each field in declaration order and returns the first error
 * code it meets. load repeats unpack but first calls disableEndian on the read buffer. visualize
 * turns the fields into labelled decimal text, and getSizeInfo always reports that no size
 * information is set.
 */
using System;
using tsf4g_tdr_csharp;

namespace net{
/// <summary>
/// Holds two 32-bit signed integers, iResult then iOutput. That order is the wire order for pack,
/// unpack and load alike, so reordering the fields in one method would make it disagree with data
/// produced by the others.
/// </summary>
public class CSResGetCityOutput : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public int iResult;
	public int iOutput;
	public CSResGetCityOutput() {
	}

	/// <summary>
	/// BASEVERSION and CURRVERSION are both 1. After the clamp in pack, unpack and load, every call
	/// works at version 1, and the too-small check below the clamp cannot be reached with these
	/// values.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Sets nothing up: both fields keep their default of zero from construction, and the call
	/// always reports success.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Byte-array pack returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or when
	/// size exceeds the array length, before any write buffer is built.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		// buffer and usedSize are replaced from the write buffer only on success; on any error
		// both keep the values the caller passed in.
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet		= TdrError.ErrorType.TDR_NO_ERROR;
		// Clamps the requested version, so 0 or anything above CURRVERSION becomes CURRVERSION.
		// For example, cutVer 7 becomes 1, cutVer 0 becomes 1, and cutVer 1 stays 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Each write's error code is returned at once. If writing iResult fails, iOutput is never
		// written.
		iRet = destBuf.writeInt32(this.iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iOutput);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Applies the same array and size checks as pack, then reads through a TdrReadBuf built from
	/// the array.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is assigned whether or not unpacking succeeded, unlike pack, which updates
		// usedSize only on success.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Reads iResult then iOutput with the same version clamp as pack. If the first read fails,
	/// iOutput is not read and keeps its previous value.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet						=	TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer	=	CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref this.iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iOutput);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// load differs from unpack only by this disableEndian call, made before the version clamp.
		// The fields are read in the same order as in unpack.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet						=	TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer	=	CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref this.iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iOutput);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		// buffer is assigned whatever text the visual buffer holds, whether or not visualize
		// succeeded.
		TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Each field is printed with a bracketed label and the decimal format {0:d}, using the
		// caller's indent and separator. Printing stops at the first field that fails.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}" , this.iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOutput]", "{0:d}" , this.iOutput);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
	{
		// Checks only for an empty array or a size larger than the array before wrapping it in a
		// read buffer.
		if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf refBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.getSizeInfo(refBuf, ref sizeInfo);

		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo is left
		// as the caller passed it.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}


/// <summary>
/// Its only content is the unsigned byte bReserve, so pack, unpack and load each move just that one
/// value.
/// </summary>
public class CSReqSgzConfInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public byte bReserve;
	public CSReqSgzConfInfo() {
	}

	/// <summary>
	/// Both versions are 1, so any cutVer, including 0 or a value above 1, ends up as 1 after the
	/// clamp.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size beyond the array length, before wrapping the array
	/// in a write buffer.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		// buffer and usedSize change only when the single byte was packed without error.
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet		= TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION is reduced to CURRVERSION before the base-version
		// check.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// writeUInt8 matches the byte type of bReserve. Changing the field's type needs this call
		// and the readUInt8 calls in unpack and load changed together.
		iRet = destBuf.writeUInt8(this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is set even when the byte could not be read.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet						=	TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer	=	CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Reads the one byte into bReserve. On failure, the error code from the read buffer is
		// returned unchanged.
		iRet = srcBuf.readUInt8(ref this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Same as unpack apart from this disableEndian call on the source buffer before reading.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet						=	TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer	=	CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readUInt8(ref this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
		// The text is copied out even if printing failed, so the caller still gets whatever was
		// produced.
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// {0:d} prints the byte as a decimal number; for example, a bReserve of 255 appears as
		// 255.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}" , this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf refBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.getSizeInfo(refBuf, ref sizeInfo);

		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never touches sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}


/// <summary>
/// Holds four values: the unsigned byte bCreateLegionCostMoneyType followed by three signed 32-bit
/// integers. All methods move them in exactly that order.
/// </summary>
public class CSRspSgzConfInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public byte bCreateLegionCostMoneyType;
	public int iCreateLegionCostMoneyCnt;
	public int iUpdateFlagCostSilver;
	public int iRecruitLegionFee;
	public CSRspSgzConfInfo() {
	}

	/// <summary>
	/// With both versions at 1, every normalised cutVer is 1 and no field is skipped by version.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Byte-array pack: validates the array against size, packs into a TdrWriteBuf, and copies the
	/// result back only on success.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		// On a failed write, the caller's buffer and usedSize stay as they were.
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet		= TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// The byte goes first, then iCreateLegionCostMoneyCnt, iUpdateFlagCostSilver and
		// iRecruitLegionFee. If, say, the third write fails, its error is returned and
		// iRecruitLegionFee is never written.
		iRet = destBuf.writeUInt8(this.bCreateLegionCostMoneyType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iCreateLegionCostMoneyCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iUpdateFlagCostSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iRecruitLegionFee);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is assigned even after a failed unpack.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet						=	TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer	=	CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Reads mirror pack's order. A failure after the first read leaves the remaining fields
		// holding whatever values they had before the call.
		iRet = srcBuf.readUInt8(ref this.bCreateLegionCostMoneyType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iCreateLegionCostMoneyCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iUpdateFlagCostSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iRecruitLegionFee);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// As in unpack, but disableEndian is applied to the source buffer before the clamp and the
		// four reads.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet						=	TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer	=	CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readUInt8(ref this.bCreateLegionCostMoneyType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iCreateLegionCostMoneyCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iUpdateFlagCostSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iRecruitLegionFee);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
		// buffer receives the visual text even when one of the four fields failed to print.
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints all four fields in wire order, each with its bracketed name and {0:d}, stopping
		// at the first failure.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCreateLegionCostMoneyType]", "{0:d}" , this.bCreateLegionCostMoneyType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateLegionCostMoneyCnt]", "{0:d}" , this.iCreateLegionCostMoneyCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpdateFlagCostSilver]", "{0:d}" , this.iUpdateFlagCostSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecruitLegionFee]", "{0:d}" , this.iRecruitLegionFee);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
	{
		// Only an empty array or an oversize size is rejected before the read buffer is built.
		if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf refBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.getSizeInfo(refBuf, ref sizeInfo);

		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without inspecting srcBuf.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}


/// <summary>
/// Pairs a 32-bit signed iCityID with a 64-bit signed llAuctionSilver. No range check is made on
/// either, so negative values pass through pack and unpack as they are.
/// </summary>
public class CSReqAuctionSgzCity : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public int iCityID;
	public long llAuctionSilver;
	public CSReqAuctionSgzCity() {
	}

	/// <summary>
	/// Both versions are 1, so the clamp always yields 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Validates the array and size, then packs into a TdrWriteBuf built from them.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		// Only a fully successful pack updates the caller's buffer and usedSize.
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet		= TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// iCityID is written before llAuctionSilver, and unpack and load read them in that same
		// order. If the first write fails, the 64-bit value is not written.
		iRet = destBuf.writeInt32(this.iCityID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt64(this.llAuctionSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is set from the read buffer regardless of the unpack result.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet						=	TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer	=	CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref this.iCityID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// llAuctionSilver is read with readInt64 to match the writeInt64 in pack. A failure here
		// leaves iCityID already updated from the buffer.
		iRet = srcBuf.readInt64(ref this.llAuctionSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// The only difference from unpack is this disableEndian call before the version clamp and
		// reads.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet						=	TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer	=	CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref this.iCityID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt64(ref this.llAuctionSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
		// The caller's string is set from the visual buffer even if a field failed to print.
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCityID]", "{0:d}" , this.iCityID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// llAuctionSilver is printed as a decimal long with {0:d}; for example, 1500000000000
		// appears with all its digits.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llAuctionSilver]", "{0:d}" , this.llAuctionSilver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf refBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.getSizeInfo(refBuf, ref sizeInfo);

		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo keeps the caller's value.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}


/// <summary>
/// Holds a 32-bit signed iCityID followed by two unsigned 64-bit ids, ullSelfLegionID then
/// ullEnemyLegionID. Swapping the order of the two ids in any one method would swap their values
/// for the other side.
/// </summary>
public class CSReqReadinessSgzCity : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public int iCityID;
	public ulong ullSelfLegionID;
	public ulong ullEnemyLegionID;
	public CSReqReadinessSgzCity() {
	}

	/// <summary>
	/// BASEVERSION and CURRVERSION are both 1, so every cutVer is normalised to 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size beyond its length, before packing into a
	/// TdrWriteBuf.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		// On success, buffer and usedSize come from the write buffer; on failure they are
		// untouched.
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet		= TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = destBuf.writeInt32(this.iCityID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Both ids are written with writeUInt64 to match their ulong type. A failure on
		// ullSelfLegionID stops before ullEnemyLegionID is written.
		iRet = destBuf.writeUInt64(this.ullSelfLegionID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt64(this.ullEnemyLegionID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is taken from the read buffer even when unpacking failed part way.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet						=	TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer	=	CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref this.iCityID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Reads the self id, then the enemy id, in the same order pack wrote them. An early
		// failure leaves the later id at its previous value.
		iRet = srcBuf.readUInt64(ref this.ullSelfLegionID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref this.ullEnemyLegionID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian is called on the source buffer here, and the three reads then follow the
		// same order as unpack.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet						=	TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer	=	CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref this.iCityID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref this.ullSelfLegionID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref this.ullEnemyLegionID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
		// Whatever text was produced is handed back through buffer, along with the first error
		// code, if any.
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCityID]", "{0:d}" , this.iCityID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The unsigned 64-bit ids print in decimal via {0:d}, so an id such as
		// 18446744073709551615 appears in full rather than as a negative number.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSelfLegionID]", "{0:d}" , this.ullSelfLegionID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEnemyLegionID]", "{0:d}" , this.ullEnemyLegionID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
	{
		// Checks only that the array is non-empty and at least size long before wrapping it.
		if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf refBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.getSizeInfo(refBuf, ref sizeInfo);

		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}


}

/*
 * Defines five network message types, each with the same set of methods for turning public fields
 * into bytes and back: CSReqDegradeFamilyBuild, CSReqRefreshTaoNiActQuality, CSReqAcceptTaoNiTask,
 * CSRspAcceptTaoNiTask and CSReqFamilyActInfo. The byte-array overloads of pack, unpack and load
 * check the buffer bounds, wrap the array in a TdrWriteBuf or TdrReadBuf, and delegate to the
 * overload that takes that wrapper. The wrapper overload normalizes the cut version, then writes
 * or reads the fields one by one in declaration order and returns the first nonzero TdrError. load
 * differs from unpack only in calling disableEndian on the reader first. visualize renders the
 * fields as labelled decimal text, and getSizeInfo never reports a size.
 */
using System;


namespace net
{
	/// <summary>
	/// 进度条类型(FamilyGID=0修建自己的房屋进度条,否则它为修建他人家族的房屋进度条)
	/// </summary>
	public class CSReqDegradeFamilyBuild : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cut version accepted by pack, unpack and load.
		/// With both equal to 1, every requested version is normalized to 1, and both fields are
		/// always written and read.
		/// </summary>
		public static readonly uint BASEVERSION = 1 ;
		public static readonly uint CURRVERSION = 1 ;
		/// <summary>
		/// Written and read as a signed 32-bit value ahead of ullFamilyGID. Only the values are put
		/// on the wire, with no field tags, so both sides must keep this order.
		/// </summary>
		public int iBuildType ;
		/// <summary>
		/// 家族GID board.xml2inc中的tdr_ulonglong类型最大值-1(符合value!=0xFFFFFFFFFFFFFFFF)
		/// </summary>
		public UInt64 ullFamilyGID ;

		/// <summary>
		/// Leaves both fields at their default of zero, and construct does not change them either.
		/// </summary>
		public CSReqDegradeFamilyBuild()
		{
		}

		/// <summary>
		/// Returns TDR_NO_ERROR without touching any field, so calling it before pack leaves
		/// iBuildType and ullFamilyGID as they were.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;





			return nRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written. On success, buffer is reassigned from the writer's begin pointer and usedSize
		/// receives the number of bytes used. On any error usedSize keeps the caller's value, so
		/// check the return code before trusting it.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
			if (nRet == 0)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return nRet;
		}
		
		/// <summary>
		/// Version rule, traced: cutVer 0 and cutVer 7 both become CURRVERSION 1, so a caller may
		/// pass 0 to mean the current layout.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The first failing write returns at once; whatever was already written stays in
			// destBuf, and ullFamilyGID is not attempted.
			nRet = destBuf.writeInt32(iBuildType);
			if(nRet != 0)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt64(ullFamilyGID);
			if(nRet != 0)
			{
				return nRet;
			}


			return nRet;
		}


		/// <summary>
		/// Unlike pack, usedSize is assigned even when the inner unpack fails, showing how far the
		/// reader got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}


		/// <summary>
		/// Reads the fields in exactly the order pack writes them. If a read fails, its error is
		/// returned and any later field keeps the value it had before the call.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readInt32(ref iBuildType);
			if(nRet != 0)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt64(ref ullFamilyGID);
			if(nRet != 0)
			{
				return nRet;
			}



			return nRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)

		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}

		/// <summary>
		/// Decodes field for field like unpack; the difference is the disableEndian call on srcBuf
		/// before any read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{

			// This call comes before the version check, so the reader has already had
			// disableEndian applied even when the method goes on to return
			// TDR_ERR_CUTVER_TOO_SMALL.
			srcBuf.disableEndian();
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readInt32(ref iBuildType);
			if(nRet != 0)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt64(ref ullFamilyGID);
			if(nRet != 0)
			{
				return nRet;
			}



			return nRet;
		}


		/// <summary>
		/// Builds a fresh TdrVisualBuf and copies its text into buffer even when an error is
		/// returned. In that case buffer may hold only the fields printed before the failure.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)

		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return nRet;
		}

		/// <summary>
		/// Prints each field as its bracketed name followed by the value in decimal ({0:d}),
		/// passing indent and separator through unchanged. It stops at the first nonzero result
		/// from TdrBufUtil.printVariable.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)

		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildType]", "{0:d}", iBuildType);
			if (nRet != 0)
			{
				return nRet;
			}



			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
			if (nRet != 0)
			{
				return nRet;
			}






			return nRet;
		}

		/// <summary>
		/// Checks the array bounds and then defers to the TdrReadBuf overload. As a result it can
		/// only return TDR_ERR_INVALID_BUFFER_PARAMETER or TDR_ERR_HAVE_NOT_SET_SIZEINFO, and
		/// sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);
			return nRet;
		}

		/// <summary>
		/// The reader is ignored, and this error code is the fixed answer for this message type.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

	/// <summary>
	/// 请求用户进度条颜色,质量
	/// </summary>
	public class CSReqRefreshTaoNiActQuality : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1 ;
		public static readonly uint CURRVERSION = 1 ;
		/// <summary>
		/// This single byte is the entire body of the request. pack writes it with writeUInt8, and
		/// unpack and load read it back with no check on its value.
		/// </summary>
		public byte bReserve ;

		public CSReqRefreshTaoNiActQuality()
		{
		}

		/// <summary>
		/// Does nothing but report success; bReserve is left as is.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;





			return nRet;
		}

		/// <summary>
		/// Uses the same bounds checks and the same success-only output as the other pack wrappers.
		/// A size of 0 with a non-empty array passes the check and is handed on to TdrWriteBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
			if (nRet == 0)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return nRet;
		}
		
		/// <summary>
		/// After cutVer is normalized to 1, writes bReserve as one unsigned byte. The version has
		/// no effect on the output because this message has only one layout.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = destBuf.writeUInt8(bReserve);
			if(nRet != 0)
			{
				return nRet;
			}


			return nRet;
		}


		/// <summary>
		/// usedSize is reported whether or not the read of bReserve succeeds.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}


		/// <summary>
		/// Reads back the one byte that pack writes; on failure bReserve keeps its earlier value.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt8(ref bReserve);
			if(nRet != 0)
			{
				return nRet;
			}



			return nRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)

		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}

		/// <summary>
		/// Same single-byte read as unpack, but preceded by disableEndian on the reader.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{

			srcBuf.disableEndian();
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt8(ref bReserve);
			if(nRet != 0)
			{
				return nRet;
			}



			return nRet;
		}


		/// <summary>
		/// buffer receives whatever text was produced, even if printing failed.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)

		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return nRet;
		}

		/// <summary>
		/// Produces one entry, [bReserve], holding the byte in decimal.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)

		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", bReserve);
			if (nRet != 0)
			{
				return nRet;
			}






			return nRet;
		}

		/// <summary>
		/// Either reports a bad buffer or passes on the fixed TDR_ERR_HAVE_NOT_SET_SIZEINFO from
		/// the overload below; sizeInfo stays untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);
			return nRet;
		}

		/// <summary>
		/// No size information is defined for this message, so this result never changes.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

	/// <summary>
	/// 请求选择任务
	/// </summary>
	public class CSReqAcceptTaoNiTask : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1 ;
		public static readonly uint CURRVERSION = 1 ;
		/// <summary>
		/// Only field of the request, sent as one unsigned byte with no range check.
		/// </summary>
		public byte bReserve ;

		public CSReqAcceptTaoNiTask()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;





			return nRet;
		}

		/// <summary>
		/// buffer and usedSize are updated only when pack returns zero.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
			if (nRet == 0)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return nRet;
		}
		
		/// <summary>
		/// Writes just bReserve; every cut version ends up as 1 before the write.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = destBuf.writeUInt8(bReserve);
			if(nRet != 0)
			{
				return nRet;
			}


			return nRet;
		}


		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}


		/// <summary>
		/// Mirror of pack: one byte is read into bReserve, and a failed read leaves it unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt8(ref bReserve);
			if(nRet != 0)
			{
				return nRet;
			}



			return nRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)

		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}

		/// <summary>
		/// Identical to unpack except that disableEndian is applied to the reader before the
		/// version check.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{

			srcBuf.disableEndian();
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt8(ref bReserve);
			if(nRet != 0)
			{
				return nRet;
			}



			return nRet;
		}


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)

		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return nRet;
		}

		/// <summary>
		/// Output is the single entry [bReserve] in decimal.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)

		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", bReserve);
			if (nRet != 0)
			{
				return nRet;
			}






			return nRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);
			return nRet;
		}

		/// <summary>
		/// Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO, whatever the reader holds.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

	/// <summary>
	/// 回应选择任务
	/// </summary>
	public class CSRspAcceptTaoNiTask : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1 ;
		public static readonly uint CURRVERSION = 1 ;
		/// <summary>
		/// First byte on the wire. This class copies it as is and does not check or interpret its
		/// value.
		/// </summary>
		public byte bResult ;
		/// <summary>
		/// Second field, after bResult, written and read as a signed 32-bit integer.
		/// </summary>
		public int iTaskID ;
		/// <summary>
		/// 兵团ID,取值1~4
		/// </summary>
		public byte bTargetCountryID ;
		/// <summary>
		/// Last field on the wire. Like bTargetCountryID, it is copied as a raw byte, so any value
		/// from 0 to 255 passes through pack and unpack unchanged.
		/// </summary>
		public byte bQuality ;

		public CSRspAcceptTaoNiTask()
		{
		}

		/// <summary>
		/// Leaves all four fields at their current values and reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;





			return nRet;
		}

		/// <summary>
		/// usedSize is written only after all four fields have been packed successfully.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
			if (nRet == 0)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return nRet;
		}
		
		/// <summary>
		/// Wire order is bResult, iTaskID, bTargetCountryID, bQuality, and unpack and load read in
		/// that same order. Reordering any write here requires the same change in both readers.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Each write returns early on failure. For example, if writing iTaskID fails,
			// bTargetCountryID and bQuality are never written, and the byte-array wrapper leaves
			// usedSize unchanged.
			nRet = destBuf.writeUInt8(bResult);
			if(nRet != 0)
			{
				return nRet;
			}


			nRet = destBuf.writeInt32(iTaskID);
			if(nRet != 0)
			{
				return nRet;
			}


			nRet = destBuf.writeUInt8(bTargetCountryID);
			if(nRet != 0)
			{
				return nRet;
			}


			nRet = destBuf.writeUInt8(bQuality);
			if(nRet != 0)
			{
				return nRet;
			}


			return nRet;
		}


		/// <summary>
		/// usedSize is set even on failure, so a caller can see how many bytes were read before a
		/// read error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}


		/// <summary>
		/// A failed read stops decoding, and the fields after it keep the values they had before
		/// the call. Reusing one instance across messages can therefore leave old and new values
		/// mixed after an error.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt8(ref bResult);
			if(nRet != 0)
			{
				return nRet;
			}

			nRet = srcBuf.readInt32(ref iTaskID);
			if(nRet != 0)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt8(ref bTargetCountryID);
			if(nRet != 0)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt8(ref bQuality);
			if(nRet != 0)
			{
				return nRet;
			}



			return nRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)

		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}

		/// <summary>
		/// Reads the same four fields in the same order as unpack, after disableEndian has been
		/// applied to the reader.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{

			srcBuf.disableEndian();
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt8(ref bResult);
			if(nRet != 0)
			{
				return nRet;
			}

			nRet = srcBuf.readInt32(ref iTaskID);
			if(nRet != 0)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt8(ref bTargetCountryID);
			if(nRet != 0)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt8(ref bQuality);
			if(nRet != 0)
			{
				return nRet;
			}



			return nRet;
		}


		/// <summary>
		/// buffer receives the text built so far even when an entry fails to print.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)

		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return nRet;
		}

		/// <summary>
		/// Produces four entries of the form [name] value, in wire order. bQuality is printed only
		/// if the three entries before it printed without error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)

		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", bResult);
			if (nRet != 0)
			{
				return nRet;
			}


			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", iTaskID);
			if (nRet != 0)
			{
				return nRet;
			}



			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTargetCountryID]", "{0:d}", bTargetCountryID);
			if (nRet != 0)
			{
				return nRet;
			}


			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bQuality]", "{0:d}", bQuality);
			if (nRet != 0)
			{
				return nRet;
			}






			return nRet;
		}

		/// <summary>
		/// Never yields a size: it returns either the bounds error or the fixed error from the
		/// overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);
			return nRet;
		}

		/// <summary>
		/// No size information is defined for this response, so the reader is not consulted.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

	/// <summary>
	/// Request carrying only one reserve byte. Its layout matches CSReqAcceptTaoNiTask and
	/// CSReqRefreshTaoNiActQuality byte for byte, so the message type has to be known from outside
	/// these classes before decoding.
	/// </summary>
	public class CSReqFamilyActInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1 ;
		public static readonly uint CURRVERSION = 1 ;
		/// <summary>
		/// Sole payload byte; written and read as an unsigned 8-bit value without any check.
		/// </summary>
		public byte bReserve ;

		public CSReqFamilyActInfo()
		{
		}

		/// <summary>
		/// Reports success without changing bReserve.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;





			return nRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size past its end, before writing. buffer and
		/// usedSize are assigned only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
			if (nRet == 0)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return nRet;
		}
		
		/// <summary>
		/// Normalizes cutVer to 1 and then writes the single byte; no other version is handled.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = destBuf.writeUInt8(bReserve);
			if(nRet != 0)
			{
				return nRet;
			}


			return nRet;
		}


		/// <summary>
		/// Bounds-checks the array, unpacks through a TdrReadBuf, and reports usedSize regardless
		/// of the result.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}


		/// <summary>
		/// Reads the one byte that pack writes; a failed read leaves bReserve as it was.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt8(ref bReserve);
			if(nRet != 0)
			{
				return nRet;
			}



			return nRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)

		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}

		/// <summary>
		/// Same as unpack, with disableEndian applied to the reader first.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{

			srcBuf.disableEndian();
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt8(ref bReserve);
			if(nRet != 0)
			{
				return nRet;
			}



			return nRet;
		}


		/// <summary>
		/// Wraps the TdrVisualBuf overload and returns its text in buffer, even after an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)

		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return nRet;
		}

		/// <summary>
		/// Prints bReserve as [bReserve] in decimal and returns the result of that single print
		/// call.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)

		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", bReserve);
			if (nRet != 0)
			{
				return nRet;
			}






			return nRet;
		}

		/// <summary>
		/// Either reports bad buffer bounds or returns the fixed error below; sizeInfo is never
		/// set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);
			return nRet;
		}

		/// <summary>
		/// No size information exists for this request, so this error is returned for every input.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}


	
}

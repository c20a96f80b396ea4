/*
 * Packs and unpacks a three-field message: an unsigned 32-bit dwNpcID, the byte bStatuaryType, and
 * the signed 32-bit iConsumeNum, and can print them as text. Each byte-array overload validates
 * its array, wraps it in TdrWriteBuf or TdrReadBuf, and calls the matching buffer overload, which
 * first normalizes cutVer and then handles the fields in declaration order. Any failing step
 * returns its code at once. load is unpack with a disableEndian call on the reader placed in
 * front.
 */
using System;

namespace net
{
	public class CSReqStatuaryWish: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// pack, unpack and load all depend on this order: unsigned 32-bit, byte, signed 32-bit.
		/// </summary>
		public uint dwNpcID;
		public byte bStatuaryType;
		public int iConsumeNum;

		/// <summary>
		/// Both are 1, so no field depends on the requested version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			return	iRet;
		}

		/// <summary>
		/// Validates the array before wrapping it. buffer is swapped for the writer's start buffer,
		/// and usedSize is filled, only on TDR_NO_ERROR; otherwise the caller's values stay.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer|| 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

			TdrError.ErrorType ret = pack(ref destBuf,cutVer);

			if(TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return	ret;

		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: a cutVer of 0 or 2 becomes 1, and 1 stays 1; the next check then compares
			// the result against BASEVERSION.
			if ( 0 == cutVer ||	CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt32(this.dwNpcID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = destBuf.writeUInt8(this.bStatuaryType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			// iConsumeNum is written as a signed value, so a negative count survives a round trip
			// through unpack.
			iRet = destBuf.writeInt32(this.iConsumeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}


			return	iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

			// Assigned regardless of ret, so after a failed read it reflects only the bytes
			// consumed up to that point.
			usedSize = srcBuf.getUsedSize();
			return	ret;

		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer ||	CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Mirrors the write order; on a failure partway through, the fields already read keep
			// their new values and the remaining fields are untouched.
			iRet = srcBuf.readUInt32(ref this.dwNpcID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bStatuaryType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readInt32(ref this.iConsumeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}


			return	iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref srcBuf, cutVer);

    		usedSize = srcBuf.getUsedSize();
			return	ret;

		}

		/// <summary>
		/// The only difference from unpack is the disableEndian call, which runs before the version
		/// check and so affects srcBuf even if the method returns early.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer ||	CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref this.dwNpcID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bStatuaryType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readInt32(ref this.iConsumeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}


			return	iRet;
		}

		/// <summary>
		/// buffer receives the visual text even if printing failed partway, so it may hold fewer
		/// than three lines.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return	iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNpcID]", "{0:d}",this.dwNpcID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			// bStatuaryType prints as two hex digits after 0x; the two 32-bit fields print in
			// decimal.
			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatuaryType]", "0x{0:x2}",this.bStatuaryType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeNum]", "{0:d}",this.iConsumeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}


			return	iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return	ret;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf or sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}

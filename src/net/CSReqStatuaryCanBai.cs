/*
 * Encodes and decodes a two-field message, a 32-bit unsigned dwNpcID followed by the byte
 * bStatuaryType, and can print both fields as text. The array overloads validate the buffer and
 * delegate to the TdrWriteBuf or TdrReadBuf overloads, which handle dwNpcID and then bStatuaryType
 * and return the first error code they meet. load differs from unpack only in calling
 * disableEndian on the reader before reading.
 */
using System;

namespace net
{
	public class CSReqStatuaryCanBai: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Wire order follows this declaration order: the 32-bit value comes first, then the byte.
		/// </summary>
		public uint dwNpcID;
		public byte bStatuaryType;

		/// <summary>
		/// With both set to 1, every accepted cutVer resolves to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			return	iRet;
		}

		/// <summary>
		/// A null or empty array, or a size beyond the array's length, fails before anything is
		/// written. buffer and usedSize are updated only when packing succeeds.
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

			// 0 and any value above CURRVERSION are treated as CURRVERSION, so 0 or 9 both become
			// 1.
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

			// Set even on failure, so the caller can see how far the reader got.
			usedSize = srcBuf.getUsedSize();
			return	ret;

		}

		/// <summary>
		/// Reads in the same order pack writes. If the byte read fails, dwNpcID has already been
		/// replaced while bStatuaryType keeps its earlier value.
		/// </summary>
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
		/// disableEndian is applied to srcBuf before anything else, including the version check;
		/// after that, the reads are the same as in unpack.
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


			return	iRet;
		}

		/// <summary>
		/// The text is copied out whether or not printing succeeded, so an error yields partial
		/// output.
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

			// The byte is shown as 0x followed by two hex digits, e.g. 3 as 0x03, while dwNpcID is
			// shown in decimal.
			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatuaryType]", "0x{0:x2}",this.bStatuaryType);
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
		/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}

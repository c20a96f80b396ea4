/*
 * Holds three signed 16-bit fields and a name kept as a zero-terminated byte string of at most 48
 * bytes, and converts them to and from TDR buffers. pack writes the three integers and then a
 * 32-bit length slot, which it fills in after the name and its terminator are written. unpack
 * reads the same layout and checks the declared length against the bytes it reads. load uses a
 * different, fixed layout with no length prefix, reading a full 48-byte name field after the
 * integers. The byte-array overloads only validate and wrap the array before passing it on.
 */
using System;
using tsf4g_tdr_csharp;

namespace net
{
	public class IconInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public Int16 iIconType;
		public Int16 iPosX;
		public Int16 iPosZ;
		/// <summary>
		/// Capacity of the name array, terminator included; pack accepts at most 47 name bytes so
		/// the trailing zero still fits.
		/// </summary>
		public static readonly UInt32 LENGTH_szIconName = 48;
		/// <summary>
		/// unpack may replace this array with a shorter one sized to the declared length, and load
		/// restores a 48-byte array when the current one is shorter.
		/// </summary>
		public Byte[] szIconName = new Byte[(int)IconInfo.LENGTH_szIconName];  /* [cstringl] [size:=LENGTH_szIconName] */
	
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (0 == iRet)
			{
				buffer	= destBuf.getBeginPtr();
				usedSize	= destBuf.getUsedSize();
			}
			return (iRet);
		}
		
		public TdrError.ErrorType pack(ref  TdrWriteBuf destBuf, UInt32 cutVer)

		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || IconInfo.CURRVERSION < cutVer)
			{
				cutVer = IconInfo.CURRVERSION;
			}
			if (IconInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = destBuf.writeInt16((Int16)(this.iIconType));
			if (0 != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16((Int16)(this.iPosX));
			if (0 != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16((Int16)(this.iPosZ));
			if (0 != ret)
			{
				return ret;
			}
			// Remembers where the length prefix starts, then reserves four bytes for it, so the
			// name can be written first and its length filled in afterwards.
			int iUsedSizeLength = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if (0 != ret)
			{
				return ret;
			}
			int iUsedSize = destBuf.getUsedSize();
			int iLen = TdrTypeUtil.cstrlen(this.szIconName);
			// A name of 48 or more bytes is rejected before anything is written, which leaves room
			// for the terminator within LENGTH_szIconName.
			if (48 <= iLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(this.szIconName, iLen);
			if (0 != ret)
			{
				return (ret);
			}
			ret = destBuf.writeUInt8(0);
			if (0 != ret)
			{
				return (ret);
			}
			// The stored length counts the name bytes plus the zero terminator, so a 5-byte name
			// gives 6. That value is written into the reserved slot at iUsedSizeLength.
			iLen = destBuf.getUsedSize() - iUsedSize;
			ret = destBuf.writeUInt32((UInt32)iLen, iUsedSizeLength);
			if (0 != ret)
			{
				return ret;
			}
			return (ret);
		}
		
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return (iRet);
		}
		
		public TdrError.ErrorType unpack(ref  TdrReadBuf srcBuf, UInt32 cutVer)

		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || IconInfo.CURRVERSION < cutVer)
			{
				cutVer = IconInfo.CURRVERSION;
			}
			if (IconInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt16(ref this.iIconType);
			if (0 != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iPosX);
			if (0 != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iPosZ);
			if (0 != ret)
			{
				return ret;
			}
			UInt32 iStringLength = 0;
			ret = srcBuf.readUInt32(ref iStringLength);
			if (0 != ret)
			{
				return ret;
			}
			// The declared length must fit in the unread part of the buffer before any bytes are
			// copied.
			if (((int)iStringLength) > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// A declared length longer than the current array is accepted up to 48 by allocating a
			// new array of exactly that size; a length above 48 is rejected.
			if (iStringLength > this.szIconName.GetLength(0))
			{
				if (iStringLength <= IconInfo.LENGTH_szIconName)
				{
					this.szIconName = new Byte[iStringLength];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A length of 0 is rejected because even an empty name carries its terminator.
			if (1 > iStringLength)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref this.szIconName, (int)iStringLength);
			if (0 != ret)
			{
				return ret;
			}
			// The last declared byte must be zero, and the cstrlen of the name plus one must equal
			// the declared length. For example, a name that measures 3 by cstrlen passes only with
			// a declared length of 4.
			if (0 != this.szIconName[(int)(iStringLength - 1)])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			Int32 iLenConflictTemp = TdrTypeUtil.cstrlen(this.szIconName) + 1;
			if (iStringLength != iLenConflictTemp)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			return (ret);
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return (iRet);
		}
		
		public TdrError.ErrorType load(ref  TdrReadBuf srcBuf, UInt32 cutVer)

		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || IconInfo.CURRVERSION < cutVer)
			{
				cutVer = IconInfo.CURRVERSION;
			}
			if (IconInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt16(ref this.iIconType);
			if (0 != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iPosX);
			if (0 != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iPosZ);
			if (0 != ret)
			{
				return ret;
			}
			// load reads a fixed 48-byte name field with no length prefix, and first regrows the
			// array to 48 if unpack left it shorter.
			Int32 iStringSize = 48;
			if (this.szIconName.GetLength(0) < iStringSize)
			{
				this.szIconName = new Byte[IconInfo.LENGTH_szIconName];
			}
			ret = srcBuf.readCString(ref this.szIconName, (int)iStringSize);
			if (0 != ret)
			{
				return ret;
			}
			return (ret);
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return (iRet);
		}
		
		public TdrError.ErrorType visualize(ref  TdrVisualBuf destBuf,  int indent, char separator)

		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iIconType]", "{0:d}", this.iIconType );
			if (0 != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iPosX]", "{0:d}", this.iPosX );
			if (0 != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iPosZ]", "{0:d}", this.iPosZ );
			if (0 != ret)
			{
				return ret;
			}
			// The name is printed as a string rather than as a number.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator,  "[szIconName]", this.szIconName);
			if (0 != ret)
			{
				return ret;
			}
			return (ret);
		}

		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return (iRet);
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}

/*
 * Serializes a reply of two 32-bit fields, the signed iResult followed by the unsigned dwNpcID,
 * and can print them. Array-based pack, unpack and load check the array and wrap it in TdrWriteBuf
 * or TdrReadBuf before calling the buffer-based overloads, which normalize cutVer and then write
 * or read iResult before dwNpcID. Each step passes back the first non-success code unchanged. load
 * adds a disableEndian call on the reader ahead of the same reads as unpack.
 */
using System;

namespace net
{
	public class CSResStatuaryCanBai: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// iResult precedes dwNpcID in every write and read; swapping the declarations alone does
		/// not change the wire order, which is set by the method bodies.
		/// </summary>
		public int iResult;
		public uint dwNpcID;

		/// <summary>
		/// Equal at 1, so every normalized cutVer is 1 and both fields are always present.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			return	iRet;
		}

		/// <summary>
		/// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER on a null or empty array, or when size
		/// exceeds its length; buffer and usedSize change only after a successful pack.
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

			// For example, cutVer 0 and cutVer 4 both become 1.
			if ( 0 == cutVer ||	CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// iResult is written as a signed 32-bit value and dwNpcID as an unsigned one, and the
			// read side must use the same types.
			iRet = destBuf.writeInt32(this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = destBuf.writeUInt32(this.dwNpcID);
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

			// Filled in even when unpack fails, giving the byte count the reader reached.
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

			// If the second read fails, iResult already holds the new value while dwNpcID keeps
			// its previous one.
			iRet = srcBuf.readInt32(ref this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwNpcID);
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
		/// Calls disableEndian before the version check and the reads; otherwise it follows unpack
		/// step for step.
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

			iRet = srcBuf.readInt32(ref this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwNpcID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}


			return	iRet;
		}

		/// <summary>
		/// Returns whatever text was produced, including partial text after an error.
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

			// Both fields print in decimal with the given indent and separator.
			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}",this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNpcID]", "{0:d}",this.dwNpcID);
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
		/// Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO for every call; sizeInfo is not assigned.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}

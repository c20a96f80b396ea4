/*
 * Encodes and decodes a message holding one unsigned 64-bit value, ullMailID, in the TDR buffer
 * format. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and
 * passes it to the matching overload. That overload clamps the cut version and moves the single
 * field. load reads exactly as unpack does, except that it first calls disableEndian on the
 * reader.
 */
using System;

namespace net
{
	public class CSReqDelMail : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullMailID ;

		public  CSReqDelMail ()
		{
		}

		/// <summary>
		/// Both constants are 1, so the clamp in pack, unpack and load turns every cutVer into 1: 0
		/// becomes 1, and 7 becomes 1. The TDR_ERR_CUTVER_TOO_SMALL branch can only be reached if
		/// BASEVERSION is raised above 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// 网络序pack
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// writer is created. A size smaller than the array is accepted.
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;									
			}
			TdrWriteBuf hostWrite = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref hostWrite, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				// buffer and usedSize change only on success, so after a failed pack the caller's
				// usedSize keeps its old value.
				buffer = hostWrite.getBeginPtr();
				usedSize = hostWrite.getUsedSize();
			}
			
			return iRet;
		}

		/// <summary>
		/// 网络序按字节序pack
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( (0 == cutVer) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;								
			}
			// The whole body is this one 64-bit field.
			iRet = destBuf.writeUInt64( this.ullMailID );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// 网络序unpack
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;									
			}
			TdrReadBuf hostRead = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref hostRead, cutVer);

			// usedSize is set even when unpack fails, so the caller still learns what the reader
			// reports as used.
			usedSize = hostRead.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// 网络序按字节序unpack
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( (0 == cutVer) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;								
			}

			iRet = srcBuf.readUInt64( ref this.ullMailID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			return iRet;
		}
			
		/// <summary>
		/// 主机序Load
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;									
			}
			TdrReadBuf hostRead = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hostRead, cutVer);

			usedSize = hostRead.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// 主机序按字节序unpack
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only difference from unpack. It runs before the version check, so
			// the caller's reader has been switched even when an error is returned.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( (0 == cutVer) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;								
			}

			iRet = srcBuf.readUInt64( ref this.ullMailID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// The text is copied into buffer even when printing fails, so a partial rendering can come
		/// back together with an error code.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "ullMailID" +"]", "{0:d}", this.ullMailID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only the array length is checked here. The overload it calls returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo, so every call that passes
			// this check ends with that error.
			if( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;									
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return (TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
		}
	}
} // End Namespace

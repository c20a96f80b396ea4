/*
 * Encodes and decodes a message whose only content is the unsigned 32-bit field dwReserved, in the
 * TDR buffer format. The byte[] overloads validate the array and delegate to the overloads that
 * take a TdrWriteBuf or TdrReadBuf. Those overloads normalise cutVer and then write or read the
 * one field. load matches unpack apart from calling disableEndian on the reader first. visualize
 * turns the field into text, and getSizeInfo has no size information to report.
 */
using System;

namespace net
{
	public class CSReqGetNewMail : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public uint dwReserved ;

		public  CSReqGetNewMail ()
		{
		}

		/// <summary>
		/// With both versions at 1, any requested cutVer ends up as 1: 0 and 3 are both replaced by
		/// CURRVERSION. The too-small check therefore matters only if BASEVERSION grows.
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
			// The array must be non-null and non-empty, and size may not exceed its length.
			// Otherwise TDR_ERR_INVALID_BUFFER_PARAMETER is returned before anything is written.
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;									
			}
			TdrWriteBuf hostWrite = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref hostWrite, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				// These two outputs are assigned only when pack succeeded; on failure they are
				// left as the caller passed them.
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
			// dwReserved is the entire body, so a successful pack uses four bytes.
			iRet = destBuf.writeUInt32( this.dwReserved );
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

			// This is assigned whatever unpack returned, so it also reflects a read that stopped
			// on an error.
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

			iRet = srcBuf.readUInt32( ref this.dwReserved);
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
			// Called before the version check and the read, so even an early error return leaves
			// the caller's reader switched. Apart from this, load is the same as unpack.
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

			iRet = srcBuf.readUInt32( ref this.dwReserved);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// A fresh TdrVisualBuf collects the text. Its contents reach buffer regardless of the
		/// returned error code.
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
			// The single line uses the label [dwReserved] and the decimal format {0:d}.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwReserved" +"]", "{0:d}", this.dwReserved);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			// Validates the array length only. The overload it calls returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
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

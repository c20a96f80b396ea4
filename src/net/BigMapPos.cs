/*
 * Moves two signed 16-bit fields, wPosX then wPosZ, between this object and TDR byte buffers, and
 * prints them as text. Each byte-array overload checks the array and size, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload. That overload clamps the cut
 * version and then handles the fields in declaration order. pack, unpack and load all use that
 * same order, so changing one means changing the others. load differs only in calling
 * disableEndian on the read buffer first, and getSizeInfo does no parsing at all.
 */
using System;
using tsf4g_tdr_csharp;

namespace net
{
	public class BigMapPos : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Version bounds for the cut-version checks; both are 1, so the oldest and newest accepted
		/// layouts are the same.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public Int16 wPosX;
		public Int16 wPosZ;
	
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before wrapping it.
		/// buffer and usedSize are reassigned only when packing succeeds, so after an error the
		/// caller's usedSize keeps its previous value.
		/// </summary>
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
			// A cutVer of 0 means the current version, and anything newer is lowered to it; with
			// both constants at 1, 0 becomes 1 and 7 becomes 1, so the next check passes.
			if (cutVer == 0 || BigMapPos.CURRVERSION < cutVer)
			{
				cutVer = BigMapPos.CURRVERSION;
			}
			if (BigMapPos.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// X is written before Z, and unpack and load read them back in this order, giving four
			// bytes in total.
			ret = destBuf.writeInt16((Int16)(this.wPosX));
			if (0 != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16((Int16)(this.wPosZ));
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
			// usedSize is set even when unpacking fails, reporting how far the read got before the
			// error.
			usedSize = srcBuf.getUsedSize();
			return (iRet);
		}
		
		public TdrError.ErrorType unpack(ref  TdrReadBuf srcBuf, UInt32 cutVer)

		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || BigMapPos.CURRVERSION < cutVer)
			{
				cutVer = BigMapPos.CURRVERSION;
			}
			if (BigMapPos.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt16(ref this.wPosX);
			if (0 != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.wPosZ);
			if (0 != ret)
			{
				return ret;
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
			if (cutVer == 0 || BigMapPos.CURRVERSION < cutVer)
			{
				cutVer = BigMapPos.CURRVERSION;
			}
			if (BigMapPos.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt16(ref this.wPosX);
			if (0 != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.wPosZ);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[wPosX]", "{0:d}", this.wPosX );
			if (0 != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[wPosZ]", "{0:d}", this.wPosZ );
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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching
		/// sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}

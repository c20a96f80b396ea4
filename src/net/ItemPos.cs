/*
 * Holds two Int32 fields, iBag and iSlot, and moves them between memory and TDR byte buffers. Each
 * byte-array entry point checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf and forwards
 * to the overload that takes that wrapper. That overload handles iBag and then iSlot, and stops at
 * the first error. pack and unpack are the matching pair. load reads the same two fields after
 * calling disableEndian, and visualize renders them as text.
 */
using System;
using System.Security.Cryptography;

namespace net
{
	public class ItemPos : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ItemPos()
		{
		}
		/// <summary>
		/// Both version bounds are 1, so every accepted cutVer ends up as 1 and the field layout
		/// never varies by version.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		#region Define
		public Int32 iBag;
		public Int32 iSlot;
		#endregion
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before wrapping it. On
		/// success, buffer becomes destBuf.getBeginPtr() and usedSize the number of bytes written;
		/// on any error both keep their incoming values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION; for example, 0 and 7
			// both become 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// This write order must match unpack and load, which read iBag before iSlot.
			ret = destBuf.writeInt32(iBag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;


			ret = destBuf.writeInt32(iSlot);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;


			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			// usedSize is assigned even when unpack fails, so it shows how far reading got before
			// the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt32(ref iBag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readInt32(ref iSlot);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// disableEndian is called before any field is read, and it is the only step that
			// separates load from unpack.
			srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt32(ref iBag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readInt32(ref iSlot);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Each field is printed under its bracketed name with the decimal {0:d} format; the
			// first failing print ends the call.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBag]", "{0:d}", iBag);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSlot]", "{0:d}", iSlot);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf or sizeInfo, so the
		/// byte-array overload above only checks its arguments.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}//ItemPos

}

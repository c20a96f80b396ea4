/*
 * Converts a request message holding one 32-bit integer to and from TDR byte buffers, and renders
 * it as text. Each byte-array method checks the array, wraps it in a TdrWriteBuf or TdrReadBuf,
 * and passes it to its buffer-based overload. That overload clamps the requested cut version and
 * then writes or reads the field. unpack and load fill the same field, but load first calls
 * disableEndian on the reader.
 */
namespace net
{
	public class CSReqSgzManorRobInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The only payload field: pack writes it as a signed 32-bit integer, and unpack and load
		/// overwrite it in place.
		/// </summary>
		public int iPlaceHolder;


		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;


		/// <summary>
		/// There is nothing to set up: the field keeps its C# default of 0, and the call always
		/// reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;
			return ret_val;
		}

		public TdrError.ErrorType pack(
				 ref byte[] buffer
				,int size
				,ref int usedSize
				,uint cutVer
				)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// buffer object is built. A size smaller than the array limits how much of it is used.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret_val = pack(ref destBuf, cutVer);
			// buffer and usedSize change only on success, so after a failed pack the caller's
			// usedSize keeps its old value.
			if (TdrError.ErrorType.TDR_NO_ERROR == ret_val)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret_val;
		}

		public TdrError.ErrorType pack(
				 ref TdrWriteBuf destBuf
				,uint cutVer
				)
		{
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;
			// A cut version of 0, or one above CURRVERSION, is treated as CURRVERSION: 0 becomes 1
			// and 7 becomes 1. The result is then checked against BASEVERSION.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			ret_val = destBuf.writeInt32(iPlaceHolder);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}



			return ret_val;
		}

		public TdrError.ErrorType unpack(
				 ref byte[] buffer
				,int size
				,ref int usedSize
				,uint cutVer
				)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret_val = unpack(ref srcBuf, cutVer);
			// usedSize is set whether or not reading succeeded, so on failure it shows how many
			// bytes the reader consumed.
			usedSize = srcBuf.getUsedSize();
			return ret_val;
		}

		public TdrError.ErrorType unpack(
				 ref TdrReadBuf srcBuf
				,uint cutVer
				)
		{
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			ret_val = srcBuf.readInt32(ref this.iPlaceHolder);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}



			return ret_val;
		}

		public TdrError.ErrorType load(
				 ref byte[] buffer
				,int size
				,ref int usedSize
				,uint cutVer
				)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret_val = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret_val;
		}

		public TdrError.ErrorType load(
				 ref TdrReadBuf srcBuf
				,uint cutVer
				)
		{
			// load differs from unpack only by turning off endian handling on the reader before it
			// reads the same field.
			srcBuf.disableEndian();
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			ret_val = srcBuf.readInt32(ref this.iPlaceHolder);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}



			return ret_val;
		}

		public TdrError.ErrorType visualize(
				 ref string buffer
				,int indent
				,char separator
				)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret_val = visualize(ref destBuf, indent, separator);
			// The text is copied out even when printing failed, so a partial rendering can come
			// back together with the error.
			buffer = destBuf.getVisualBuf();
			return ret_val;
		}

		public TdrError.ErrorType visualize(
				 ref TdrVisualBuf destBuf
				,int indent
				,char separator
				)
		{

			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;
			ret_val = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iPlaceHolder]", "{0:d}", iPlaceHolder);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			return ret_val;
		}

		public TdrError.ErrorType getSizeInfo(
				 byte[] buffer
				,int size
				,ref uint sizeInfo
				)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret_val = getSizeInfo(srcBuf, ref sizeInfo);
			return ret_val;
		}

		public TdrError.ErrorType getSizeInfo(
				 TdrReadBuf srcBuf
				,ref uint sizeInfo
				)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so no size
			// can be obtained through this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}

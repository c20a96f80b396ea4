/*
 * Moves a single unsigned 64-bit value between this object and byte buffers, and prints it as
 * text. The byte[] overloads validate the array and wrap it in a TdrWriteBuf or TdrReadBuf before
 * calling the buffer overloads. Only load calls disableEndian on the reader before reading.
 */
namespace net
{
	public class DoubleExpData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public DoubleExpData()
		{
		}

		/// <summary>
		/// With both bounds at 14, a cutVer of 0 or above 14 becomes 14, while any value from 1 to
		/// 13 is rejected with TDR_ERR_CUTVER_TOO_SMALL before anything is written or read.
		/// </summary>
		public static readonly uint BASEVERSION = 14;
		public static readonly uint CURRVERSION = 14;

		/// <summary>
		/// The whole packed record is this one field, 8 bytes long.
		/// </summary>
		public ulong ullStoreExp;

		/// <summary>
		/// No setup is needed; ullStoreExp keeps its default of 0.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
		{
			// Refuses a null or empty array, or a size beyond its length, before creating a
			// TdrWriteBuf.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize change only after a successful pack; a fresh write buffer
				// then reports 8 bytes used.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return iRet;

		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
		{

			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//打包ullStoreExp
			do 
			{
				iRet = destBuf.writeUInt64(this.ullStoreExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref destBuf, cutVer);
			// usedSize is set even on failure, telling how many bytes were consumed before the
			// error.
			usedSize = destBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
		{

			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//解包ullStoreExp
			do 
			{
				// A failed read returns its code straight away; ullStoreExp may already hold
				// whatever the reader stored through the ref.
				iRet = srcBuf.readUInt64(ref this.ullStoreExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref destBuf, cutVer);
			usedSize = destBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer )
		{

			// This call is the only difference between load and unpack; both read the same 8-byte
			// field.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//读取ullStoreExp
			do 
			{
				iRet = srcBuf.readUInt64(ref this.ullStoreExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text is handed back even when printing failed, together with the error code.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			//打印 ullStoreExp 的值到destBuf中
			iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator, "[ullStoreExp]", "{0:d}", ullStoreExp );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
		{
			// Only emptiness and size are validated here before deferring to the reader overload.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;

		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		}

	};

}

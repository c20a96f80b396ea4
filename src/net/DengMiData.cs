/*
 * Serializes one signed 32-bit field and two unsigned byte fields to and from byte buffers, and
 * can print them as text. The byte[] overloads check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and delegate to the buffer overloads, which handle the fields strictly in
 * declaration order. load differs from unpack only in calling disableEndian on the reader before
 * reading. Each step stops at the first TdrError code that is not TDR_NO_ERROR and returns it.
 */
namespace net
{
	public class DengMiData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public DengMiData()
		{
		}

		/// <summary>
		/// Worked example of the version clamp in pack, unpack and load: a cutVer of 0 or 20
		/// becomes 11 and succeeds, while a cutVer of 5 stays 5 and gets TDR_ERR_CUTVER_TOO_SMALL,
		/// since 11 &gt; 5.
		/// </summary>
		public static readonly uint BASEVERSION = 11;
		public static readonly uint CURRVERSION = 11;

		/// <summary>
		/// The packed layout is 6 bytes: this 32-bit integer, then the two single-byte fields, in
		/// that order.
		/// </summary>
		public int iLastAnswerTime;
		public byte bAanswerTotal;
		public byte bRightNum;

		/// <summary>
		/// No fields need setting up; it reports success without changing anything.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
		{
			// A null or empty array, or a size past the array's end, is rejected with
			// TDR_ERR_INVALID_BUFFER_PARAMETER.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Only a successful pack hands back the array and byte count; on failure usedSize
				// is left as passed in.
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

			//打包iLastAnswerTime
			do 
			{
				iRet = destBuf.writeInt32(this.iLastAnswerTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打包bAanswerTotal
			do 
			{
				// bAanswerTotal and bRightNum each take one byte on the wire, so their values
				// range from 0 to 255.
				iRet = destBuf.writeUInt8(this.bAanswerTotal);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打包bRightNum
			do 
			{
				iRet = destBuf.writeUInt8(this.bRightNum);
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
			// usedSize is assigned whether or not unpack succeeded, and reflects the bytes
			// consumed up to the point where it stopped.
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

			//解包iLastAnswerTime
			do 
			{
				iRet = srcBuf.readInt32(ref this.iLastAnswerTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//解包bAanswerTotal
			do 
			{
				// If this read fails, the method returns with iLastAnswerTime already replaced;
				// fields read before an error are not rolled back.
				iRet = srcBuf.readUInt8(ref this.bAanswerTotal);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//解包bRightNum
			do 
			{
				iRet = srcBuf.readUInt8(ref this.bRightNum);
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

			// Unlike unpack, this switches off the reader's endian handling first; the field order
			// and widths are the same.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//读取iLastAnswerTime
			do 
			{
				iRet = srcBuf.readInt32(ref this.iLastAnswerTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//读取bAanswerTotal
			do 
			{
				iRet = srcBuf.readUInt8(ref this.bAanswerTotal);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//读取bRightNum
			do 
			{
				iRet = srcBuf.readUInt8(ref this.bRightNum);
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
			// The dump text is returned even when a print step fails, so it may stop partway
			// through the fields.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			//打印 iLastAnswerTime 的值到destBuf中
			iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator, "[iLastAnswerTime]", "{0:d}", iLastAnswerTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打印 bAanswerTotal 的值到destBuf中
			iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator, "[bAanswerTotal]", "{0:d}", bAanswerTotal );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打印 bRightNum 的值到destBuf中
			iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator, "[bRightNum]", "{0:d}", bRightNum );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
		{
			// Only emptiness and size are checked before delegating; the result then comes from
			// the reader overload below.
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
			// There is no size-info field for this record, so this always reports
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is never assigned.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		}

	};

}

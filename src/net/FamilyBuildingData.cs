/*
 * Serializes a building record made of two signed bytes, type then level, to and from a Tdr stream
 * and prints it as hex text. pack, unpack and load each move exactly two bytes in that order, and
 * with only one version, cutVer has no effect on the layout beyond being normalized.
 */
namespace net
{
	/// <summary>
	/// Holds no nested objects, so the constructor has nothing to allocate.
	/// </summary>
	public class FamilyBuildingData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public FamilyBuildingData ()
		{
		}

		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=1;

		/// <summary>
		/// Both values are signed 8-bit, so each ranges from -128 to 127 and takes one byte on the
		/// wire.
		/// </summary>
		public sbyte iBuildType;
		public sbyte iLevel;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Fails on a null or empty array or a size beyond its length; the buffer and usedSize are
		/// updated only after a successful pack.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref tempWriteBuf, cutVer);

			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tempWriteBuf.getBeginPtr();
				usedSize = tempWriteBuf.getUsedSize();
			}
			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above 1 becomes 1, the only layout this type has.
			if(cutVer == 0 || CURRVERSION< cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION> cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Type is written before level; readers must take the bytes in this order.
			ret = destBuf.writeInt8(iBuildType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt8(iLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);

			ret = unpack(ref tempReadBuf, cutVer);

			// usedSize is reported even on failure, which shows how many bytes were read before
			// the error.
			usedSize = tempReadBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if(cutVer == 0 || CURRVERSION< cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION> cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt8(ref iBuildType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt8(ref iLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);

			ret = load(ref tempReadBuf, cutVer);

			usedSize = tempReadBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns off byte-order conversion on the buffer; with single-byte fields the bytes
			// read are the same as with unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if(cutVer == 0 || CURRVERSION< cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION> cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt8(ref iBuildType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt8(ref iLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf tempVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref tempVisualBuf, indent, separator);
			buffer = tempVisualBuf.getVisualBuf();
			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Both fields print as two hex digits; a level of 5 appears as 0x05.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildType]", "0x{0:x2}", iBuildType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "0x{0:x2}", iLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any valid array, because the buffer overload
		/// defines no size field.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;		
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}

/*
 * Holds one reward item as two 32-bit integers and two single bytes, and converts it to and from
 * TDR buffers and a text dump. It is the element type that CSGuanduAwardInfo packs, unpacks, loads
 * and prints. Each byte[] overload validates the array, wraps it in a read or write buffer and
 * calls the buffer overload, which handles the four fields in declaration order and stops at the
 * first error. That fixed order and size, 4 + 4 + 1 + 1 = 10 bytes, is what lets units sit back to
 * back inside a parent record.
 */
namespace net
{
	public class CSGuanduAwardUnit : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iItemNO;
		public int iItemCnt;
		/// <summary>
		/// bColor and bBindAttr take one byte each on the wire, written and read through writeUInt8
		/// and readUInt8.
		/// </summary>
		public byte bColor;
		public byte bBindAttr;

		/// <summary>
		/// Nothing to set up; every field starts at zero.
		/// </summary>
		public CSGuanduAwardUnit()
		{
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			return error;
		}

		/// <summary>
		/// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size past its
		/// end; otherwise buffer and usedSize change only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType error = this.pack(ref destBuf, cutVer);
			if(error == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return error;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			// Clamps cutVer to CURRVERSION when it is 0 or too high; the fields written do not
			// depend on the version.
			if(cutVer == 0 || CSGuanduAwardUnit.CURRVERSION < cutVer)
			{
				cutVer = CSGuanduAwardUnit.CURRVERSION;
			}

			if(CSGuanduAwardUnit.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The field order here must match unpack and load exactly, since the bytes carry no
			// field tags.
			error = destBuf.writeInt32(this.iItemNO);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = destBuf.writeInt32(this.iItemCnt);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = destBuf.writeUInt8(this.bColor);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = destBuf.writeUInt8(this.bBindAttr);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
			// The consumed byte count is reported whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return error;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CSGuanduAwardUnit.CURRVERSION < cutVer)
			{
				cutVer = CSGuanduAwardUnit.CURRVERSION;
			}

			if(CSGuanduAwardUnit.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// A failure part way through leaves the earlier fields overwritten and the later ones
			// unchanged.
			error = srcBuf.readInt32(ref this.iItemNO);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iItemCnt);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readUInt8(ref this.bColor);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readUInt8(ref this.bBindAttr);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return error;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load uses the same 10-byte field layout as unpack, but first switches off endian
			// handling on srcBuf.
			srcBuf.disableEndian();
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CSGuanduAwardUnit.CURRVERSION < cutVer)
			{
				cutVer = CSGuanduAwardUnit.CURRVERSION;
			}

			if(CSGuanduAwardUnit.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			error = srcBuf.readInt32(ref this.iItemNO);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iItemCnt);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readUInt8(ref this.bColor);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readUInt8(ref this.bBindAttr);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType error = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return error;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNO]", "{0:d}",this.iItemNO);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}",this.iItemCnt);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			// The byte fields print as two-digit hex, so a bColor of 10 shows as 0x0a, while the
			// integers print in decimal.
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "0x{0:x2}",this.bColor);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBindAttr]", "0x{0:x2}",this.bBindAttr);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
			return error;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size information is defined for this type, so this returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the buffer holds.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}

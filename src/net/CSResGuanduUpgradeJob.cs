/*
 * Holds a record of four 32-bit integers, iResult, iCurJunGong, iJobChgNormalCD and iJobChgD2DCD,
 * and converts it to and from a 16-byte TDR layout and a text dump. The byte[] overloads validate
 * and wrap the array and call the buffer overloads. Those handle the four fields in declaration
 * order and return the first error they meet.
 */
namespace net
{
	public class CSResGuanduUpgradeJob : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iResult;
		public int iCurJunGong;
		public int iJobChgNormalCD;
		public int iJobChgD2DCD;

		/// <summary>
		/// All four fields start at zero; there are no arrays to allocate.
		/// </summary>
		public CSResGuanduUpgradeJob()
		{
		}

		/// <summary>
		/// Both version constants are 1, so every cutVer that reaches the clamp ends up as 1, and
		/// all four fields are always written and read.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			return error;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size longer than the array, before wrapping it.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType error = this.pack(ref destBuf, cutVer);
			if(error == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// On success the caller's buffer is set to the writer's start array and usedSize
				// to the bytes written, 16 here; on failure both keep their old values.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return error;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CSResGuanduUpgradeJob.CURRVERSION < cutVer)
			{
				cutVer = CSResGuanduUpgradeJob.CURRVERSION;
			}

			if(CSResGuanduUpgradeJob.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The order iResult, iCurJunGong, iJobChgNormalCD, iJobChgD2DCD is the wire order and
			// has to stay the same in unpack and load.
			error = destBuf.writeInt32(this.iResult);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = destBuf.writeInt32(this.iCurJunGong);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = destBuf.writeInt32(this.iJobChgNormalCD);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = destBuf.writeInt32(this.iJobChgD2DCD);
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
			// usedSize is reported even on failure, showing how far the read got.
			usedSize = srcBuf.getUsedSize();
			return error;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CSResGuanduUpgradeJob.CURRVERSION < cutVer)
			{
				cutVer = CSResGuanduUpgradeJob.CURRVERSION;
			}

			if(CSResGuanduUpgradeJob.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// A read error returns at once, so the fields after the failing one keep their
			// previous values.
			error = srcBuf.readInt32(ref this.iResult);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iCurJunGong);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iJobChgNormalCD);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iJobChgD2DCD);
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
			// Endian handling on srcBuf is switched off before the same four reads that unpack
			// performs.
			srcBuf.disableEndian();
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CSResGuanduUpgradeJob.CURRVERSION < cutVer)
			{
				cutVer = CSResGuanduUpgradeJob.CURRVERSION;
			}

			if(CSResGuanduUpgradeJob.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			error = srcBuf.readInt32(ref this.iResult);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iCurJunGong);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iJobChgNormalCD);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iJobChgD2DCD);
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
			// Each field becomes one labelled decimal entry at the given indent and separator, and
			// the first print error ends the dump.
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}",this.iResult);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurJunGong]", "{0:d}",this.iCurJunGong);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJobChgNormalCD]", "{0:d}",this.iJobChgNormalCD);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJobChgD2DCD]", "{0:d}",this.iJobChgD2DCD);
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
			// No size information is defined, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for
			// any buffer.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}

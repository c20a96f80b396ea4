/*
 * Converts a response made of a one-byte bResult followed by a 64-bit ullMailID, and prints both
 * fields. pack, unpack, load and visualize all handle the fields in that order. A change to the
 * order in one method must be matched in the others, or what pack writes will not read back
 * correctly. Each method stops at the first non-success code, so a failure on the second field
 * leaves the first already processed. The byte-array overloads only validate, wrap and delegate.
 */
namespace net
{
	public class CSResDelMail : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The order on the wire comes from the order of the write and read calls, not from these
		/// declarations; bResult goes first.
		/// </summary>
		public byte bResult;
		public ulong ullMailID;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Reports success without touching either field.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			return errMacrochecon;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			errMacrochecon = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == errMacrochecon)
			{
				// These assignments are skipped when packing fails, so a partly written buffer is
				// never reported through usedSize.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return errMacrochecon;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// If this write fails, the ID is not attempted and this error is returned unchanged.
			errMacrochecon = destBuf.writeUInt8(bResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

			errMacrochecon = destBuf.writeUInt64(ullMailID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}
			
 			return errMacrochecon;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			// usedSize is taken before the result is returned, so the caller sees how much the
			// reader consumed even on error.
			TdrError.ErrorType errMacrochecon = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errMacrochecon;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			errMacrochecon = srcBuf.readUInt8(ref this.bResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

			// If this read fails, bResult already holds the new value while ullMailID keeps the
			// old one; only a fully successful read replaces both.
			errMacrochecon = srcBuf.readUInt64(ref this.ullMailID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

 			return errMacrochecon;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errMacrochecon = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errMacrochecon;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Applied to the caller's reader before anything else, including the version check;
			// the reads that follow match unpack step for step.
			srcBuf.disableEndian();
			
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			errMacrochecon = srcBuf.readUInt8(ref this.bResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

			errMacrochecon = srcBuf.readUInt64(ref this.ullMailID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

 			return errMacrochecon;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A failure here returns before the ID line is printed, leaving only what was already
			// in destBuf.
			errMacrochecon = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", this.bResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

			errMacrochecon = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMailID]", "{0:d}", this.ullMailID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

 			return errMacrochecon;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errMacrochecon = getSizeInfo(srcBuf, ref sizeInfo);
			
			return errMacrochecon;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf or sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

}

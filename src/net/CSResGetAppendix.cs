/*
 * Converts a response with a one-byte bResult and a 64-bit ullMailID to and from TDR buffers, and
 * renders both for display. The byte-array overloads check that the array is non-null, non-empty
 * and at least size long, wrap it in a reader or writer, and call the buffer overloads that do the
 * field work. Every method handles bResult before ullMailID and returns the first error it meets.
 * load repeats unpack after calling disableEndian on the reader.
 */
namespace net
{
	public class CSResGetAppendix : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bResult;
		public ulong ullMailID;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Leaves bResult and ullMailID as they are and returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			return errMacrochecon;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A zero-length array is refused even when size is 0, so nothing can be packed into an
			// empty array.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			errMacrochecon = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == errMacrochecon)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return errMacrochecon;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 and any value above CURRVERSION both become 1 here, so the BASEVERSION
			// comparison sees 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// bResult leads the body, and unpack and load read it back before the ID.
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
			TdrError.ErrorType errMacrochecon = unpack(ref srcBuf, cutVer);
			// Copied out whatever unpack returned, so a failed read still reports how far the
			// reader got.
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

			// A failure here leaves bResult updated and ullMailID holding its previous value.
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
			// Runs on the caller's reader ahead of the version checks, so it takes place even if
			// load fails.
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
			
			// Both fields are printed as decimal numbers under their bracketed names; an error on
			// the first skips the second.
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
		/// Never consults srcBuf; it always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
		/// sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

}

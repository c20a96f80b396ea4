/*
 * Converts a request whose whole body is one 64-bit mail ID, ullMailID, to and from TDR buffers,
 * and formats it for display. The byte-array overloads of pack, unpack and load validate the array
 * against size, wrap it, and call their buffer overloads. Those overloads normalize cutVer and
 * then write or read just that field. load is unpack preceded by a disableEndian call on the
 * reader. construct leaves the field untouched and reports success.
 */
namespace net
{
	public class CSReqGetAppendix : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullMailID;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Does not reset ullMailID, so a reused object keeps its last value until unpack or load
		/// overwrites it.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			return errMacrochecon;
		}

		/// <summary>
		/// size is the length to work within. For example, a 4-element array with size 8 fails the
		/// check with TDR_ERR_INVALID_BUFFER_PARAMETER instead of being written.
		/// </summary>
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
				// On success the caller's array variable is reassigned to the array the writer
				// reports as its start.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return errMacrochecon;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 selects the current version, and larger values are capped at it; for
			// example, 3 becomes 1 before the comparison with BASEVERSION.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The ID is the entire body at this version; nothing is written before or after it.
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
			// usedSize is filled in from the reader whether or not the read succeeded.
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
			// Called on the caller's reader before the version checks, so it runs even when load
			// then fails.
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
			
			// The ID is printed in decimal under the label [ullMailID].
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
		/// Returns the same error code whatever the buffer holds, and leaves sizeInfo as the caller
		/// passed it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

}

/*
 * Encodes and decodes a notification holding a single 64-bit role ID, ullTargetRoleID. The byte[]
 * overloads of pack, unpack and load validate the array, wrap it in a TdrWriteBuf or TdrReadBuf
 * and hand off to the wrapper overloads, which do the actual field I/O. load differs from unpack
 * only in calling disableEndian on the reader first. visualize turns the field into a labelled
 * text line, and getSizeInfo always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
namespace net
{
	public class CSNotifyDelBlackListPlayer : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	    /// <summary>
	    /// This is the only field, so the encoded body of this message is just this UInt64.
	    /// </summary>
	    public ulong ullTargetRoleID;

	    /// <summary>
	    /// These are the version bounds checked against cutVer. With both at 1, any cutVer
	    /// normalizes to 1.
	    /// </summary>
	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;
	    public TdrError.ErrorType construct()
	    {
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

			return tdr_error;
	    }

	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    // The array must be non-null and non-empty, and size must not exceed its length; for
		    // example, size 20 on a 12-byte array is refused.
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error = pack(ref destBuf, cutVer);

		    if (TdrError.ErrorType.TDR_NO_ERROR == tdr_error)
		    {
		        // The results are copied back only when packing succeeded; on failure the caller's
		        // buffer and usedSize are left as they were.
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }

		    return tdr_error;
	    }

	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
	    {
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    // Zero means "use the current version", and so does anything newer than CURRVERSION;
		    // cutVer 3 is therefore packed as version 1.
		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    tdr_error = destBuf.writeUInt64( ullTargetRoleID );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    return tdr_error;
	    }

	    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error= unpack(ref srcBuf, cutVer);

		    // Assigned whether or not unpack succeeded, so after an error it still shows the bytes
		    // already consumed.
		    usedSize = srcBuf.getUsedSize();

		    return tdr_error;
	    }

	    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer)
	    {
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }


		    tdr_error = srcBuf.readUInt64( ref ullTargetRoleID );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    return tdr_error;
	    }


	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error= load(ref srcBuf, cutVer);

		    usedSize = srcBuf.getUsedSize();

		    return tdr_error;
	    }

	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
	    {
	        // disableEndian is called on the caller's reader before reading; this call is the only
	        // difference from unpack in this class.
	        srcBuf.disableEndian();
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }


		    // Reads the same single UInt64 as unpack, at the same position.
		    tdr_error = srcBuf.readUInt64( ref ullTargetRoleID );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    return tdr_error;
	    }

	    public TdrError.ErrorType visualize(ref string buffer,  int indent,  char separator)
	    {
		    TdrVisualBuf destBuf = new TdrVisualBuf();

		    TdrError.ErrorType tdr_error = visualize(ref destBuf, indent, separator);

		    buffer = destBuf.getVisualBuf();
		    
		    return tdr_error;
	    }

	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  int indent,  char separator)
	    {
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    // Prints the ID in decimal under the label [ullTargetRoleID], passing indent and
		    // separator through.
		    tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", ullTargetRoleID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }


		    return tdr_error;
	    }


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		    // Validates the array size, then defers to the reader overload, which leaves sizeInfo
		    // unchanged.
		    if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error= getSizeInfo( srcBuf, ref sizeInfo ); 

		    return tdr_error;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
		    // No size field is defined for this type, so this overload always returns the fixed
		    // error.
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		}
	}
}

/*
 * Serializes a message that carries one 64-bit role ID, ullTargetRoleID, to and from byte buffers.
 * There are two decoders: unpack, and load, which unlike unpack first calls disableEndian on the
 * reader. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and hands
 * off to the overload that takes that wrapper. Code that nests this type in a larger message calls
 * the wrapper overloads directly on a shared buffer. visualize renders the field as text, and
 * getSizeInfo always reports that no size information exists.
 */
namespace net
{
	public class CSDelBlackListPlayerReq : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	    /// <summary>
	    /// This is the whole payload, so pack, unpack and load each move exactly this one UInt64
	    /// and nothing else.
	    /// </summary>
	    public ulong ullTargetRoleID;

	    /// <summary>
	    /// These are the oldest and newest layout versions that cutVer may name. Both are 1, so
	    /// every call ends up working at version 1.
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
		    // Rejects a null or empty array. size may be smaller than the array but never larger;
		    // for example, size 16 on a 10-byte array fails here.
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error = pack(ref destBuf, cutVer);

		    if (TdrError.ErrorType.TDR_NO_ERROR == tdr_error)
		    {
		        // The caller's buffer and usedSize change only on success. On any error both keep
		        // the values the caller passed in.
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }

		    return tdr_error;
	    }

	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
	    {
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    // A cutVer of 0, or any value above CURRVERSION, is taken as the current version, so
		    // cutVer 7 becomes 1. With both constants at 1, the BASEVERSION check below can fire
		    // only if those values are changed.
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

		    // usedSize is set even when unpacking fails, so it shows how many bytes the reader
		    // consumed before the error.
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
	        // Calls disableEndian on the caller's reader before any read. In this type, that call
	        // is the only step that sets load apart from unpack.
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

		    // Writes one labelled line with the ID in decimal. indent and separator go unchanged
		    // to TdrBufUtil.
		    tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", ullTargetRoleID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }


		    return tdr_error;
	    }


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		    // Checks the array bounds and then hands off to the reader overload, which never
		    // writes sizeInfo.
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
		    // This type has no size field, so the result is always this fixed error and sizeInfo
		    // keeps the caller's value.
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		}
	}
}

/*
 * Serializes a global attribute record made of an integer ID and an attribute info object. The
 * info object's pack, unpack, load and visualize methods each take that ID, widened to 64 bits, as
 * their first argument. The ID is written before the info, so a reader has it before reading the
 * info. The byte[] overloads check and wrap the array, the buffer overloads do the work, and any
 * error returns at once.
 */
using System;
namespace net{
public class tbGlobalAttr: IPackable, IUnpackable, tsf4g_csharp_interface {
	public int iAttrID;
	/// <summary>
	/// Created in the constructor and reused by every read, which passes the current iAttrID along.
	/// </summary>
	public GlobalAttrInfo stAttrInfo;

	public tbGlobalAttr()
	{
		stAttrInfo = new GlobalAttrInfo();
	}
	public static readonly System.UInt32 BASEVERSION = 1;
	/// <summary>
	/// Versions run from 1 to 4. A cutVer of 0 or 9 becomes 4, while 2 stays 2, and the resolved
	/// value is passed to stAttrInfo unchanged.
	/// </summary>
	public static readonly System.UInt32 CURRVERSION = 4;
	public TdrError.ErrorType construct() {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}

	/// <summary>
	/// buffer and usedSize are assigned only when packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer ) {
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer );
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) 
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}


	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, System.UInt32 cutVer ) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0==cutVer || CURRVERSION<cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = destBuf.writeInt32((System.Int32)(iAttrID)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}



		// Widening to Int64 keeps the value, so -5 stays -5.
		System.Int64 tmp_iAttrID = (System.Int64)(iAttrID );

		ret = stAttrInfo.pack( tmp_iAttrID, ref destBuf, cutVer );

		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		return ret;
	}


	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer ) {
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// iAttrID must be read first because it is the value passed to stAttrInfo.unpack.
	/// </summary>
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, System.UInt32 cutVer ) {
	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0==cutVer || CURRVERSION<cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = srcBuf.readInt32(ref iAttrID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}



		System.Int64 tmp_iAttrID = (System.Int64)(iAttrID );

		ret = stAttrInfo.unpack( tmp_iAttrID, ref srcBuf, cutVer );

		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		return ret;
	}



	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer ) {
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Same order as unpack, but it first calls disableEndian on srcBuf and reads the info through
	/// its load method.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, System.UInt32 cutVer ) {

		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0==cutVer || CURRVERSION<cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = srcBuf.readInt32(ref iAttrID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}



		System.Int64 tmp_iAttrID = (System.Int64)(iAttrID );

		ret = stAttrInfo.load( tmp_iAttrID, ref srcBuf, cutVer );

		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		return ret;
	}

	

	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator ) {

		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}


	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator ) {

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttrID]", "{0:d}",iAttrID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		


		// Header line for the nested info, printed before the info's own fields.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttrInfo]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		
		System.Int64 tmp_iAttrID = (System.Int64)(iAttrID );

		// A negative indent passes through unchanged; otherwise the nested fields print one level
		// deeper.
		if(0>indent)
			ret = stAttrInfo.visualize( tmp_iAttrID, ref destBuf, indent, separator );
		else
			ret = stAttrInfo.visualize( tmp_iAttrID, ref destBuf, indent+1, separator );


		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}


		return ret;
	}


	/// <summary>
	/// Checks the array and calls the buffer-based overload, which returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
	/// </summary>
	public TdrError.ErrorType	getSizeInfo( byte[]  buffer, int size, ref uint sizeInfo ) {
		if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

		return ret;
	}

	public TdrError.ErrorType	getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo ) {

		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}

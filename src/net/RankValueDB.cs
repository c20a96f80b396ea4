/*
 * Pairs a one-byte tag, bType, with a RankValueBodyDB body, and passes the tag as the body's
 * selector in every operation. pack writes the tag and then the body. unpack and load read the tag
 * first, so the body knows which member follows. visualize prints the tag, a header line for the
 * body, and then the selected member one level deeper. The tag is therefore the first byte of the
 * encoded form and must be set before packing.
 */
using System;
namespace net {
public class RankValueDB:IPackable,IUnpackable,tsf4g_csharp_interface {
	public byte bType;
	public RankValueBodyDB stValue;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 4;
	
	/// <summary>
	/// The body is created up front, so the methods below call into stValue without a null check.
	/// </summary>
	public RankValueDB()
	{
		stValue = new RankValueBodyDB();
	}
	
	/// <summary>
	/// Leaves bType and the body untouched and always reports success.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	/// <summary>
	/// A null, empty or too-short buffer is rejected before anything is written. buffer and
	/// usedSize change only on success.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	{
		if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutver);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutver)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Same clamp as the body uses: 0 or above 4 becomes 4 and below 1 fails. The clamped value
		// is passed down.
		if(cutver == 0 || CURRVERSION < cutver)
			cutver = CURRVERSION;
		if(BASEVERSION > cutver)
		 	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		iRet = destBuf.writeUInt8(bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{ return iRet; }
		// Example: bType 0 gives 1 tag byte plus an 8-byte value, 9 bytes. bType 1 with "abc"
		// gives 1 + 4 + 4, also 9 bytes. A tag outside 0-5 writes only the tag byte.
		Int64 selector_value_tagvalue = bType;
		iRet = stValue.pack(selector_value_tagvalue, ref destBuf, cutver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize ,uint cutver)
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutver);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutver)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutver == 0 || CURRVERSION < cutver)
			cutver = CURRVERSION;
		if(BASEVERSION > cutver)
		 	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		iRet = srcBuf.readUInt8(ref bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// The selector comes from the byte just read, so a damaged tag changes how every following
		// byte of the body is read.
		Int64 selector_value_tagvalue = bType;
		iRet = stValue.unpack(selector_value_tagvalue, ref srcBuf, cutver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}
		
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize ,uint cutver)
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);		
		TdrError.ErrorType iRet = load(ref srcBuf, cutver);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutver)
	{
		// disableEndian is called before the tag is read, and the same reader is passed on to the
		// body's load, which calls it again.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutver == 0 || CURRVERSION < cutver)
			cutver = CURRVERSION;
		if(BASEVERSION > cutver)
		 	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		iRet = srcBuf.readUInt8(ref bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		Int64 selector_value_tagvalue = bType;
		iRet = stValue.load(selector_value_tagvalue, ref srcBuf, cutver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}" ,bType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stValue]", true);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		Int64 selector_value_tagvalue = bType;
		// A negative indent is passed down unchanged rather than incremented, so nested output
		// keeps the caller's setting.
		if( 0 > indent)
		{
			iRet = stValue.visualize(selector_value_tagvalue, ref destBuf, indent, separator);
		}else{
			iRet = stValue.visualize(selector_value_tagvalue, ref destBuf, indent + 1, separator);
		}

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);	
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);		
		return iRet;
	}

	/// <summary>
	/// No size prefix is defined for this type, so this always returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}


}
}

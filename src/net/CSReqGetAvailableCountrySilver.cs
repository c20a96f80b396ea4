/*
 * Carries one reserved 32-bit integer as a request body and converts it to and from bytes through
 * the Tdr buffer types. Each byte-array overload checks its arguments, wraps the array in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload of the same name. That overload
 * clamps the version and moves iReserve. load differs from unpack only in calling disableEndian on
 * the reader first.
 */
using System;
namespace net
{
public class CSReqGetAvailableCountrySilver:IPackable, IUnpackable,tsf4g_csharp_interface
{
	/// <summary>
	/// Sole payload field, so pack, unpack and load each move exactly this one value and nothing
	/// else.
	/// </summary>
	public int iReserve;
	/// <summary>
	/// Both version bounds are 1, so every cutVer given to pack, unpack or load ends up as 1 and
	/// the BASEVERSION check never rejects it.
	/// </summary>
	public static readonly uint BASEVERSION=1;
    public static readonly uint CURRVERSION=1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // Rejects a null or empty array, and a size larger than the array, before any buffer
        // object is built.
        if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet=pack(ref destBuf,cutVer);
		if(iRet==TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are only updated on success; after an error the caller's
			// usedSize keeps its old value.
			buffer=destBuf.getBeginPtr();
			usedSize=destBuf.getUsedSize();
		}
		return iRet;	
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0, or one above CURRVERSION, means the current version: 0 becomes 1 and 7
        // becomes 1.
        if((cutVer==0) || (CURRVERSION < cutVer))
		{
			cutVer=CURRVERSION;
		}
		if(BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        iRet=destBuf.writeInt32(iReserve);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;



		return iRet;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet=unpack(ref srcBuf,cutVer);
		// Unlike pack, usedSize is taken from the reader whether or not the read succeeded.
		usedSize=srcBuf.getUsedSize();
		return iRet;        

    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
        if((cutVer==0) || (CURRVERSION < cutVer))
		{
			cutVer=CURRVERSION;
		}
		if(BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        iRet=srcBuf.readInt32(ref iReserve);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;



		return iRet;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet=load(ref srcBuf,cutVer);
		usedSize=srcBuf.getUsedSize();
		return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // Called before the read; this is the only step that separates load from unpack.
        srcBuf.disableEndian();
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
        if((cutVer==0) || (CURRVERSION < cutVer))
		{
			cutVer=CURRVERSION;
		}
		if(BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        iRet=srcBuf.readInt32(ref iReserve);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;



		return iRet;
    }
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
		TdrVisualBuf destBuf=new TdrVisualBuf();
		TdrError.ErrorType iRet=visualize(ref destBuf,indent,separator);
                        buffer=destBuf.getVisualBuf();
		return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
		// Prints the field under the label [iReserve] in decimal, using the given indent and
		// separator.
		iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iReserve]","{0:d}",iReserve);
		if(iRet!=TdrError.ErrorType.TDR_NO_ERROR) return iRet;



		return iRet;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet=getSizeInfo(srcBuf, ref sizeInfo);
 		return iRet;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // No size information is defined for this type. Once the byte-array overload's checks
        // pass, both overloads end here with TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}

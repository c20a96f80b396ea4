/*
 * Carries two 32-bit integers, iAvailableSilver then iAwailableSilverRate, as a response body and
 * serializes them through the Tdr buffer types. The byte-array overloads validate the arguments
 * and delegate to the buffer overloads. pack, unpack and load must keep the same field order,
 * because the wire form has no tags and a swapped order would exchange the two values without any
 * error.
 */
using System;
namespace net
{
public class CSResGetAvailableCountrySilver:IPackable, IUnpackable,tsf4g_csharp_interface
{
	/// <summary>
	/// First value in the byte stream; only its position identifies it.
	/// </summary>
	public int iAvailableSilver;
	/// <summary>
	/// Second value on the wire, right after iAvailableSilver; visualize prints it under this exact
	/// name.
	/// </summary>
	public int iAwailableSilverRate;
	/// <summary>
	/// Both bounds are 1, so any cutVer passed in is normalized to 1 and the BASEVERSION check
	/// cannot fail.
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
        // A null or empty array, or a size beyond the array length, fails before a writer is
        // created.
        if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet=pack(ref destBuf,cutVer);
		if(iRet==TdrError.ErrorType.TDR_NO_ERROR)
		{
			// The caller sees the buffer and usedSize only after a fully successful pack.
			buffer=destBuf.getBeginPtr();
			usedSize=destBuf.getUsedSize();
		}
		return iRet;	
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
        // cutVer 0 or anything above CURRVERSION becomes CURRVERSION, e.g. 0 → 1 and 4 → 1.
        if((cutVer==0) || (CURRVERSION < cutVer))
		{
			cutVer=CURRVERSION;
		}
		if(BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        // Writing stops at the first error, so if the second write fails, the first value has
        // already gone into destBuf.
        iRet=destBuf.writeInt32(iAvailableSilver);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet=destBuf.writeInt32(iAwailableSilverRate);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;



		return iRet;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet=unpack(ref srcBuf,cutVer);
		// usedSize comes from the reader even when unpack returned an error.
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
        // Reads follow the same order as pack: iAvailableSilver first, then iAwailableSilverRate.
        iRet=srcBuf.readInt32(ref iAvailableSilver);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet=srcBuf.readInt32(ref iAwailableSilverRate);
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
        // Set on the reader before reading; apart from this call load matches unpack.
        srcBuf.disableEndian();
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
        if((cutVer==0) || (CURRVERSION < cutVer))
		{
			cutVer=CURRVERSION;
		}
		if(BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        iRet=srcBuf.readInt32(ref iAvailableSilver);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet=srcBuf.readInt32(ref iAwailableSilverRate);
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
		// Each field is printed in decimal under its bracketed name, in wire order, stopping at
		// the first print error.
		iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iAvailableSilver]","{0:d}",iAvailableSilver);
		if(iRet!=TdrError.ErrorType.TDR_NO_ERROR) return iRet;

		iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iAwailableSilverRate]","{0:d}",iAwailableSilverRate);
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
        // No size information is defined here, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        // whatever the buffer holds.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}

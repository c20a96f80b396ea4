/*
 * Wraps the system-ID union as one serializable record: a 32-bit system ID, a 64-bit key, then the
 * payload chosen by that ID. pack, unpack and load process the three in that fixed order, and the
 * ID handled first is passed as the selector to the TempSysData field. Because of this, both sides
 * must agree on the ID before the payload is touched. visualize prints the same three entries,
 * nesting the payload one indent level deeper.
 */
using System.Security.Cryptography;

namespace net{
public class TempSysUnion : IPackable, IUnpackable, tsf4g_csharp_interface //C#
{
    public  static readonly  uint  BASEVERSION = (uint)1;
    public  static readonly  uint  CURRVERSION = (uint)25;

    //构造函数
    public TempSysUnion()
    {
        // The payload holder is created here, and every method uses it without a null check, so it
        // must stay non-null.
        stTempSysData = new TempSysData();
    }


        /// <summary>
        /// Also serves as the union tag: its value picks which TempSysData member is packed or
        /// read. IDs with no member, such as 2, carry only the two header fields.
        /// </summary>
        public int iSysID;   //TSysLogid2
        public ulong ullKeyID;   //TUint64
        public TempSysData stTempSysData;   //TCustomUnionType

//构造函数 
public TdrError.ErrorType construct() 
{
    // Returns success without touching iSysID, ullKeyID or the payload, so this record is not
    // reset.
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
}


//打包函数，将内存转换成二进制流，供传输和存储
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    // Unlike the TempSysData overloads, this rejects a null buffer before its length is read.
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
    {
        buffer = destBuf.getBeginPtr() ;
        usedSize = destBuf.getUsedSize() ;
    }

    return iRet;
}

//打包函数，将内存转换成二进制流，供传输和存储
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    // Clamped the same way as in the payload methods. The clamped value is what the payload
    // receives.
    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

 
    //处理iSysID
    iRet = destBuf.writeInt32(iSysID);
    if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    {
        return iRet;
    }


    //处理ullKeyID
    iRet = destBuf.writeUInt64(ullKeyID);
    if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    {
        return iRet;
    }


    // Widened to long for the selector parameter. A negative or unmatched ID writes only the
    // header; so does, for example, ID 9 with cutVer 18.
    long iSysID_Select = iSysID;
    iRet = stTempSysData.pack(iSysID_Select, ref destBuf, cutVer);
    if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    {
        return iRet;
    }


    return iRet;
}

//解包函数，将二进制流转换成内存结构
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
}

//解包函数，将二进制流转换成内存结构
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }


    //处理iSysID
    iRet = srcBuf.readInt32(ref iSysID);
    if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    {
        return iRet;
    }


    //处理ullKeyID
    iRet = srcBuf.readUInt64(ref ullKeyID);
    if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    {
        return iRet;
    }


    // The ID just read decides which member is filled. Members for other IDs keep whatever earlier
    // calls left in them.
    long iSysID_Select = iSysID;
    iRet = stTempSysData.unpack(iSysID_Select, ref srcBuf, cutVer);
    if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    {
        return iRet;
    }

    return iRet;
}

//解包函数，将二进制流转换成内存结构
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
}

//解包函数，将二进制流转换成内存结构
public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
{
    // Set before the header is read, so iSysID and ullKeyID are read with this setting as well as
    // the payload.
    srcBuf.disableEndian();

    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }


    //处理iSysID
    iRet = srcBuf.readInt32(ref iSysID);
    if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    {
        return iRet;
    }


    //处理ullKeyID
    iRet = srcBuf.readUInt64(ref ullKeyID);
    if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    {
        return iRet;
    }


    long iSysID_Select = iSysID;
    iRet = stTempSysData.load(iSysID_Select, ref srcBuf, cutVer);
    if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    {
        return iRet;
    }

    return iRet;
}



//可视化，将内存转换为可阅读的字符串
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf() ;

    return iRet;
}

//可视化，将内存转换为可阅读的字符串
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSysID]", "{0:d}", iSysID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullKeyID]", "{0:d}", ullKeyID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTempSysData]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    long iSysID_Select = iSysID;
    // A negative indent is passed through unchanged; otherwise the payload is printed one level
    // deeper. Example: indent 2 prints the header at 2 and the payload at 3.
    if (0 > indent)
    {
        iRet = stTempSysData.visualize(iSysID_Select, ref destBuf, indent, separator);
    }
    else
    {
        iRet = stTempSysData.visualize(iSysID_Select, ref destBuf, indent+1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}

//获取包中size参数的值，buffer须是传送上来的缓冲区
//sizeInfo 返回包中seqence大小
public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
    // The buffer is checked first, so an invalid buffer reports TDR_ERR_INVALID_BUFFER_PARAMETER
    // instead of the size-info error.
    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

    return iRet;
}

//获取包中size参数的值
//sizeInfoBuf 必须是从包里头开始截取的sizeInfo长度的缓冲区
// sizeInfo 返回包中size参数的值
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
{
       // No size info is defined for this record, so every call fails with
       // TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is never written.
       return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}

}//class TempSysUnion
}

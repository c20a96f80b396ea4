/*
 * Turns a one-byte divorce-type request into bytes and back, and can describe it as text. The
 * byte-array overloads check the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and defer
 * to the buffer overloads, which clamp cutVer and then write or read bDivorceType as a single
 * UINT8. Every method returns a TdrError code, ending at the first failure.
 */
using System;

namespace net
{

// tagCSReqDivorce (size: 1, align: 0, version: 1 : 1) 请求离婚
public class CSReqDivorce : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// One unsigned byte, so values run from 0 to 255; nothing in this class limits which of them
    /// are sent.
    /// </summary>
    public byte bDivorceType;

    /// <summary>
    /// Both version constants are 1, so the clamp in pack, unpack and load always settles on 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;

    public static readonly UInt32 CURRVERSION = 1;

    // 构造
    public TdrError.ErrorType construct()
    {
        // Touches no state and cannot fail.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    // 编码
    // 编码主机字节序为网络字节序 ,支持InCaution和CutVer
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // size may be less than the array length but not more; null or empty arrays are refused
        // with the same code.
        if( null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
        TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR) 
        {
            // Updated only on success; packing this message uses 1 byte, so usedSize becomes 1.
            buffer = dstBuf.getBeginPtr();
            usedSize = dstBuf.getUsedSize();
        }
        return iRet;
    }

    // 编码
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // cutVer 0 selects the current version; a value above CURRVERSION, for example 4, is cut
        // down to 1.
        if (0 == cutVer || CURRVERSION < cutVer) {cutVer = CURRVERSION;}
        if (BASEVERSION > cutVer) {return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}

        // 写入 bDivorceType, UINT8, 1字节, 离婚类型
        iRet = destBuf.writeUInt8(bDivorceType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    // 解码
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if( null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // Always assigned, so after a failed read the caller still learns the read buffer's used
        // count.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    // 解码 
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer) {cutVer = CURRVERSION;}
        if (BASEVERSION > cutVer) {return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}

        // 读取 bDivorceType, UINT8, 1字节, 离婚类型
        iRet = srcBuf.readUInt8(ref bDivorceType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    // 从外部buffer导入
    // 直接导入内部buffer ,支持InCaution
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if( null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    // 从外部buffer导入
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // This disableEndian call on srcBuf is what sets load apart from unpack; the one-byte read
        // afterwards is the same.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer) {cutVer = CURRVERSION;}
        if (BASEVERSION > cutVer) {return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}

        // 读入 bDivorceType，类型为 UINT8,长度为1字节, 离婚类型
            iRet = srcBuf.readUInt8(ref bDivorceType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        return iRet;
    }

    
    // 获取可视化字符串
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf dstBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref dstBuf, indent, separator);
        // Filled in even if visualize returned an error.
        buffer = dstBuf.getVisualBuf();
        return iRet;
    }

    // 获取可视化字符串
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        // A byte of 200 is printed as 200 under "{0:d}", labelled [bDivorceType]; a printVariable
        // failure is passed straight back.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // 打印变量 "bDivorceType", 1字节, 离婚类型
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDivorceType]", "{0:d}",new object[]{bDivorceType});
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }
    
    
    //获取sizeInfo大小信息
    public TdrError.ErrorType getSizeInfo(byte[]buffer, int size, ref UInt32 sizeInfo)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
          
        TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
        return iRet;
    } 
    
    
    //获取sizeInfo大小信息
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // Does not look at srcBuf or assign sizeInfo; the result is always this code.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
     
    
} // public class CSReqDivorce

} // namespace net

/*
 * Serialises a request carrying one signed 32-bit iReason to a byte buffer and reads it back, with
 * a text dump for inspection. The array-based overloads validate their input and wrap the array in
 * a TdrWriteBuf or TdrReadBuf before calling the buffer-based ones, which clamp cutVer and move
 * the four bytes of iReason. load follows the same path as unpack after calling disableEndian on
 * the read buffer, and each method passes back the first non-success code.
 */
using System;

namespace net
{

// tagCSReqStopMarry (size: 4, align: 0, version: 1 : 1) 
public class CSReqStopMarry : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Any Int32 is accepted; the value is not range-checked anywhere in this class.
    /// </summary>
    public Int32 iReason;

    public static readonly UInt32 BASEVERSION = 1;

    public static readonly UInt32 CURRVERSION = 1;

    // 构造
    public TdrError.ErrorType construct()
    {
        // Always succeeds and leaves iReason as it is.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    // 编码
    // 编码主机字节序为网络字节序 ,支持InCaution和CutVer
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // Fails fast with TDR_ERR_INVALID_BUFFER_PARAMETER for null, empty, or size larger than
        // the array.
        if( null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
        TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR) 
        {
            // Skipped on failure, so the caller's usedSize is left unchanged; on success it is 4.
            buffer = dstBuf.getBeginPtr();
            usedSize = dstBuf.getUsedSize();
        }
        return iRet;
    }

    // 编码
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Example: cutVer 0 and cutVer 6 both become 1, and cutVer 1 stays 1.
        if (0 == cutVer || CURRVERSION < cutVer) {cutVer = CURRVERSION;}
        if (BASEVERSION > cutVer) {return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}

        // 写入 iReason, INT32, 4字节
        iRet = destBuf.writeInt32(iReason);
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
        // Assigned on success and failure alike, mirroring load but not pack.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    // 解码 
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer) {cutVer = CURRVERSION;}
        if (BASEVERSION > cutVer) {return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}

        // 读取 iReason, INT32, 4字节
        iRet = srcBuf.readInt32(ref iReason);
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
        // Placed ahead of both the version check and the read, so it has already run even if the
        // version check returns early.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer) {cutVer = CURRVERSION;}
        if (BASEVERSION > cutVer) {return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}

        // 读入 iReason，类型为 INT32,长度为4字节
            iRet = srcBuf.readInt32(ref iReason);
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
        // Set even after a failed visualize, so it may hold incomplete text.
        buffer = dstBuf.getVisualBuf();
        return iRet;
    }

    // 获取可视化字符串
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        // Prints [iReason] with its decimal value; a value of -7 appears as -7.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // 打印变量 "iReason", 4字节
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReason]", "{0:d}",new object[]{iReason});
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }
    
    
    //获取sizeInfo大小信息
    public TdrError.ErrorType getSizeInfo(byte[]buffer, int size, ref UInt32 sizeInfo)
    {
        // Only this guard can make the array overload return something other than the not-set
        // code.
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
          
        TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
        return iRet;
    } 
    
    
    //获取sizeInfo大小信息
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // This overload always returns the not-set code and leaves sizeInfo unassigned, so callers
        // cannot get a size from it.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
     
    
} // public class CSReqStopMarry

} // namespace net

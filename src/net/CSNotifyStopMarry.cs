/*
 * Holds one signed 32-bit reason code and moves it between this field and a byte buffer, or prints
 * it as text. Array overloads check the array and size, wrap it in a TdrWriteBuf or TdrReadBuf,
 * and call the buffer overloads, which clamp cutVer and then write or read the four-byte iReason.
 * pack copies buffer and usedSize back only on success, whereas unpack and load always set
 * usedSize.
 */
using System;

namespace net
{

// tagCSNotifyStopMarry (size: 4, align: 0, version: 1 : 1) 被求婚玩家主动断开求婚连接
public class CSNotifyStopMarry : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Only field of the message; any Int32 value, negative ones included, is written and read as 4
    /// bytes.
    /// </summary>
    public Int32 iReason;

    public static readonly UInt32 BASEVERSION = 1;

    public static readonly UInt32 CURRVERSION = 1;

    // 构造
    public TdrError.ErrorType construct()
    {
        // Leaves iReason untouched and returns TDR_NO_ERROR.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    // 编码
    // 编码主机字节序为网络字节序 ,支持InCaution和CutVer
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // Guards against null, empty, or a size that exceeds buffer.GetLength(0); the check runs
        // before TdrWriteBuf is created.
        if( null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
        TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR) 
        {
            buffer = dstBuf.getBeginPtr();
            // A successful pack reports 4 here, the width of iReason.
            usedSize = dstBuf.getUsedSize();
        }
        return iRet;
    }

    // 编码
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Clamp: 0 and anything above CURRVERSION become CURRVERSION, so cutVer 2 is treated as 1.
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
        // Reported on failure too, so a caller can see how many bytes were consumed before the
        // error.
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
        // Only this disableEndian call on srcBuf sets load apart from unpack; the read that
        // follows is the same.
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
        // Assigned regardless of iRet, so a failed visualize still returns whatever text was
        // built.
        buffer = dstBuf.getVisualBuf();
        return iRet;
    }

    // 获取可视化字符串
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        // Formats iReason in decimal with "{0:d}", so a negative reason such as -3 prints with its
        // minus sign as -3.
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
        // The array checks still run, so an invalid array yields TDR_ERR_INVALID_BUFFER_PARAMETER
        // rather than the size-info code below.
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
          
        TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
        return iRet;
    } 
    
    
    //获取sizeInfo大小信息
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // Constant answer: this overload neither reads srcBuf nor sets sizeInfo.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
     
    
} // public class CSNotifyStopMarry

} // namespace net

/*
 * Carries a single 64-bit role ID and converts it to and from a byte buffer, or to labelled text.
 * Each array overload validates the array and size, wraps it in a TdrWriteBuf or TdrReadBuf and
 * delegates to the matching buffer overload, where cutVer is clamped before the eight-byte field
 * is written or read. Every method reports its outcome as a TdrError code, and the first failing
 * step ends the call.
 */
using System;

namespace net
{

// tagCSNotifyReplyMarry (size: 8, align: 0, version: 1 : 1) 定制佳偶之情回应
public class CSNotifyReplyMarry : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public UInt64 ullOtherRoleID; // 求婚或受邀方ID

    /// <summary>
    /// BASEVERSION and CURRVERSION are both 1, so every cutVer ends up as 1 after clamping.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;

    public static readonly UInt32 CURRVERSION = 1;

    // 构造
    public TdrError.ErrorType construct()
    {
        // Does no initialisation and always returns success; ullOtherRoleID keeps its current
        // value, zero for a new instance.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    // 编码
    // 编码主机字节序为网络字节序 ,支持InCaution和CutVer
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // A null array, an empty array, or a size above the array length all return
        // TDR_ERR_INVALID_BUFFER_PARAMETER before any buffer object is built.
        if( null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
        TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR) 
        {
            // Copied back only on success; after one successful pack usedSize is 8, the length of
            // the single UINT64 field.
            buffer = dstBuf.getBeginPtr();
            usedSize = dstBuf.getUsedSize();
        }
        return iRet;
    }

    // 编码
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // cutVer 0 means current: 0 becomes 1, as does any value above 1 such as 3.
        if (0 == cutVer || CURRVERSION < cutVer) {cutVer = CURRVERSION;}
        if (BASEVERSION > cutVer) {return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}

        // 写入 ullOtherRoleID, UINT64, 8字节, 求婚或受邀方ID
        iRet = destBuf.writeUInt64(ullOtherRoleID);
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
        // Unlike pack, usedSize is written even on failure, giving the read buffer's count at the
        // point decoding stopped.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    // 解码 
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer) {cutVer = CURRVERSION;}
        if (BASEVERSION > cutVer) {return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}

        // 读取 ullOtherRoleID, UINT64, 8字节, 求婚或受邀方ID
        iRet = srcBuf.readUInt64(ref ullOtherRoleID);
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
        // Calls disableEndian on srcBuf before the version check; after that the single read
        // matches unpack.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer) {cutVer = CURRVERSION;}
        if (BASEVERSION > cutVer) {return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}

        // 读入 ullOtherRoleID，类型为 UINT64,长度为8字节, 求婚或受邀方ID
            iRet = srcBuf.readUInt64(ref ullOtherRoleID);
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
        // Taken even when visualize failed, so the returned string can be partial or empty.
        buffer = dstBuf.getVisualBuf();
        return iRet;
    }

    // 获取可视化字符串
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        // Writes ullOtherRoleID under the label [ullOtherRoleID] with its value in decimal via the
        // "{0:d}" format.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // 打印变量 "ullOtherRoleID", 8字节, 求婚或受邀方ID
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullOtherRoleID]", "{0:d}",new object[]{ullOtherRoleID});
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
        // Fixed result: the buffer is never inspected and sizeInfo is not assigned.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
     
    
} // public class CSNotifyReplyMarry

} // namespace net

/*
 * Moves one message made of a 64-bit role ID and a one-byte divorce type between these fields and
 * a byte buffer, or renders it as text. The array overloads check the array and size, wrap it in a
 * TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads, which do the work. Both
 * directions handle ullOtherRoleID before bDivorceType, giving an 8-byte then 1-byte layout, and
 * each step returns the first non-success code it meets.
 */
using System;

namespace net
{

// tagCSNotifyDivorce (size: 9, align: 0, version: 1 : 1) 离婚连接
public class CSNotifyDivorce : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public UInt64 ullOtherRoleID; // 求婚或受邀方ID
    /// <summary>
    /// Second field on the wire, one unsigned byte; nothing here checks which of the values 0 to
    /// 255 are meaningful.
    /// </summary>
    public byte bDivorceType;

    public static readonly UInt32 BASEVERSION = 1;

    public static readonly UInt32 CURRVERSION = 1;

    // 构造
    public TdrError.ErrorType construct()
    {
        // Sets no field and always reports success, so an instance reused after unpack keeps the
        // decoded values.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    // 编码
    // 编码主机字节序为网络字节序 ,支持InCaution和CutVer
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // Rejects a null or zero-length array and a size larger than the array; a size smaller
        // than the array is accepted and passed on to the write buffer.
        if( null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
        TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR) 
        {
            // buffer and usedSize change only on success; a successful pack here reports 9 bytes,
            // 8 for the ID plus 1 for the type, while a failure leaves usedSize at its old value.
            buffer = dstBuf.getBeginPtr();
            usedSize = dstBuf.getUsedSize();
        }
        return iRet;
    }

    // 编码
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Example: cutVer 0 or 7 becomes CURRVERSION 1 and cutVer 1 is kept; the next line fails
        // only for a clamped value below BASEVERSION.
        if (0 == cutVer || CURRVERSION < cutVer) {cutVer = CURRVERSION;}
        if (BASEVERSION > cutVer) {return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}

        // 写入 ullOtherRoleID, UINT64, 8字节, 求婚或受邀方ID
        iRet = destBuf.writeUInt64(ullOtherRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // 写入 bDivorceType, UINT8, 1字节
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
        // Set even when decoding fails, so on error it reports how far the read buffer got rather
        // than a full message length.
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

        // 读取 bDivorceType, UINT8, 1字节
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
        // The only difference from unpack is this call on srcBuf before the version check; field
        // order and error handling are the same.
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
        // 读入 bDivorceType，类型为 UINT8,长度为1字节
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
        // Assigned whether or not formatting succeeded, so a failed call still hands back the text
        // built so far.
        buffer = dstBuf.getVisualBuf();
        return iRet;
    }

    // 获取可视化字符串
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        // Each field becomes a bracketed name with its value in decimal through printVariable; a
        // failure stops here, leaving later fields out.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // 打印变量 "ullOtherRoleID", 8字节, 求婚或受邀方ID
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullOtherRoleID]", "{0:d}",new object[]{ullOtherRoleID});
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // 打印变量 "bDivorceType", 1字节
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
        // Returns this code for every input without reading srcBuf, and sizeInfo keeps whatever
        // value the caller passed in.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
     
    
} // public class CSNotifyDivorce

} // namespace net

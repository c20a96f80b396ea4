/*
 * Serializes and restores a record made of one byte, Reverse, through the TDR buffer classes. Each
 * byte-array entry point (pack, unpack, load) checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and passes it to the overload that takes that buffer. That overload settles cutVer
 * and then moves the single field. visualize renders the field as text in the same way, through a
 * TdrVisualBuf. getSizeInfo only reports that no size info is defined.
 */
namespace net{
public class NanmanInfoFight : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Both versions are 1, so the cutVer clamp in every overload always ends at 1, and
    /// TDR_ERR_CUTVER_TOO_SMALL cannot be reached while the two stay equal.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Does no initialization and always reports success, so Reverse keeps whatever value it
    /// already has.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }
    
    /**
    *@brief 网络序序列化函数
    */
    public TdrError.ErrorType pack(
        ref byte[] buffer, 
        int size, 
        ref int usedSize, 
        uint cutVer)
    {
        // Rejects a null or empty array, and a size larger than the array, before anything is
        // written. size then becomes the writable limit handed to TdrWriteBuf.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
    
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType tdr_ret = pack(ref destBuf, cutVer);
        
        // buffer and usedSize are updated only on success, so after a failure usedSize still holds
        // the caller's value.
        if (tdr_ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
    
        return tdr_ret;
    }
    
    /**
    *@brief 主机序序列化函数
    */
    public TdrError.ErrorType pack(
        ref TdrWriteBuf destBuf, 
        uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0, or one above CURRVERSION, means the current version: 0 becomes 1, and 5
        // also becomes 1.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        /*pack Reverse*/
        ret = destBuf.writeUInt8(Reverse);
        // The whole wire form of this record is this one unsigned byte, so a successful pack adds
        // exactly one byte to the buffer.
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }
    
    /**
    *@brief 网络序反序列化函数
    */
    public TdrError.ErrorType unpack( 
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack( ref srcBuf, cutVer);
        
        // usedSize is assigned even when unpacking fails, so after an error it shows how far the
        // read got.
        usedSize = srcBuf.getUsedSize();
    
        return ret;
    }
    
    /**
    *@brief 主机序反序列话函数
    */
    public TdrError.ErrorType unpack( 
            ref TdrReadBuf srcBuf, 
            uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
    
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        /*unpack Reverse*/
        ret = srcBuf.readUInt8(ref Reverse);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }
    
    /**
    *@brief 大小端通用的反序列化函数
    */
    public TdrError.ErrorType load(
        ref byte[] buffer, 
        int size, 
        ref int usedSize, 
        uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
    
        TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load (ref destBuf, cutVer);
    
        usedSize = destBuf.getUsedSize();
        return ret;
    }
    
    /**
    *@brief 大小端通用的反序列化函数
    */
    public TdrError.ErrorType load(
        ref TdrReadBuf srcBuf, 
        uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // disableEndian runs before the version check, so srcBuf is switched even if this method
        // returns early. This call is the only step that sets load apart from unpack here.
        srcBuf.disableEndian();
            
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
    
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
            /*load Reverse*/
        ret = srcBuf.readUInt8(ref Reverse);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        return ret;
    }
    
    /**
    *@brief 将成员依次打印到输出缓冲
    */
    public TdrError.ErrorType visualize( 
            ref string buffer,
            int indent, 
            char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();
    
        return ret;
    }
    
    /**
    *@brief 将成员依次打印到输出缓冲
    */
    public TdrError.ErrorType visualize( 
            ref TdrVisualBuf destBuf,
            int indent, 
            char separator)
    {
        // Reverse is printed as two lowercase hex digits, so a value of 10 appears as 0x0a.
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        /*print the element Reverse*/
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Reverse]", "0x{0:x2}", Reverse);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    /**
    *@brief 获取元数据中SizeInfo信息
    */
    public TdrError.ErrorType getSizeInfo(
        byte[] buffer,
        int size,
        ref uint sizeInfo)
    {
        // The array and size are checked here, but the result always comes from the overload
        // below. That overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo
        // untouched.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
        
        return ret;
    }
    
    /**
    *@brief 获取元数据中SizeInfo信息
    */
    public TdrError.ErrorType getSizeInfo(
        TdrReadBuf srcBuf,
        ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
    /// <summary>
    /// The record's only field. pack, unpack, load and visualize all act on it directly.
    /// </summary>
    public byte Reverse;
}
}

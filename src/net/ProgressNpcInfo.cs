namespace net
{
/**
  *C#中的类。
  */ 
public class ProgressNpcInfo:IPackable,IUnpackable,tsf4g_csharp_interface
{
    /// <summary>
    /// Wire layout is fixed: 4-byte iNpcNO, then iDeadFlag and iBloodRatio as one signed byte each,
    /// 6 bytes in all. pack, unpack and load must keep this field order.
    /// </summary>
    public int iNpcNO;

    public sbyte iDeadFlag;

    public sbyte iBloodRatio;

    //BASEVERSION
    public static readonly uint BASEVERSION = (uint)1;

    //CURRVERSION
    public static readonly uint CURRVERSION = (uint)1;

    /**
      *@summary: 构造函数。
      *@return: tdr错误码，TdrError::ErrorType
      */
    public TdrError.ErrorType construct()
    {
        // No fields need setting up, so this always reports success.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    /**
      *@summary: 按照指定主版本号将此结构体对象序列化到外部字节序缓冲区(具体某一字节序)中。
      *@param $buffer 外部字节序缓冲区
      *@param $size 外部字节序缓冲区的长度
      *@param[out] $usedSize 返回序列化的长度
      *@param $cutVer 要序列化到的主版本号，如果为0则意味着按当前版本号($CURRVERSION)进行序列化
      *@return tdr错误码，TdrError::ErrorType
      */
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // check input parameter
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            // Rejects a null or empty array, or a size larger than the array, before a write
            // buffer is wrapped around it.
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        //construct the write buffer
        TdrWriteBuf destBuf   = new TdrWriteBuf(ref buffer, size);

        // The caller's buffer and usedSize are updated only when packing succeeds. On failure they
        // keep their earlier values, even if some bytes were already written.
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer    = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /**
      *@summary: 按照指定主版本号将此结构体对象序列化到指定的write buffer对象中。
      *@param $destBuf 目标write buffer对象
      *@param $cutVer 要序列化到的主版本号，如果为0则意味着按当前版本号($CURRVERSION)进行序列化
      *@return tdr错误码，TdrError::ErrorType
      */
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one newer than this type knows, is treated as CURRVERSION. With both
        // versions at 1, every non-zero request ends up as version 1.
        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        // Only a cutVer below BASEVERSION can fail here. After the clamp above, that cannot happen
        // while BASEVERSION is 1.
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 打包字段:[iNpcNO]
        iRet = destBuf.writeInt32(iNpcNO);
        // Each write stops at the first error and returns that code.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 打包字段:[iDeadFlag]
        iRet = destBuf.writeInt8(iDeadFlag);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 打包字段:[iBloodRatio]
        iRet = destBuf.writeInt8(iBloodRatio);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /**
      *@summary: 将某一字节序缓冲中的内容反序列化为结构体对象,内存管理由外部负责(zero copy, need size - versioned),并按照网络字节序处理
      *          反序列化的时候会设置相应的结构体对象变量
      *@param $buffer 外部字节序缓冲区
      *@param $size 外部字节序缓冲区的长度
      *@param[out] $usedSize 返回反序列化的长度
      *@param $cutVer 要反序列化到的主版本号，如果为0则意味着按当前版本号($CURRVERSION)进行序列化
      *@return tdr错误码，TdrError::ErrorType
      */
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // check input parameter
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        //construct the read buffer
        TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);

        // usedSize is set even when unpacking fails, so it shows how far reading got before the
        // error.
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /**
      *@summary: 将某一字节序缓冲中的内容反序列化为指定的结构体对象中
      *@param $srcBuf 目标read buffer对象
      *@param $cutVer 要反序列化到的主版本号，如果为0则意味着按当前版本号($CURRVERSION)进行序列化
      *@return tdr错误码，TdrError::ErrorType
      */
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 解包字段:[iNpcNO]
        iRet = srcBuf.readInt32(ref iNpcNO);
        // A failed read leaves earlier fields already overwritten and later ones unchanged.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 解包字段:[iDeadFlag]
        iRet = srcBuf.readInt8(ref iDeadFlag);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 解包字段:[iBloodRatio]
        iRet = srcBuf.readInt8(ref iBloodRatio);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /**
      *@summary: 拷贝数据(已考虑网络、主机序问题)，从外部获得内存区域(zero copy)
      *@param $buffer 外部buffer的起始地址
      *@param $size  buffer长度
      *@param[out] $usedSize 使用长度
      *@param $cutVer 版本号：为0则按照CURRVERSION处理
      */
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // check input parameter
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        //construct the read buffer
        TdrReadBuf srcBuf   = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            
        // As with unpack, usedSize reports bytes consumed even on failure.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /**
      *@summary: 按照指定主版本号从指定的read buffer对象中反序列化此结构体对象。不考虑网络字节序。
      *@param $srcBuf 源read buffer对象
      *@param $cutVer 要反序列化到的主版本号，如果为0则意味着按当前版本号($CURRVERSION)进行反序列化
      *@return tdr错误码，TdrError::ErrorType
      */
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Byte-order conversion is switched off on the caller's read buffer before the version
        // check. It is therefore off even when this method returns an error.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 解包字段:[iNpcNO]
        iRet = srcBuf.readInt32(ref iNpcNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 解包字段:[iDeadFlag]
        iRet = srcBuf.readInt8(ref iDeadFlag);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 解包字段:[iBloodRatio]
        iRet = srcBuf.readInt8(ref iBloodRatio);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /**
      *@summary: 可视化，将结构体内容以绽开形式输出到字符串中
      *@param[out] $buffer 打印的目标字符串
      *@param $indent 排版时前面使用的缩进空格数量
      *@param $separator 排版时变量之间使用的分隔字符
      *@return tdr错误码，TdrError::ErrorType
      */
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        // The string is filled from the visual buffer even when printing stops on an error, so it
        // may hold only the leading fields.
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /**
      *@summary: 可视化映射到指定的visual buffer对象中
      *@param[out] $destBuf 目标visual buffer对象
      *@param $indent 排版时前面使用的缩进空格数量
      *@param $separator 排版时变量之间使用的分隔字符
      *@return tdr错误码，TdrError::ErrorType
      */
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // 打印字段:[iNpcNO]
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNpcNO]", "{0:d}", iNpcNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 打印字段:[iDeadFlag]
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeadFlag]", "0x{0:x2}", iDeadFlag);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 打印字段:[iBloodRatio]
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBloodRatio]", "0x{0:x2}", iBloodRatio);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /**
      *@summary: 计算反序列化此结构体对象时所需的长度信息，在变长结构体中，此值小于等于sizeof($obj).
      *@param $buffer 外部字节序缓冲区的起始地址
      *@param $size 外部字节序缓冲区的长度
      *@param[out] $sizeInfo 返回反序列化此结构体对象时所需的长度信息
      *@return tdr错误码，TdrError::ErrorType
      */
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
    {
        // check input parameter
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            // This overload has no null check, unlike pack and unpack.
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        //construct the read buffer
        TdrReadBuf buf = new TdrReadBuf(ref buffer, size);

        //call interface
        TdrError.ErrorType iRet = getSizeInfo(buf, ref sizeInfo);

        return iRet;
    }

    /**
      *@summary: 计算反序列化此结构体对象时所需的长度信息，在变长结构体中，此值小于等于sizeof($obj).
      *@param $srcBuf 源read buffer对象
      *@param[out] $sizeInfo 返回反序列化此结构体对象时所需的长度信息
      *@return tdr错误码，TdrError::ErrorType
      */
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        //have not set sizeInfo
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}

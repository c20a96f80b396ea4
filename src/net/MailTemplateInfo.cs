/*
 * Holds one mail template record and converts it between its fields and a binary buffer, or into
 * readable text. Each byte-array overload of pack, unpack and load checks the array, wraps it in a
 * TDR read or write buffer and calls the matching buffer overload, which handles the fields in one
 * fixed order: displayType, functionValue, title, content, iMailTemplateID. pack writes each
 * string as a 4-byte length followed by its bytes and a terminating zero, and unpack reads that
 * same form back. load instead reads 64 and 1024-byte string regions with no length prefix and
 * with endian handling disabled on the buffer. Every path clamps cutVer against the two version
 * constants before touching data.
 */
namespace net
{
/**
  *C#中的类。
  */ 
public class MailTemplateInfo:IPackable,IUnpackable,tsf4g_csharp_interface
{
    // 显示方式
    public byte displayType;

    // 功能自定义数值
    public byte functionValue;

    // 邮件标题
    public byte[] title;

    // 邮件内容
    public byte[] content;

    // 邮件模板ID
    public int iMailTemplateID;
    //BASEVERSION
    public static readonly uint BASEVERSION = (uint)1;

    //CURRVERSION
    public static readonly uint CURRVERSION = (uint)1;

    //LENGTH_title
    public static readonly uint LENGTH_title = (uint)64;

    //LENGTH_content
    public static readonly uint LENGTH_content = (uint)1024;

    /// <summary>
    /// Sizes title and content to 64 and 1024 bytes, matching LENGTH_title and LENGTH_content;
    /// pack's cstrlen calls need these arrays, and unpack only replaces an array when an incoming
    /// string is longer than it.
    /// </summary>
    public MailTemplateInfo()
    {
        title = new byte[64];
        content = new byte[1024];
    }

    /**
      *@summary: 构造函数。
      *@return: tdr错误码，TdrError::ErrorType
      */
    public TdrError.ErrorType construct()
    {
        // Resets nothing: fields keep whatever values they already hold.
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
            // Rejects a null or empty array, or a size larger than the array, before anything is
            // written.
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        //construct the write buffer
        TdrWriteBuf destBuf   = new TdrWriteBuf(ref buffer, size);

        // The write buffer covers only the first size bytes, so a string too long for it fails
        // inside pack.
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
        // usedSize is assigned only on success; on failure it keeps the caller's value.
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
        // Output layout is 1 + 1 + 4 + (title length + 1) + 4 + (content length + 1) + 4 bytes;
        // with both strings empty that is 16 bytes.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or any value above CURRVERSION such as 5, becomes CURRVERSION (1).
        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        // With both constants equal to 1, the clamped cutVer is always 1, so this branch never
        // returns.
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 打包字段:[displayType]
        iRet = destBuf.writeUInt8(displayType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 打包字段:[functionValue]
        iRet = destBuf.writeUInt8(functionValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Remembers where the 4-byte length slot starts, so it can be filled in once the string
        // has been written.
        int lenOfLsameSizeOf_title = destBuf.getUsedSize();

        // 预留4字节用于写入[title]的长度
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The title length is measured from here, after the slot, so the prefix does not count its
        // own 4 bytes.
        int beginPos_title = destBuf.getUsedSize();

        // 打包字段:[title]
        // [title]是C或C++中的字符串类型，所以要检查一下是否存在'\0'
        int lengthOfString = TdrTypeUtil.cstrlen(title);
        // 变量的最大值必须小于字符串的定义长度
        if (lengthOfString >= 64)
        {
            // A 64-byte field needs one byte for the terminator, so at most 63 characters are
            // accepted; with 63, the field takes 64 bytes.
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        /// 写入字符串内容，不含'\0'
        iRet = destBuf.writeCString(title, lengthOfString);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /// 写入字符串结束符'\0'
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Bytes written since beginPos_title: the characters plus the zero, for example 3 for
        // "Hi".
        int lenValueOfLSameSizeOf_title = destBuf.getUsedSize() - beginPos_title;

        // Fills the reserved slot at its saved offset with the length just measured.
        iRet = destBuf.writeUInt32((uint)lenValueOfLSameSizeOf_title, lenOfLsameSizeOf_title);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // content uses the same reserve, write and fill-in steps as title.
        int lenOfLsameSizeOf_content = destBuf.getUsedSize();

        // 预留4字节用于写入[content]的长度
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int beginPos_content = destBuf.getUsedSize();

        // 打包字段:[content]
        // [content]是C或C++中的字符串类型，所以要检查一下是否存在'\0'
        lengthOfString = TdrTypeUtil.cstrlen(content);
        // 变量的最大值必须小于字符串的定义长度
        if (lengthOfString >= 1024)
        {
            // Allows at most 1023 characters, leaving room for the terminator in the 1024-byte
            // field.
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        /// 写入字符串内容，不含'\0'
        iRet = destBuf.writeCString(content, lengthOfString);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /// 写入字符串结束符'\0'
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Characters plus terminator written for content, for example 1 when content is empty.
        int lenValueOfLSameSizeOf_content = destBuf.getUsedSize() - beginPos_content;

        iRet = destBuf.writeUInt32((uint)lenValueOfLSameSizeOf_content, lenOfLsameSizeOf_content);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 打包字段:[iMailTemplateID]
        iRet = destBuf.writeInt32(iMailTemplateID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Reaching here means all five fields were written in order.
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
            // Same parameter check as pack, run before any field is read.
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        //construct the read buffer
        TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);

        // Fields are overwritten as they are read, so a failure partway leaves earlier fields
        // updated.
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            
        // Set whether or not unpack succeeded, so on failure it shows how far reading got.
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
        // Must read fields in exactly the order pack writes them.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 解包字段:[displayType]
        iRet = srcBuf.readUInt8(ref displayType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 解包字段:[functionValue]
        iRet = srcBuf.readUInt8(ref functionValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Holds the title length prefix, which counts the terminating zero.
        uint iSize = 0;

        // 读取[title]的长度
        iRet = srcBuf.readUInt32(ref iSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Refuses a length larger than the bytes left, before any array is allocated.
        if ((int)iSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // A string longer than the current array is accepted only up to LENGTH_title; the array
        // grows to exactly iSize bytes and is never shrunk.
        if ((int)iSize > title.GetLength(0))
        {
            if ((int)iSize <= LENGTH_title)
            {
                title = new byte[iSize];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A length of 0 is rejected because even an empty string carries its terminating zero.
        if ((uint)1 > iSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        // 解析字段:[title]
        iRet = srcBuf.readCString(ref title, (int)iSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The last byte read must be the terminator.
        if (title[(int) iSize - 1] !=  0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // cstrlen + 1 must equal the prefix, so no zero may appear earlier: for iSize 3 and the
        // bytes 'H', 0, 0, cstrlen gives 1, 2 differs from 3, and the read fails.
        int strLenOfTitle = TdrTypeUtil.cstrlen(title) + 1;
        if ((uint)iSize != strLenOfTitle)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // Length prefix for content, checked the same way as the title length.
        uint iSize1 = 0;

        // 读取[content]的长度
        iRet = srcBuf.readUInt32(ref iSize1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if ((int)iSize1 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // Grows content up to LENGTH_content (1024); a longer prefix fails.
        if ((int)iSize1 > content.GetLength(0))
        {
            if ((int)iSize1 <= LENGTH_content)
            {
                content = new byte[iSize1];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // As for title, the length must cover at least the terminating zero.
        if ((uint)1 > iSize1)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        // 解析字段:[content]
        iRet = srcBuf.readCString(ref content, (int)iSize1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The final byte of content must be zero.
        if (content[(int) iSize1 - 1] !=  0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // Rejects a zero before the last byte, just as for title.
        int strLenOfContent = TdrTypeUtil.cstrlen(content) + 1;
        if ((uint)iSize1 != strLenOfContent)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // 解包字段:[iMailTemplateID]
        iRet = srcBuf.readInt32(ref iMailTemplateID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // All fields were read; srcBuf now sits just past iMailTemplateID.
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
            // Same parameter check as unpack.
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        //construct the read buffer
        TdrReadBuf srcBuf   = new TdrReadBuf(ref buffer, size);

        // Uses the fixed-width layout read by load, not the length-prefixed one written by pack.
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            
        // Assigned even on failure, as in unpack.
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
        // Turns off endian handling on srcBuf before any field is read, so the integers here are
        // read without byte-order conversion.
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

        // 解包字段:[displayType]
        iRet = srcBuf.readUInt8(ref displayType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 解包字段:[functionValue]
        iRet = srcBuf.readUInt8(ref functionValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Reads a fixed 64-byte title region with no length prefix, so load's input layout differs
        // from what pack writes.
        int sizeOfTitle = 64;
        // Makes sure the array can hold the full 64-byte read; a replaced or smaller public array
        // is swapped for a new one.
        if (title.GetLength(0) < sizeOfTitle)
        {
            title = new byte[LENGTH_title];
        }
        // 解析字段:[title]
        iRet = srcBuf.readCString(ref title, sizeOfTitle);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // content uses a fixed 1024-byte region, read the same way as title.
        int sizeOfContent = 1024;
        if (content.GetLength(0) < sizeOfContent)
        {
            content = new byte[LENGTH_content];
        }
        // 解析字段:[content]
        iRet = srcBuf.readCString(ref content, sizeOfContent);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 解包字段:[iMailTemplateID]
        iRet = srcBuf.readInt32(ref iMailTemplateID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // No terminator or length-consistency checks are made here, unlike unpack.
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
        // Builds a fresh visual buffer for each call, so the returned string holds only this
        // object's fields.
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        // The text gathered so far is returned even when a field failed to print.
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
        // Prints the fields in declaration order and stops at the first error.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // 打印字段:[displayType]
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[displayType]", "{0:d}", displayType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 打印字段:[functionValue]
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[functionValue]", "{0:d}", functionValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 打印字段:[title]
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[title]", title);
        // title is printed with printString, which takes the byte array rather than a format
        // string.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 打印字段:[content]
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[content]", content);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 打印字段:[iMailTemplateID]
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMailTemplateID]", "{0:d}", iMailTemplateID);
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
            // Rejects an empty array, or a size larger than the array.
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        //construct the read buffer
        TdrReadBuf buf = new TdrReadBuf(ref buffer, size);

        //call interface
        TdrError.ErrorType iRet = getSizeInfo(buf, ref sizeInfo);

        // The overload it calls always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns
        // sizeInfo, so this result is always that error.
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

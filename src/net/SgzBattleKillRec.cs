/*
 * Serializes one kill record: a role name stored as a zero-terminated byte string of at most 48
 * bytes, plus a 16-bit kill count. pack writes the name as a 4-byte length prefix followed by the
 * name bytes and a terminating zero, then the count. unpack reads that layout back and checks that
 * the prefix matches where the terminator falls. load instead reads a fixed 48-byte name block
 * followed by the count, so its input has a different layout from pack's. The buffer overloads
 * check and wrap a byte array and hand off to the stream versions, and visualize prints both
 * fields.
 */
using System.Runtime.InteropServices;

namespace net
{
    //defines a struct
    public class SgzBattleKillRec : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Name bytes, ending at the first zero byte. The constructor sizes the array at 48, and
        /// unpack replaces it only when it is shorter than the received length.
        /// </summary>
        public byte[] szRoleName;
        /// <summary>
        /// Written and read as an unsigned 16-bit value directly after the name, so 0 to 65535.
        /// </summary>
        public ushort nKillNum;
        //
        //构造函数
        //
        public SgzBattleKillRec()
        {
            // LENGTH_szRoleName is one byte times ROLE_NAME_LEN, that is 48 bytes.
            szRoleName = new byte[(int)LENGTH_szRoleName];
        }
        //
        // 基础版本
        public static readonly uint BASEVERSION = 1;
        //
        // 当前版本
        public static readonly uint CURRVERSION = 1;
        //
        // 角色名最大长度
        private const int ROLE_NAME_LEN = 48;
        //
        // Signature:size_is(length),type_is(pstRoot->byRefer),refer(szRoleName)
        public static readonly uint LENGTH_szRoleName = (uint)(1 * ROLE_NAME_LEN);
        //
        // * 成员变量构造函数
        // 输入:
        //   无.
        // 输出:
        //   ppstRoot: 元数据描述信息
        //   pstEntryInfo: 元数据中对应的tagDRMEntry类型的数据
        //   ppszBuff: 将数值类型level 直接解释为字符串
        // 返回值:
        //   TDR_ERROR_NONE 表示成功,
        //   其它表示错误
        //
        public TdrError.ErrorType construct()
        {
            // The name array is created in the constructor, so this only reports success.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        //
        //  * 将结构体打包为pack后的二进制码流,并检查二进制码流的合法性
        //  * 输入:
        //  *   pstHead: 主版本号和次版本号
        //  *   cutVer: 主机结构体对应的版本号
        //  * 输入输出:
        //  *   pszBuff: 输入时使用SPDU二进制流的地址，输出时写入pack后的二进制码流
        //  *   iBuff: 输入pszBuff 二进制流的总长度，输出的pszBuf 二进制流的长度
        //  * 输出:
        //  *   piUsedSize: pack 完成后二进制码流的长度
        //  * 返回值:
        //  *   TDR_ERR_PACK_COMMON_IMPLEMENT_ERROR 表示AnyData pack函数异常,分析AnyData定义,
        //  *   TDR_ERR_HIGHER_VERSION_ERROR 表示主机版本号比网络版本号低,主机结构体不兼容网络传输结构体
        //  *   TDR_ERR_INVALID_BUFFER_PARAMETER 表示非法的buffer参数
        //  *   TDR_ERR_SHORT_BUF_FOR_WRITE: buf用于pack输出的空间不足，请重新分配
        //  *   TDR_ERR_PACK_NOT_EXCUTE: 打包异常，请检查类型是否有环
        //  *   其它
        //  
        public TdrError.ErrorType pack([MarshalAs(UnmanagedType.LPArray)] ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size above its length before writing anything.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only when pack succeeds.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        //
        //  * 将结构体打包为pack后的二进制码流
        //  * 输入输出:
        //  *   destBuf: 输入时使用SPDU二进制流的地址，输出时写入pack后的二进制码流
        //  * 输入:
        //  *   destBuf: 输入
        //  *   pstHead: 主版本号和次版本号
        //  *   cutVer: 主机结构体对应的版本号
        //  * 输出:
        //  *   piUsedSize: pack 完成后二进制码流的长度
        //  * 返回值:
        //  *   TDR_ERR_PACK_COMMON_IMPLEMENT_ERROR 表示pack函数异常,分析AnyData定义,
        //  *   TDR_ERR_HIGHER_VERSION_ERROR 表示主机版本号比网络版本号低,主机结构体不兼容网络传输结构体
        //  *   TDR_ERR_SHORT_BUF_FOR_WRITE: buf用于pack输出的空间不足，请重新分配
        //  *   TDR_ERR_PACK_NOT_EXCUTE: 打包异常，请检查类型是否有环
        //  *   其它
        //  
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so with both constants
            // at 1 every call packs version 1.
            if ((uint)0 == cutVer || (uint)CURRVERSION < cutVer)
            {
                cutVer = (uint)CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            {
                // _total marks where the 4-byte length prefix belongs. The space is reserved now
                // and filled once the name's size is known.
                int _total = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                {
                    // _using is the offset just past the reserved prefix, so the size computed
                    // below covers only the name bytes and the terminator.
                    int _using = destBuf.getUsedSize();
                    int _iStrLen;
                    _iStrLen = TdrTypeUtil.cstrlen(szRoleName);
                    // The name must leave room for its terminator within 48 bytes. If cstrlen
                    // reports 48 or more, TDR_ERR_STR_LEN_TOO_BIG is returned, so 47 is the
                    // longest length accepted.
                    if (_iStrLen >= (int)LENGTH_szRoleName)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    iRet = destBuf.writeCString(szRoleName, _iStrLen);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    // Explicit terminating zero. It is counted in the prefix, and unpack requires
                    // it as the last received byte.
                    iRet = destBuf.writeUInt8((byte)0);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    // Backfills the prefix at _total. A 3-byte name gives _myselfSize 3 + 1 = 4,
                    // and the whole record is 4 prefix bytes + 4 + 2 count bytes = 10 bytes.
                    int _myselfSize = destBuf.getUsedSize() - _using;
                    iRet = destBuf.writeUInt32((uint)_myselfSize, _total);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            // The kill count follows the terminator with no padding.
            iRet = destBuf.writeUInt16((ushort)(nKillNum));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        //
        //  * 将输入的二进制码流unpack为结构体
        //  * 输入:
        //  *   pstHead: 主版本号和次版本号
        //  *   cutVer: 主机结构体对应的版本号
        //  * 输入输出:
        //  *   pszBuff: 输入时使用SPDU二进制流的地址，输出时写入pack后的二进制码流
        //  *   iBuff: 输入pszBuff 二进制流的总长度，输出的pszBuf 二进制流的长度
        //  * 输出:
        //  *   piUsedSize: unpack 完成后二进制码流的长度
        //  * 返回值:
        //  *   TDR_ERR_UNPACK_COMMON_IMPLEMENT_ERROR 表示Common unpack函数异常,分析AnyData定义
        //  *   TDR_ERR_MINIMUM_VERSION_ERROR 表示主机版本号比网络版本号高,主机结构体不兼容网络传输结构体
        //  *   TDR_ERR_INVALID_BUFFER_PARAMETER 表示非法的buffer参数
        //  *   TDR_ERR_SHORT_BUF_FOR_READ buf中无足够的可读二进制流用于unpack
        //  *   TDR_ERR_UNPACK_ERROR 表示unpack出现越界访问，请检查被unpack的二进制流标识的长度是否合法
        //  *   TDR_ERR_UNPACK_NOT_EXCUTE: 打包异常，请检查类型是否有环
        //  *   其它
        //  
        public TdrError.ErrorType unpack([MarshalAs(UnmanagedType.LPArray)] ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is reported even on failure, showing how far reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        //
        //  * 将输入的二进制码流unpack为结构体
        //  * 输入:
        //  *   pstHead: 主版本号和次版本号
        //  *   cutVer: 主机结构体对应的版本号
        //  * 输入输出:
        //  *   pszBuff: 输入时使用SPDU二进制流的地址，输出时写入pack后的二进制码流
        //  *   iBuff: 输入pszBuff 二进制流的总长度，输出的pszBuf 二进制流的长度
        //  * 输出:
        //  *   piUsedSize: unpack 完成后二进制码流的长度
        //  * 返回值:
        //  *   TDR_ERR_UNPACK_COMMON_IMPLEMENT_ERROR 表示Common unpack函数异常,分析AnyData定义
        //  *   TDR_ERR_HIGHER_VERSION_ERROR 表示主机版本号比网络版本号低,主机结构体不兼容网络传输结构体
        //  *   TDR_ERR_SHORT_BUF_FOR_READ buf中无足够的可读二进制流用于unpack
        //  *   TDR_ERR_UNPACK_ERROR 表示unpack出现越界访问，请检查被unpack的二进制流标识的长度是否合法
        //  *   TDR_ERR_UNPACK_NOT_EXCUTE: 打包异常，请检查类型是否有环
        //  *   其它
        //  
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Same version clamping as pack.
            if ((uint)0 == cutVer || (uint)CURRVERSION < cutVer)
            {
                cutVer = (uint)CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            {
                uint _stStrLen = 0;
                // Reads the 4-byte prefix written by pack, which counts the terminating zero.
                iRet = srcBuf.readUInt32(ref _stStrLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A prefix larger than the bytes left in srcBuf is rejected before any allocation
                // or copy.
                if (_stStrLen > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                // Grows the name array to exactly the prefix length when it is too short, up to 48
                // bytes; a longer prefix returns TDR_ERR_STR_LEN_TOO_BIG.
                if (_stStrLen > szRoleName.GetLength(0))
                {
                    if (_stStrLen <= LENGTH_szRoleName)
                    {
                        szRoleName = new byte[_stStrLen];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }
                // Zero is refused because even an empty name carries its terminator, so the
                // smallest valid prefix is 1.
                if (_stStrLen < 1)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                // Copies prefix-many bytes into szRoleName. In a longer array, the bytes after
                // them keep their earlier contents.
                iRet = srcBuf.readCString(ref szRoleName, (int)_stStrLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // The last received byte must be zero, so the copied name always ends inside the
                // received bytes.
                if (0 != szRoleName[_stStrLen - 1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                {
                    int _iStrLen;
                    // The length cstrlen reports, plus one, must equal the prefix. With prefix 4,
                    // a report of 3 passes, while any other value returns
                    // TDR_ERR_STR_LEN_CONFLICT.
                    _iStrLen = TdrTypeUtil.cstrlen(szRoleName) + 1;
                    if (_stStrLen != _iStrLen)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                }
            }
            // The kill count is read from directly after the prefix-sized name.
            iRet = srcBuf.readUInt16(ref nKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        //
        //  * 从内存载入结构体,直接将内存拷贝为成员变量
        //  * 输入:
        //  *   pstHead: 主版本号和次版本号
        //  *   cutVer: 主机结构体对应的版本号
        //  * 输入输出:
        //  *   pszBuff: 输入时使用SPDU二进制流的地址，输出时写入pack后的二进制码流
        //  *   iBuff: 输入pszBuff 二进制流的总长度，输出的pszBuf 二进制流的长度
        //  * 输出:
        //  *   piUsedSize: unpack 完成后二进制码流的长度
        //  * 返回值:
        //  *   TDR_ERR_UNPACK_COMMON_IMPLEMENT_ERROR 表示Common unpack函数异常,分析AnyData定义
        //  *   TDR_ERR_MINIMUM_VERSION_ERROR 表示主机版本号比网络版本号高,主机结构体不兼容网络传输结构体
        //  *   TDR_ERR_INVALID_BUFFER_PARAMETER 表示非法的buffer参数
        //  *   TDR_ERR_SHORT_BUF_FOR_READ buf中无足够的可读二进制流用于unpack
        //  *   TDR_ERR_UNPACK_ERROR 表示unpack出现越界访问，请检查被unpack的二进制流标识的长度是否合法
        //  *   TDR_ERR_UNPACK_NOT_EXCUTE: dr异常，请检查类型是否有环
        //  *   其它
        //  
        public TdrError.ErrorType load([MarshalAs(UnmanagedType.LPArray)] ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Checks the array, then hands off to the stream load; usedSize is set even on
            // failure.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        //
        //  * 从内存载入结构体
        //  * 输入:
        //  *   pstHead: 主版本号和次版本号
        //  *   cutVer: 主机结构体对应的版本号
        //  * 输入输出:
        //  *   srcBuf: 输入时使用SPDU二进制流的地址，输出时写入unpack后的二进制码流
        //  * 输出:
        //  *   piUsedSize: unpack 完成后二进制码流的长度
        //  * 返回值:
        //  *   TDR_ERR_UNPACK_COMMON_IMPLEMENT_ERROR 表示Common unpack函数异常,分析AnyData定义
        //  *   TDR_ERR_HIGHER_VERSION_ERROR 表示主机版本号比网络版本号低,主机结构体不兼容网络传输结构体
        //  *   TDR_ERR_SHORT_BUF_FOR_READ buf中无足够的可读二进制流用于unpack
        //  *   TDR_ERR_UNPACK_ERROR 表示unpack出现越界访问，请检查被unpack的二进制流标识的长度是否合法
        //  *   TDR_ERR_UNPACK_NOT_EXCUTE: dr异常，请检查类型是否有环
        //  *   其它
        //  
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // srcBuf is switched with disableEndian before the name and count are read.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Same version clamping as pack and unpack.
            if ((uint)0 == cutVer || (uint)CURRVERSION < cutVer)
            {
                cutVer = (uint)CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            {
                // load reads the name as a fixed 48-byte block with no prefix, so each record
                // takes 48 + 2 = 50 bytes, whatever the name length.
                uint _iStrLen = ROLE_NAME_LEN;
                // A shorter array, such as one left behind by unpack, is replaced by a fresh
                // 48-byte array so the full block fits.
                if (szRoleName.GetLength(0) < _iStrLen)
                {
                    szRoleName = new byte[LENGTH_szRoleName];
                }
                iRet = srcBuf.readCString(ref szRoleName, (int)_iStrLen);
            }
            // The name read's result is checked here, after the block, and the count is read only
            // if it succeeded.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref nKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        // 
        //  * 将结构体给转换成可视化的字符串数据，以便查看
        //  * 输入:
        //  *   indent：首行缩进的量
        //  *   separator: 字符隔离符
        //  * 输入输出:
        //  *   pszBuff：输出转变后的字符串指针地址
        //  *   iBuff：输出转换后的字符串的长度
        //  * 返回值:
        //  *   TDR_ERROR_NONE 表示成功,
        //  *   TDR_ERROR_STRNCAT_ERROR 表示函数内部执行拷贝失败，可能空间溢出
        //  *   其它
        //  
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Renders into a fresh TdrVisualBuf and copies the text into buffer, even after an
            // error.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        // 
        //  * 将结构体给转换成可视化的字符串数据，以便查看
        //  * 输入:
        //  *   indent：首行缩进的量
        //  *   separator: 字符隔离符
        //  * 输入输出:
        //  *   destBuf：输出转钅为字符串
        //  * 返回值:
        //  *   TDR_ERROR_NONE 表示成功,
        //  *   TDR_ERROR_STRNCAT_ERROR 表示函数内部执行拷贝失败，可能空间溢出
        //  *   其它
        //  
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The name is printed through printString from its byte array, and the count in
            // decimal, so a count of 12 prints as 12.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nKillNum]", "{0:d}", nKillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        //
        // * 获取结构体类型的sizeinfo
        // * 输入:
        // *   pszBuff: 输入时使用SPDU二进制流的地址，输出时写入pack后的二进制码流
        // *   iBuff: 输入pszBuff 二进制流的总长度，输出的pszBuf 二进制流的长度
        // * 输出:
        // *   piSizeInfo: 结构体类型的sizeinfo
        // * 返回值:
        // *   TDR_ERR_INVALID_BUFFER_PARAMETER 表示非法的buf
        // *   TDR_ERR_HAVE_NOT_SET_SIZEINFO 表示该类型没有设置sizeinfo,分析AnyData定义中该类型是否有sizeinfo
        // *   其它
        // 
        public TdrError.ErrorType getSizeInfo([MarshalAs(UnmanagedType.LPArray)] byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks and wraps the array, but the stream overload ignores it.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        //
        // * 获取结构体类型的sizeinfo
        // * 输入:
        // *   srcBuf: 一个TdrReadBuf，输入时使用SPDU二进制流的地址，输出时写入unpack后的二进制码流
        // * 输出:
        // *   piSizeInfo: 结构体类型的sizeinfo
        // * 返回值:
        // *   TDR_ERR_INVALID_BUFFER_PARAMETER 表示非法的buf
        // *   TDR_ERR_HAVE_NOT_SET_SIZEINFO 表示该类型没有设置sizeinfo,分析AnyData定义中该类型是否有sizeinfo
        // *   其它
        // 
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size info exists for this type, so every call returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo stays unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

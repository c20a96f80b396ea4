/*
 * Serializes a two-part award record: a legion-fund list and a player-money list of MoneyAwardItem
 * entries, each led by a one-byte count capped at three. pack and unpack walk the lists in that
 * fixed order, writing or reading each count and then only that many entries. load reads each
 * count and then all three slots of that list whatever the count says. The buffer-taking overloads
 * check the byte array, wrap it in a TdrWriteBuf or TdrReadBuf and hand off to the stream
 * overloads. visualize renders the same fields as indented text, and every nested item is handled
 * by its own pack, unpack, load or visualize with the same cutVer.
 */
using System.Runtime.InteropServices;

namespace net
{
    //
    //  * game sgz battle award
    //  *******************************************************
    //  
    //defines a struct
    public class SgzBattleAward : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of meaningful entries in astLegionFundAwardList. pack, unpack and visualize
        /// accept 0 to 3 and return TDR_ERR_REFER_SURPASS_COUNT for anything above that.
        /// </summary>
        public byte bLegionFundAwardCnt;
        /// <summary>
        /// The constructor creates three items. pack never writes the slots at or past the count,
        /// and unpack leaves them holding what they held before.
        /// </summary>
        public MoneyAwardItem[] astLegionFundAwardList;
        /// <summary>
        /// Count for astPlayerMoneyAwardList, with the same 0 to 3 range as the legion-fund count.
        /// </summary>
        public byte bPlayerMoneyAwardCnt;
        /// <summary>
        /// Second list, written right after its own count byte, which follows the last legion-fund
        /// entry in the stream.
        /// </summary>
        public MoneyAwardItem[] astPlayerMoneyAwardList;
        //
        //构造函数
        //
        public SgzBattleAward()
        {
            // Both lists start at full capacity with every slot created. A fresh object therefore
            // never meets the growth path in unpack or the conflict check in pack, and load finds
            // every slot it reads already in place.
            astLegionFundAwardList = new MoneyAwardItem[SGZLEGIONWAR_RANK_RES_MODIFY_NUM];
            for (int i = 0; i < SGZLEGIONWAR_RANK_RES_MODIFY_NUM; i++)
            {
                astLegionFundAwardList[i] = new MoneyAwardItem();
            }
            astPlayerMoneyAwardList = new MoneyAwardItem[SGZLEGIONWAR_RANK_RES_MODIFY_NUM];
            for (int i = 0; i < SGZLEGIONWAR_RANK_RES_MODIFY_NUM; i++)
            {
                astPlayerMoneyAwardList[i] = new MoneyAwardItem();
            }
        }
        //
        // 基础版本
        public static readonly uint BASEVERSION = 1;
        //
        // 当前版本
        public static readonly uint CURRVERSION = 1;
        //
        // 奖励列表最大数量
        private const int SGZLEGIONWAR_RANK_RES_MODIFY_NUM = 3;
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
            // The arrays are set up in the constructor, so this has nothing to initialise and only
            // reports success.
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
            // Rejects a null or empty array and a size larger than the array. size is the writable
            // limit given to TdrWriteBuf, so a 64-byte array with size 32 lets pack use only the
            // first 32 bytes.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // On failure, buffer and usedSize stay as the caller passed them, even though destBuf
            // may already hold part of the output.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Hands back the array that destBuf reports as its start, along with the number of
                // bytes written, which is the packed length.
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
            // Normalises the requested version: 0 or anything above CURRVERSION becomes
            // CURRVERSION. With both constants at 1, a cutVer of 0 and a cutVer of 5 both pack as
            // version 1.
            if ((uint)0 == cutVer || (uint)CURRVERSION < cutVer)
            {
                cutVer = (uint)CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Wire order is count byte, its entries, count byte, its entries. With 2 legion-fund
            // entries and 1 player entry the stream is the byte 0x02, two items, the byte 0x01 and
            // one item.
            iRet = destBuf.writeUInt8((byte)(bLegionFundAwardCnt));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is checked only after its byte has been written. An out-of-range count
            // therefore leaves that byte in destBuf when the error returns.
            if (bLegionFundAwardCnt > (byte)SGZLEGIONWAR_RANK_RES_MODIFY_NUM)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Stops a count that exceeds the array's length from indexing past its end. For
            // example, a count of 2 with a one-element array returns TDR_ERR_VAR_ARRAY_CONFLICT.
            if (astLegionFundAwardList.Length < (int)bLegionFundAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first count entries are packed, and an error from any item ends the whole
            // pack with that error.
            for (int i = 0; i < (int)bLegionFundAwardCnt; i++)
            {
                iRet = (astLegionFundAwardList[i].pack(ref destBuf, cutVer));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.writeUInt8((byte)(bPlayerMoneyAwardCnt));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same rules as the legion-fund list: the byte is written first, then the range and
            // array-length checks run.
            if (bPlayerMoneyAwardCnt > (byte)SGZLEGIONWAR_RANK_RES_MODIFY_NUM)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (astPlayerMoneyAwardList.Length < (int)bPlayerMoneyAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i = 0; i < (int)bPlayerMoneyAwardCnt; i++)
            {
                iRet = (astPlayerMoneyAwardList[i].pack(ref destBuf, cutVer));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        //
        //  * 将输入的二进制码流unpack为结构体
        //  * 输入输出:
        //  *   pszBuff: 输入时使用SPDU二进制流的地址，输出时写入pack后的二进制码流
        //  *   iBuff: 输入pszBuff 二进制流的总长度，输出的pszBuf 二进制流的长度
        //  * 输入:
        //  *   pstHead: 主版本号和次版本号
        //  *   cutVer: 主机结构体对应的版本号
        //  *   srcBuf: 输入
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
            // Same checks as the pack wrapper; here size bounds how many bytes TdrReadBuf may
            // read.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it reports how far reading got before the
            // error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        //
        //  * 将输入的二进制码流unpack为结构体
        //  * 输入输出:
        //  *   srcBuf: 输入时使用SPDU二进制流的地址，输出时写入unpack后的二进制码流
        //  * 输入:
        //  *   pstHead: 主版本号和次版本号
        //  *   cutVer: 主机结构体对应的版本号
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
            // Same version clamping as pack, so every cutVer maps onto the single version this
            // layout has.
            if ((uint)0 == cutVer || (uint)CURRVERSION < cutVer)
            {
                cutVer = (uint)CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count field is filled straight from the stream. After a later error the object
            // holds the new count alongside partly updated entries.
            iRet = srcBuf.readUInt8(ref bLegionFundAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A count above three is rejected before any entry is read, leaving the stream
            // position just past the count byte.
            if (bLegionFundAwardCnt > (byte)SGZLEGIONWAR_RANK_RES_MODIFY_NUM)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The list is grown to exactly count entries only when it is too short. An array that
            // is long enough is reused, and its slots past the count keep their old contents.
            if (astLegionFundAwardList.Length < (int)bLegionFundAwardCnt)
            {
                astLegionFundAwardList = new MoneyAwardItem[bLegionFundAwardCnt];
                for (int i = 0; i < (int)bLegionFundAwardCnt; i++)
                {
                    astLegionFundAwardList[i] = new MoneyAwardItem();
                }
            }
            // Each item unpacks in place from the current stream position, and the first item that
            // fails ends the call with its error.
            for (int i = 0; i < (int)bLegionFundAwardCnt; i++)
            {
                iRet = astLegionFundAwardList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // The player-money count is read from immediately after the last legion-fund entry
            // consumed above.
            iRet = srcBuf.readUInt8(ref bPlayerMoneyAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (bPlayerMoneyAwardCnt > (byte)SGZLEGIONWAR_RANK_RES_MODIFY_NUM)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Same growth rule as the first list: a replacement array is created only when the
            // existing one is shorter than the new count.
            if (astPlayerMoneyAwardList.Length < (int)bPlayerMoneyAwardCnt)
            {
                astPlayerMoneyAwardList = new MoneyAwardItem[bPlayerMoneyAwardCnt];
                for (int i = 0; i < (int)bPlayerMoneyAwardCnt; i++)
                {
                    astPlayerMoneyAwardList[i] = new MoneyAwardItem();
                }
            }
            for (int i = 0; i < (int)bPlayerMoneyAwardCnt; i++)
            {
                iRet = astPlayerMoneyAwardList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        //
        //  * 从内存载入结构体,直接将内存拷贝为成员变量
        //  * 输入输出:
        //  *   pszBuff: 输入时使用SPDU二进制流的地址，输出时写入pack后的二进制码流
        //  *   iBuff: 输入pszBuff 二进制流的总长度，输出的pszBuf 二进制流的长度
        //  * 输入:
        //  *   pstHead: 主版本号和次版本号
        //  *   cutVer: 主机结构体对应的版本号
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
            // Same checks as the pack and unpack wrappers, then hands off to the stream load.
            // usedSize is reported whether or not load succeeds.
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
        //  * 输入输出:
        //  *   srcBuf: 输入时使用SPDU二进制流的地址，输出时写入unpack后的二进制码流
        //  * 输入:
        //  *   pstHead: 主版本号和次版本号
        //  *   cutVer: 主机结构体对应的版本号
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
            // srcBuf is switched with disableEndian before anything is read, so every field below,
            // nested items included, is read in that mode.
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
            // load stores the count byte as read and never range-checks it.
            iRet = srcBuf.readUInt8(ref bLegionFundAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // load fills all three slots, not just the counted ones, so a shorter array is
            // replaced by a fresh full-capacity one.
            if (astLegionFundAwardList.Length < SGZLEGIONWAR_RANK_RES_MODIFY_NUM)
            {
                astLegionFundAwardList = new MoneyAwardItem[SGZLEGIONWAR_RANK_RES_MODIFY_NUM];
                for (int i = 0; i < SGZLEGIONWAR_RANK_RES_MODIFY_NUM; i++)
                {
                    astLegionFundAwardList[i] = new MoneyAwardItem();
                }
            }
            // All three slots are read whatever the count byte says, so the load layout is fixed:
            // count, three items, count, three items. With a count of 1, the second and third
            // items are still taken from the stream.
            for (int i = 0; i < SGZLEGIONWAR_RANK_RES_MODIFY_NUM; i++)
            {
                iRet = astLegionFundAwardList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readUInt8(ref bPlayerMoneyAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same full-capacity rule for the player list before its three slots are loaded.
            if (astPlayerMoneyAwardList.Length < SGZLEGIONWAR_RANK_RES_MODIFY_NUM)
            {
                astPlayerMoneyAwardList = new MoneyAwardItem[SGZLEGIONWAR_RANK_RES_MODIFY_NUM];
                for (int i = 0; i < SGZLEGIONWAR_RANK_RES_MODIFY_NUM; i++)
                {
                    astPlayerMoneyAwardList[i] = new MoneyAwardItem();
                }
            }
            for (int i = 0; i < SGZLEGIONWAR_RANK_RES_MODIFY_NUM; i++)
            {
                iRet = astPlayerMoneyAwardList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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
            // Builds the text in a fresh TdrVisualBuf and copies its contents into buffer, even
            // when rendering stopped on an error.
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
            // Counts print as two hex digits, so a count of 2 appears as 0x02.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLegionFundAwardCnt]", "0x{0:x2}", bLegionFundAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count line is printed before the range check, so a count above three leaves that
            // line in the output before the error returns.
            if (bLegionFundAwardCnt > (byte)SGZLEGIONWAR_RANK_RES_MODIFY_NUM)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < (int)bLegionFundAwardCnt; i++)
            {
                // Null slots inside the counted range are skipped without an index header.
                if (null == astLegionFundAwardList[i])
                {
                    continue;
                }
                // Prints an index header for entry i ahead of that entry's own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLegionFundAwardList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed down unchanged; otherwise nested entries go one
                // level deeper, so an indent of 0 renders item fields at indent 1.
                if (indent < 0)
                {
                    iRet = (astLegionFundAwardList[i].visualize(ref destBuf, indent, separator));
                }
                else
                {
                    iRet = (astLegionFundAwardList[i].visualize(ref destBuf, indent + 1, separator));
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPlayerMoneyAwardCnt]", "0x{0:x2}", bPlayerMoneyAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The player list follows the same print-then-check order as the legion-fund list.
            if (bPlayerMoneyAwardCnt > (byte)SGZLEGIONWAR_RANK_RES_MODIFY_NUM)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < (int)bPlayerMoneyAwardCnt; i++)
            {
                if (null == astPlayerMoneyAwardList[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayerMoneyAwardList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (indent < 0)
                {
                    iRet = (astPlayerMoneyAwardList[i].visualize(ref destBuf, indent, separator));
                }
                else
                {
                    iRet = (astPlayerMoneyAwardList[i].visualize(ref destBuf, indent + 1, separator));
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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
            // Checks the array and wraps it, but the stream overload uses neither the wrapper nor
            // its contents.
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
            // No size info is defined for this type, so every call returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

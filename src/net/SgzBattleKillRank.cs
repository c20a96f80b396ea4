/*
 * Serializes a kill ranking made of two lists of SgzBattleKillRec entries, one for the attacking
 * side and one for the defending side, each led by a one-byte count of at most ten. pack writes
 * each count byte followed by that many records, attackers first, and unpack reads the same layout
 * back into the arrays, growing them only when they are too short. load ignores the counts when
 * walking the arrays and reads all ten slots per side, so its input has a fixed size. The buffer
 * overloads check and wrap a byte array before calling the stream versions. visualize prints each
 * count and each counted record, indented one level deeper.
 */
using System.Runtime.InteropServices;

namespace net
{
    //defines a struct
    public class SgzBattleKillRank : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of valid attacker records, 0 to 10. pack, unpack and visualize return
        /// TDR_ERR_REFER_SURPASS_COUNT above ten.
        /// </summary>
        public byte bAttCnt;
        /// <summary>
        /// Ten records are created by the constructor; only the first bAttCnt of them take part in
        /// pack and unpack.
        /// </summary>
        public SgzBattleKillRec[] astAttKillList;
        /// <summary>
        /// Number of valid defender records, with the same 0 to 10 limit as bAttCnt.
        /// </summary>
        public byte bDefCnt;
        /// <summary>
        /// Defender records, written after the last attacker record and the defender count byte.
        /// </summary>
        public SgzBattleKillRec[] astDefKillList;
        //
        //构造函数
        //
        public SgzBattleKillRank()
        {
            // Full ten-slot arrays are built up front so load can read every slot and pack finds
            // every counted entry present.
            astAttKillList = new SgzBattleKillRec[MAX_KILL_NUM_AWARD];
            for (int i = 0; i < MAX_KILL_NUM_AWARD; i++)
            {
                astAttKillList[i] = new SgzBattleKillRec();
            }
            astDefKillList = new SgzBattleKillRec[MAX_KILL_NUM_AWARD];
            for (int i = 0; i < MAX_KILL_NUM_AWARD; i++)
            {
                astDefKillList[i] = new SgzBattleKillRec();
            }
        }
        //
        // 基础版本
        public static readonly uint BASEVERSION = 1;
        //
        // 当前版本
        public static readonly uint CURRVERSION = 1;
        //
        // 击杀排行最大数量
        private const int MAX_KILL_NUM_AWARD = 10;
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
            // Arrays are prepared in the constructor, so this only reports success.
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
            // Rejects a null or empty array and a size above its length before any writing starts.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize change only on success; a failed pack leaves them as passed even
            // if some bytes were written.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // usedSize becomes the byte count destBuf reports as written.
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
            // at 1 every request packs as version 1.
            if ((uint)0 == cutVer || (uint)CURRVERSION < cutVer)
            {
                cutVer = (uint)CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Layout is attacker count, attacker records, defender count, defender records. With
            // two attackers whose names are 3 characters each, the attacker part is 1 + 2 × 10 =
            // 21 bytes, since each such record packs to 10 bytes.
            iRet = destBuf.writeUInt8((byte)(bAttCnt));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Checked after the count byte is already in destBuf, so a count of 11 or more leaves
            // that byte behind when the error returns.
            if (bAttCnt > (byte)MAX_KILL_NUM_AWARD)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // A count larger than the array's length returns TDR_ERR_VAR_ARRAY_CONFLICT instead of
            // indexing out of range.
            if (astAttKillList.Length < (int)bAttCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Records are packed in index order, and the first record error stops everything.
            for (int i = 0; i < (int)bAttCnt; i++)
            {
                iRet = (astAttKillList[i].pack(ref destBuf, cutVer));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Defender count byte goes immediately after the last attacker record.
            iRet = destBuf.writeUInt8((byte)(bDefCnt));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same limit, write-first order and array-length check as the attacker side.
            if (bDefCnt > (byte)MAX_KILL_NUM_AWARD)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (astDefKillList.Length < (int)bDefCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i = 0; i < (int)bDefCnt; i++)
            {
                iRet = (astDefKillList[i].pack(ref destBuf, cutVer));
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
            // Same checks as the pack wrapper, with size limiting how much TdrReadBuf may read.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Reported even on failure, giving the bytes consumed before the error.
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
            // Same version clamping as pack.
            if ((uint)0 == cutVer || (uint)CURRVERSION < cutVer)
            {
                cutVer = (uint)CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Overwrites bAttCnt straight from the stream, so after a later failure the count and
            // the record contents can disagree.
            iRet = srcBuf.readUInt8(ref bAttCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Counts above ten are refused before any record is read.
            if (bAttCnt > (byte)MAX_KILL_NUM_AWARD)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows the array to exactly bAttCnt records only when it is too short. A long enough
            // array is reused, and its slots past the count keep their previous records.
            if (astAttKillList.Length < (int)bAttCnt)
            {
                astAttKillList = new SgzBattleKillRec[bAttCnt];
                for (int i = 0; i < (int)bAttCnt; i++)
                {
                    astAttKillList[i] = new SgzBattleKillRec();
                }
            }
            // Each record unpacks in place, consuming its length prefix, name and kill count.
            for (int i = 0; i < (int)bAttCnt; i++)
            {
                iRet = astAttKillList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Defender count is read right after the last attacker record.
            iRet = srcBuf.readUInt8(ref bDefCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (bDefCnt > (byte)MAX_KILL_NUM_AWARD)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Same grow-only-when-short rule for the defender records.
            if (astDefKillList.Length < (int)bDefCnt)
            {
                astDefKillList = new SgzBattleKillRec[bDefCnt];
                for (int i = 0; i < (int)bDefCnt; i++)
                {
                    astDefKillList[i] = new SgzBattleKillRec();
                }
            }
            for (int i = 0; i < (int)bDefCnt; i++)
            {
                iRet = astDefKillList[i].unpack(ref srcBuf, cutVer);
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
            // Checks the array, then hands off to the stream load; usedSize is reported even on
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
            // disableEndian is applied to srcBuf before any read, so nested record loads run in
            // that mode too.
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
            // load keeps the count byte as read, with no limit check.
            iRet = srcBuf.readUInt8(ref bAttCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // load reads all ten slots, so a shorter array is replaced by a new ten-record array.
            if (astAttKillList.Length < MAX_KILL_NUM_AWARD)
            {
                astAttKillList = new SgzBattleKillRec[MAX_KILL_NUM_AWARD];
                for (int i = 0; i < MAX_KILL_NUM_AWARD; i++)
                {
                    astAttKillList[i] = new SgzBattleKillRec();
                }
            }
            // All ten attacker slots are read whatever bAttCnt says. Each record's load takes a
            // 48-byte name and a 2-byte kill count, so the full load input is 1 + 10 × 50 + 1 + 10
            // × 50 = 1002 bytes.
            for (int i = 0; i < MAX_KILL_NUM_AWARD; i++)
            {
                iRet = astAttKillList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Defender count byte sits right after the tenth attacker record.
            iRet = srcBuf.readUInt8(ref bDefCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same full-capacity replacement for the defender array.
            if (astDefKillList.Length < MAX_KILL_NUM_AWARD)
            {
                astDefKillList = new SgzBattleKillRec[MAX_KILL_NUM_AWARD];
                for (int i = 0; i < MAX_KILL_NUM_AWARD; i++)
                {
                    astDefKillList[i] = new SgzBattleKillRec();
                }
            }
            // All ten defender slots are read as well, independent of bDefCnt.
            for (int i = 0; i < MAX_KILL_NUM_AWARD; i++)
            {
                iRet = astDefKillList[i].load(ref srcBuf, cutVer);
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
            // Renders into a fresh TdrVisualBuf and copies the text into buffer, even when
            // rendering stopped on an error.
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
            // Counts appear as two hex digits, so 10 attackers prints as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttCnt]", "0x{0:x2}", bAttCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count line is already printed when a count above ten returns the error.
            if (bAttCnt > (byte)MAX_KILL_NUM_AWARD)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < (int)bAttCnt; i++)
            {
                // Null entries within the counted range are skipped, index header included.
                if (null == astAttKillList[i])
                {
                    continue;
                }
                // Each listed record gets an index header before its fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttKillList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed through as is; otherwise records render one level
                // deeper, so indent 2 becomes 3.
                if (indent < 0)
                {
                    iRet = (astAttKillList[i].visualize(ref destBuf, indent, separator));
                }
                else
                {
                    iRet = (astAttKillList[i].visualize(ref destBuf, indent + 1, separator));
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDefCnt]", "0x{0:x2}", bDefCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Defender side repeats the attacker side's print-then-check order.
            if (bDefCnt > (byte)MAX_KILL_NUM_AWARD)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < (int)bDefCnt; i++)
            {
                if (null == astDefKillList[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDefKillList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (indent < 0)
                {
                    iRet = (astDefKillList[i].visualize(ref destBuf, indent, separator));
                }
                else
                {
                    iRet = (astDefKillList[i].visualize(ref destBuf, indent + 1, separator));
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
            // Checks and wraps the array, though the stream overload ignores the wrapped buffer.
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
            // This type defines no size info, so the call always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

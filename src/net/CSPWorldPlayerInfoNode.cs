/*
 * Holds one player's record and moves it to and from byte buffers. The record has a role id, a
 * zero-terminated role name in a 48-byte field, challenge and kill counters, silver amounts,
 * monster counts and awards, experience, up to 10 item entries, an optional team award and a VIP
 * award block. pack and unpack use a compact form: the name carries a 4-byte length prefix, and
 * only the first iItemCnt items and, when bExistTeamAward is 1, the team award are written or
 * read. load instead reads a fixed layout with a 48-byte name, all 10 item slots and the team
 * award unconditionally. visualize renders the same fields as indented text, and each byte-array
 * overload wraps the array in a buffer object and delegates to its matching overload.
 */
using System;
namespace net
{
    public class CSPWorldPlayerInfoNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Preallocates the name at its full 48 bytes, all 10 item slots and both nested award
        /// objects, so pack can index astItemInfo up to 10 and call the nested objects directly
        /// without creating them first.
        /// </summary>
        public CSPWorldPlayerInfoNode()
        {
            szRoleName = new byte[(UInt32)(LENGTH_szRoleName)];
            astItemInfo = new PWorldItemInfo[10];
            for (int i = 0; i < 10; i++)
            {
                astItemInfo[i] = new PWorldItemInfo();
            }
            stCSPWorldPlayerTeamAwardNode = new CSPWorldPlayerTeamAwardNode();
            stCSPWorldPlayerVipAwardData = new CSPWorldPlayerVipAwardData();
        }
        /// <summary>
        /// Version window for cutVer: every pack, unpack and load turns 0 or any value above
        /// CURRVERSION into CURRVERSION and rejects values below BASEVERSION; with both at 1, every
        /// caller ends up at version 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Capacity of szRoleName including its terminating zero byte; pack refuses a name of 48 or
        /// more characters, which leaves at most 47 characters plus the terminator.
        /// </summary>
        public static readonly UInt32 LENGTH_szRoleName = 48;
        public UInt64 ullRoleID;
        /// <summary>
        /// Role name as raw bytes ended by a zero byte. unpack may replace it with an array sized
        /// exactly to the received length, and load regrows it to 48 bytes when it is shorter than
        /// that.
        /// </summary>
        public byte[] szRoleName = null;
        public Int16 iChallengedCnt;
        public Int16 iTotalChallengeCnt;
        public Int32 iKillTotalCount;
        public Int32 iTotalCount;
        public Int32 iSilver;
        public Int32 iBindSilver;
        public Int16 iMajorMonsterCount;
        public Int16 iOneMajorBindSilverAward;
        public Int16 iMinorMonsterCount;
        public Int16 iOneMinorBindSilverAward;
        public Int64 llExp;
        /// <summary>
        /// Number of leading astItemInfo entries that pack, unpack and visualize use; each of them
        /// requires a value from 0 to 10.
        /// </summary>
        public Int32 iItemCnt;
        public PWorldItemInfo[] astItemInfo = null;
        /// <summary>
        /// Flag byte: only the exact value 1 makes pack, unpack and visualize include the team
        /// award, while load reads the award whatever the flag holds.
        /// </summary>
        public byte bExistTeamAward;
        public CSPWorldPlayerTeamAwardNode stCSPWorldPlayerTeamAwardNode = null;
        public CSPWorldPlayerVipAwardData stCSPWorldPlayerVipAwardData = null;
        /// <summary>
        /// Performs no initialisation and always reports success; the constructor has already
        /// allocated every buffer and nested object.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array or a size larger than the array, then packs into the first
        /// size bytes. buffer and usedSize are updated only on success, so after a failure usedSize
        /// keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes the fields in a fixed order and returns the first failing write's error at once,
        /// so a failed pack can leave a partly written buffer behind.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Example: cutVer 0 and cutVer 7 both become 1 here, and that value is passed to every
            // nested pack call.
            if ((0 == cutVer) || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeUInt64(ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Records where the 4-byte name length belongs and reserves that space, because the
            // length is only known after the name and its terminator have been written.
            int rolenameSizePos = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            int saveBufferUsedSize = destBuf.getUsedSize();
            // cstrlen counts the bytes before the first zero; the check leaves room for the
            // terminator, so a 47-character name passes and a 48-character one is refused.
            int szRoleNameLen = TdrTypeUtil.cstrlen(szRoleName);
            if (szRoleNameLen >= LENGTH_szRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szRoleName, szRoleNameLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Appends the terminating zero explicitly after the counted characters.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The length written into the reserved slot includes the terminator: for the name
            // "Bob" it is 3 characters plus 1 zero byte, giving 4.
            int szLen = destBuf.getUsedSize() - saveBufferUsedSize;
            iRet =destBuf.writeUInt32((UInt32)szLen, rolenameSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt16(iChallengedCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt16(iTotalChallengeCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iKillTotalCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iTotalCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iBindSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt16(iMajorMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt16(iOneMajorBindSilverAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt16(iMinorMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt16(iOneMinorBindSilverAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt64(llExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // A negative count is refused, and so is more than 10, the fixed capacity. A count
            // above the current array length, for example after a caller assigned a shorter array,
            // is reported as a conflict.
            if (0 > iItemCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
        
            if (10 < iItemCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
        
            if (astItemInfo.Length < iItemCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            // Only the first iItemCnt entries are packed: with iItemCnt 3, entries 0 to 2 are
            // written and slots 3 to 9 are not.
            for (int i = 0; i < iItemCnt; i++)
            {
                iRet = astItemInfo[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            iRet = destBuf.writeUInt8(bExistTeamAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Only the exact value 1 emits the team award; 0 or any other value writes the flag
            // byte alone.
            if (1 == bExistTeamAward)
            {
                iRet = stCSPWorldPlayerTeamAwardNode.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            // The VIP award block is always written last, whatever the flag and count hold.
            iRet = stCSPWorldPlayerVipAwardData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }
        /// <summary>
        /// Uses the same buffer checks as pack, but usedSize is set whether or not unpack succeeds,
        /// so after an error it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the fields in exactly the order pack writes them and returns the first error;
        /// fields read before a failure keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if ((0 == cutVer) || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt64(ref ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The name's length prefix is read first and checked against the bytes left in the
            // source before anything is copied.
            UInt32 rolenameSzLen = 0;
            iRet = srcBuf.readUInt32(ref rolenameSzLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (rolenameSzLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Grows the name array only when the received length does not fit, and then to exactly
            // that length; a length above 48 is refused, so the array never exceeds the declared
            // capacity.
            if (rolenameSzLen > szRoleName.GetLength(0))
            {
                if (rolenameSzLen <= LENGTH_szRoleName)
                {
                    szRoleName = new byte[rolenameSzLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
        
            // A zero length is refused because even an empty name must carry its terminator byte.
            if (1 > rolenameSzLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szRoleName, (int)rolenameSzLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The received bytes must end in zero with no earlier zero, so cstrlen plus 1 must
            // equal the prefix. For example, a prefix of 4 with bytes B,o,b,0 gives 3+1=4 and
            // passes, while B,0,b,0 gives 2 and fails.
            if (0 != szRoleName[rolenameSzLen - 1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int saveLen = TdrTypeUtil.cstrlen(szRoleName) + 1; //datalen 包括最后一个'\0'
            if (rolenameSzLen != saveLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iRet = srcBuf.readInt16(ref iChallengedCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt16(ref iTotalChallengeCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iKillTotalCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iTotalCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iBindSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt16(ref iMajorMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt16(ref iOneMajorBindSilverAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt16(ref iMinorMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt16(ref iOneMinorBindSilverAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt64(ref llExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Applies the same 0 to 10 checks as pack; a rejected count stays stored in iItemCnt
            // as it was read.
            if (0 > iItemCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
        
            if (10 < iItemCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
        
            // The array is replaced only when it is too short for the count, and then sized to
            // exactly iItemCnt with fresh entries. Otherwise existing entries are reused and
            // overwritten, and slots past the count keep their previous contents.
            if (astItemInfo.Length < iItemCnt)
            {
                astItemInfo = new PWorldItemInfo[iItemCnt];
                for (int i = 0; i < iItemCnt; i++)
                {
                    astItemInfo[i] = new PWorldItemInfo();
                }
            }
            
            for (int i = 0; i < iItemCnt; i++)
            {
                iRet = astItemInfo[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            iRet = srcBuf.readUInt8(ref bExistTeamAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The team award is read only when the flag byte is 1, as in pack; otherwise the
            // nested object keeps whatever it held before.
            if (1 == bExistTeamAward)
            {
                iRet = stCSPWorldPlayerTeamAwardNode.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            iRet = stCSPWorldPlayerVipAwardData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }
        /// <summary>
        /// Uses the same buffer checks as unpack and reports usedSize whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads a fixed-size layout: unlike unpack, there is no name length prefix, the count does
        /// not limit what is read, and the optional team award is always read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Turns off the read buffer's endian handling before the first read; the VIP award
            // load called below does the same on the shared buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt64(ref ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The name always occupies 48 bytes in this layout, whatever its content; the array is
            // regrown to full size if it is shorter than that.
            int strSzLen = 48;
            if (szRoleName.GetLength(0) < strSzLen)
            {
                szRoleName = new byte[LENGTH_szRoleName];
            }
            iRet = srcBuf.readCString(ref szRoleName, strSzLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt16(ref iChallengedCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt16(ref iTotalChallengeCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iKillTotalCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iTotalCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iBindSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt16(ref iMajorMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt16(ref iOneMajorBindSilverAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt16(ref iMinorMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt16(ref iOneMinorBindSilverAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt64(ref llExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Stored as read; the loop below reads all 10 slots whatever this value is.
            iRet = srcBuf.readInt32(ref iItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Makes sure all 10 slots exist, replacing a shorter array with fresh entries, because
            // every slot is loaded.
            if (astItemInfo.Length < 10)
            {
                astItemInfo = new PWorldItemInfo[10];
                for (int i = 0; i < 10; i++)
                {
                    astItemInfo[i] = new PWorldItemInfo();
                }
            }
            for (int i = 0; i < 10; i++)
            {
                iRet = astItemInfo[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            // The flag is stored as read, and the team award that follows is loaded regardless of
            // its value because the fixed layout always contains it.
            iRet = srcBuf.readUInt8(ref bExistTeamAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = stCSPWorldPlayerTeamAwardNode.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = stCSPWorldPlayerVipAwardData.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }
        
        /// <summary>
        /// Renders into a fresh text buffer and hands back that text even when rendering stopped on
        /// an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints each field through the printing helpers using the given indent and separator.
        /// Items and awards are each introduced by a header entry and then rendered by the nested
        /// object, stopping at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChallengedCnt]", "{0:d}", iChallengedCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalChallengeCnt]", "{0:d}", iTotalChallengeCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKillTotalCount]", "{0:d}", iKillTotalCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalCount]", "{0:d}", iTotalCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSilver]", "{0:d}", iSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBindSilver]", "{0:d}", iBindSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMajorMonsterCount]", "{0:d}", iMajorMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOneMajorBindSilverAward]", "{0:d}", iOneMajorBindSilverAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMinorMonsterCount]", "{0:d}", iMinorMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOneMinorBindSilverAward]", "{0:d}", iOneMinorBindSilverAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llExp]", "{0:d}", llExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}", iItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Applies the same count checks as pack; an out-of-range count ends rendering right
            // after the count itself has been printed.
            if (0 > iItemCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
        
            if (10 < iItemCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
        
            for (int i = 0; i < iItemCnt; i++)
            {
                // Null slots are skipped, so neither their header nor their index appears in the
                // output.
                if (null == astItemInfo[i])
                { 
                    continue; 
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemInfo]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is handed down unchanged; otherwise nested output goes one
                // level deeper, so indent 2 gives the items indent 3.
                if(0 > indent)
                {
                    iRet = astItemInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astItemInfo[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bExistTeamAward]", "{0:d}", bExistTeamAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The team award is rendered only when the flag is 1, as in pack.
            if (1 == bExistTeamAward)
            {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSPWorldPlayerTeamAwardNode]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if(0 > indent)
                {
                    iRet = stCSPWorldPlayerTeamAwardNode.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stCSPWorldPlayerTeamAwardNode.visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSPWorldPlayerVipAwardData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if(0 > indent)
            {
                iRet = stCSPWorldPlayerVipAwardData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stCSPWorldPlayerVipAwardData.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }
        
     
        /// <summary>
        /// Checks the buffer bounds and delegates to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, because this
        /// type reports no size information.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

/*
 * Defines two binary messages: a per-side summary holding a length-prefixed name plus score and HP
 * numbers, and a battle summary that nests two such side summaries, two count-prefixed arrays of
 * at most three NPC entries, and one more NPC entry. Both types share the same operations: pack
 * writes fields to a TdrWriteBuf, unpack reads that same variable-length layout back, load reads a
 * fixed-width layout in which every slot is present, and visualize prints labelled fields. The
 * byte[] overloads only validate the buffer, wrap it and delegate to the buffer overloads. The
 * battle summary passes one shared buffer and cutVer to its nested objects in turn, so call order
 * fixes the byte layout, and any field change must be mirrored in pack, unpack, load and visualize
 * together.
 */
using System;

namespace net
{
    /// <summary>
    /// One side's totals; on the wire it is a 4-byte length, the name bytes with terminator, then
    /// the numbers, and it is also embedded inside the battle summary's records.
    /// </summary>
    public class CSNotifyGuanduBattleTeamSummary : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// cutVer is clamped into the range BASEVERSION to CURRVERSION; with both at 1, every
        /// cutVer normalizes to 1 and none is rejected.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Zero-terminated byte string; pack accepts at most 47 content bytes so the terminator
        /// still fits within LENGTH_szPlayerName.
        /// </summary>
        public byte[] szPlayerName;
        public static readonly uint LENGTH_szPlayerName = 48;

        /// <summary>
        /// After the name these go out in declaration order: three 8-byte values, then the 4-byte
        /// iBloodPercent.
        /// </summary>
        public long iScore;
        public long iCurHP;
        public long iMaxHP;
        public Int32 iBloodPercent;

        public CSNotifyGuanduBattleTeamSummary()
        {
            // A new array is all zeros, so a fresh object packs an empty name, and load can fill
            // the full 48-byte slot without reallocating.
            szPlayerName = new byte[48];
        }

        /// <summary>
        /// There is no state to reset, so this reports success without changing anything.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }


        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, before wrapping it.
        /// buffer and usedSize are written back only on success, so after a failure the caller's
        /// usedSize keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf trans_buf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref trans_buf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = trans_buf.getBeginPtr();
                usedSize = trans_buf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, falls back to CURRVERSION; only a value
            // below BASEVERSION is an error.
            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
             
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // The name length is only known after the string is written, so 4 bytes are reserved
            // now and filled in later at iHeadPos; iBeginPos marks where the counted bytes start.
            int iHeadPos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            int iBeginPos = destBuf.getUsedSize();


            // cstrlen counts the bytes before the first zero; a result of 48 means the array holds
            // no zero at all, and any result of 48 or more leaves no room for the terminator.
            int iStringLen = TdrTypeUtil.cstrlen(szPlayerName);
            if (iStringLen >= 48)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            // writeCString is given only iStringLen bytes, so the zero terminator is written
            // separately below and counted in the prefix.
            ret = destBuf.writeCString(szPlayerName, iStringLen);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt8(0);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // The prefix covers the string alone. Example: name "abc" gives iExtLen 4 (3 bytes
            // plus terminator), and the whole record is then 4 + 4 + 3×8 + 4 = 36 bytes.
            int iExtLen = destBuf.getUsedSize() - iBeginPos;
            ret = destBuf.writeUInt32((uint)iExtLen, iHeadPos);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            // The numbers carry no prefix and rely on unpack and load reading them in exactly this
            // order.
            ret = destBuf.writeInt64(iScore);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeInt64(iCurHP);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeInt64(iMaxHP);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeInt32(iBloodPercent);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            return ret;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when reading fails, reporting how many bytes were
        /// consumed up to the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf trans_buf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref trans_buf, cutVer);

            usedSize = trans_buf.getUsedSize();

            return ret;
        }


     

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            

            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            

            // iExtLen is the prefix pack wrote: the name's byte count including its terminator.
            uint iExtLen = 0;

            ret = srcBuf.readUInt32(ref iExtLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // A prefix that runs past the end of the input fails here, before any allocation or
            // read.
            if (iExtLen > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

            // The array is reallocated only when it is shorter than the prefix, and then to
            // exactly iExtLen bytes, up to LENGTH_szPlayerName. Example: if the field was set to a
            // 4-byte array, a prefix of 10 replaces it with a 10-byte one, while a prefix of 60
            // fails whatever the array size.
            if (iExtLen > szPlayerName.GetLength(0))
            {
                if (iExtLen <= LENGTH_szPlayerName)
                    szPlayerName = new byte[iExtLen];
                else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // A zero prefix cannot hold even the terminator.
            if (1 > iExtLen)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;


            ret = srcBuf.readCString(ref szPlayerName, (int)iExtLen);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
  
            // Together these two checks require exactly one zero, at the last received byte.
            // Example: prefix 4 with bytes 'a','b',0,0 passes the first check, but cstrlen gives
            // 2, so 3 ≠ 4 and the name is rejected.
            if (0 != szPlayerName[iExtLen-1])
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               
            int iStrLen = TdrTypeUtil.cstrlen(szPlayerName) + 1;
            if (iExtLen != iStrLen)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            

            // Numbers are read in pack's order; fields read before a failure keep their new
            // values.
            ret = srcBuf.readInt64(ref iScore);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = srcBuf.readInt64(ref iCurHP);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = srcBuf.readInt64(ref iMaxHP);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = srcBuf.readInt32(ref iBloodPercent);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            return ret;
        }

        /// <summary>
        /// Same buffer validation and usedSize reporting as unpack, but for the fixed-width layout.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf trans_buf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = load(ref trans_buf, cutVer);

            usedSize = trans_buf.getUsedSize();

            return ret;
        }


        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Calls disableEndian on the buffer first, then reads a layout with no length prefix.
            srcBuf.disableEndian();
            
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
              // The name slot is always 48 bytes whatever its content, so a too-short array is
              // first replaced by a full-size one. Example record: 48 + 3×8 + 4 = 76 bytes.
              int iSize0 = 48;
              if (szPlayerName.GetLength(0) < iSize0)
                    szPlayerName = new byte[LENGTH_szPlayerName];

              ret = srcBuf.readCString(ref szPlayerName, iSize0);
              
              if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                  return ret;
              

            ret = srcBuf.readInt64(ref iScore);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = srcBuf.readInt64(ref iCurHP);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = srcBuf.readInt64(ref iMaxHP);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = srcBuf.readInt32(ref iBloodPercent);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            return ret;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and hands its text back even on failure, so buffer
        /// then holds the fields printed before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf tmp_buffer = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref tmp_buffer, indent, separator);

            buffer = tmp_buffer.getVisualBuf();

            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

              
                // Fields print in wire order: the name as a string, and the numbers in decimal
                // through the {0:d} format.
                ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPlayerName]", szPlayerName);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

            
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}", iScore);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

            
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurHP]", "{0:d}", iCurHP);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

            
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxHP]", "{0:d}", iMaxHP);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

            
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBloodPercent]", "{0:d}", iBloodPercent);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;


            return ret;
        }



        /// <summary>
        /// Once the buffer is accepted, the result is the error from the overload below, since this
        /// type defines no size information.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf trans_buf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(trans_buf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case and never reads srcBuf or sets
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// Whole-battle record; it builds and holds its nested objects and serializes them by handing
    /// the same buffer to each one in turn.
    /// </summary>
    public class CSNotifyGuanduBattleSummary : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public CSNotifyGuanduBattleTeamSummary stCaoSummary;
        public CSNotifyGuanduBattleTeamSummary stYuanSummary;

        /// <summary>
        /// Carried as a signed byte, while the two counts below are unsigned bytes, each limited to
        /// 3 by pack, unpack and visualize.
        /// </summary>
        public sbyte bIsTeamBossKilled;


        /// <summary>
        /// Tells pack and unpack how many leading astCaoBoss entries to use; entries past the count
        /// are neither written nor read.
        /// </summary>
        public byte bCaoBossNum;
        //曹营boss 信息
        public CSGuanduBattleNpcInfo[] astCaoBoss;

        public byte bYuanBossNum;
        //袁军boss信息
        public CSGuanduBattleNpcInfo[] astYuanBoss;

        /// <summary>
        /// Always present in every layout, placed after both arrays with no count of its own.
        /// </summary>
        public CSGuanduBattleNpcInfo stZhuGeBoss;

        /// <summary>
        /// Three entries per array is the most a count may claim, so a freshly built object can be
        /// packed with any count from 0 to 3.
        /// </summary>
        public CSNotifyGuanduBattleSummary()
        {
            stCaoSummary = new CSNotifyGuanduBattleTeamSummary();
            stYuanSummary = new CSNotifyGuanduBattleTeamSummary();
            astCaoBoss = new CSGuanduBattleNpcInfo[3];
            for (int i = 0; i < 3; ++i)
            {
                astCaoBoss[i] = new CSGuanduBattleNpcInfo();
            }

            astYuanBoss = new CSGuanduBattleNpcInfo[3];
            for (int i = 0; i < 3; ++i)
            {
                astYuanBoss[i] = new CSGuanduBattleNpcInfo();
            }
            stZhuGeBoss = new CSGuanduBattleNpcInfo();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }


        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf trans_buf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref trans_buf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = trans_buf.getBeginPtr();
                usedSize = trans_buf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Same cutVer clamping as the side summary; the clamped value is passed on to every nested
        /// pack call.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
             
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // The side summaries go first, each with its own length-prefixed name, so the offsets
            // of everything after them depend on those names' lengths.
            ret = stCaoSummary.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = stYuanSummary.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = destBuf.writeInt8(bIsTeamBossKilled);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = destBuf.writeUInt8(bCaoBossNum);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // A count above 3 returns TDR_ERR_REFER_SURPASS_COUNT; an array shorter than the count
            // returns TDR_ERR_VAR_ARRAY_CONFLICT instead of reading past its end.
            if (3 < bCaoBossNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            if (astCaoBoss.Length < bCaoBossNum)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

            // Only the first bCaoBossNum entries are written. Example: a count of 2 writes
            // astCaoBoss[0] and [1] and skips [2].
            for (int i1 = 0; i1 < bCaoBossNum; ++i1)
            {
            
            ret = astCaoBoss[i1].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            }

            // The astYuanBoss half repeats the same count byte, limit, array-length check and
            // loop.
            ret = destBuf.writeUInt8(bYuanBossNum);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            if (3 < bYuanBossNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            if (astYuanBoss.Length < bYuanBossNum)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

            for (int i1 = 0; i1 < bYuanBossNum; ++i1)
            {
            
            ret = astYuanBoss[i1].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            }
            // stZhuGeBoss closes the record, matching the last read in unpack and load.
            ret = stZhuGeBoss.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            return ret;
        }

        /// <summary>
        /// As in the side summary, usedSize is reported even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf trans_buf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref trans_buf, cutVer);

            usedSize = trans_buf.getUsedSize();

            return ret;
        }


     

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            

            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            // Nested reads consume the buffer in pack's order; each side summary checks its own
            // name prefix before this record continues.
            ret = stCaoSummary.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = stYuanSummary.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            

            ret = srcBuf.readInt8(ref bIsTeamBossKilled);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = srcBuf.readUInt8(ref bCaoBossNum);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // The count is range-checked before the array is touched, so no more than three
            // entries are ever read into either array.
            if (3 < bCaoBossNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            // A shorter array is replaced by one holding exactly bCaoBossNum new entries; a longer
            // one is kept, and entries past the count keep whatever they held before. Example:
            // with the default 3-slot array and a count of 1, only astCaoBoss[0] is overwritten.
            if (astCaoBoss.Length < bCaoBossNum)
            {
                astCaoBoss = new CSGuanduBattleNpcInfo[bCaoBossNum];
                   for (int i = 0; i < bCaoBossNum; ++i)
                    {
                        astCaoBoss[i] = new CSGuanduBattleNpcInfo();
                    }
                  
            }

            for (int i1 = 0; i1 < bCaoBossNum; ++i1)
            {
            
            ret = astCaoBoss[i1].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            }

            // The astYuanBoss half follows the same read, limit, grow and loop steps.
            ret = srcBuf.readUInt8(ref bYuanBossNum);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            if (3 < bYuanBossNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            if (astYuanBoss.Length < bYuanBossNum)
            {
                astYuanBoss = new CSGuanduBattleNpcInfo[bYuanBossNum];
                   for (int i = 0; i < bYuanBossNum; ++i)
                    {
                        astYuanBoss[i] = new CSGuanduBattleNpcInfo();
                    }
                  
            }

            for (int i1 = 0; i1 < bYuanBossNum; ++i1)
            {
            
            ret = astYuanBoss[i1].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            }
            // The final nested read; its result is this method's result.
            ret = stZhuGeBoss.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            return ret;
        }

        /// <summary>
        /// Same validation as unpack; usedSize reports bytes consumed even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf trans_buf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = load(ref trans_buf, cutVer);

            usedSize = trans_buf.getUsedSize();

            return ret;
        }


        /// <summary>
        /// The fixed layout reads both counts but always loads all three slots of each array,
        /// whatever the counts say.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            

            ret = stCaoSummary.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = stYuanSummary.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            

            ret = srcBuf.readInt8(ref bIsTeamBossKilled);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            ret = srcBuf.readUInt8(ref bCaoBossNum);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

              // iSize0 is the fixed slot count; the array is brought up to at least 3 entries so
              // every slot can be loaded. Example: a count of 1 still loads astCaoBoss[0] through
              // [2].
              int iSize0 = 3;
              if (astCaoBoss.Length < iSize0)
              {
                    astCaoBoss = new CSGuanduBattleNpcInfo[iSize0];
                    for (int i = 0; i < iSize0; ++i)
                    {
                        astCaoBoss[i] = new CSGuanduBattleNpcInfo();
                    }
                  
              }
              for (int i = 0; i < iSize0; ++i)
              {
                  ret = astCaoBoss[i].load(ref srcBuf, cutVer);
                  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                      return ret;
              }
              

            ret = srcBuf.readUInt8(ref bYuanBossNum);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

              // The astYuanBoss slots are handled the same way, with iSize1 as the fixed count.
              int iSize1 = 3;
              if (astYuanBoss.Length < iSize1)
              {
                    astYuanBoss = new CSGuanduBattleNpcInfo[iSize1];
                    for (int i = 0; i < iSize1; ++i)
                    {
                        astYuanBoss[i] = new CSGuanduBattleNpcInfo();
                    }
                  
              }
              for (int i = 0; i < iSize1; ++i)
              {
                  ret = astYuanBoss[i].load(ref srcBuf, cutVer);
                  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                      return ret;
              }
              
            // stZhuGeBoss follows the six fixed slots.
            ret = stZhuGeBoss.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            return ret;
        }

        /// <summary>
        /// Returns the rendered text even when a nested call fails, holding everything printed
        /// before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf tmp_buffer = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref tmp_buffer, indent, separator);

            buffer = tmp_buffer.getVisualBuf();

            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

              
                // Each nested object gets a label line and then its own fields. A negative indent
                // is passed to nested calls unchanged; zero or more is raised by one per nesting
                // level.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCaoSummary]", true);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

                if (0 > indent)
                    ret = stCaoSummary.visualize(ref destBuf, indent, separator);
                else
                    ret = stCaoSummary.visualize(ref destBuf, indent+1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

              
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stYuanSummary]", true);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

                if (0 > indent)
                    ret = stYuanSummary.visualize(ref destBuf, indent, separator);
                else
                    ret = stYuanSummary.visualize(ref destBuf, indent+1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

            
                // Byte fields print as two hex digits; a count of 2, for example, prints as 0x02.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsTeamBossKilled]", "0x{0:x2}", bIsTeamBossKilled);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

            
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCaoBossNum]", "0x{0:x2}", bCaoBossNum);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

            // After the count is printed, a value above 3 stops output with
            // TDR_ERR_REFER_SURPASS_COUNT. Within range, null entries are skipped and each printed
            // entry is labelled with its index.
            if (3 < bCaoBossNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

           for (int i = 0; i < bCaoBossNum; ++i)
           {

                if (null == astCaoBoss[i])
                    continue;
                
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCaoBoss]", i, true);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

                if (0 > indent)
                    ret = astCaoBoss[i].visualize(ref destBuf, indent, separator);
                else
                    ret = astCaoBoss[i].visualize(ref destBuf, indent+1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

           }
            
                // The astYuanBoss count and entries print under the same rules.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bYuanBossNum]", "0x{0:x2}", bYuanBossNum);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

            if (3 < bYuanBossNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

           for (int i = 0; i < bYuanBossNum; ++i)
           {

                if (null == astYuanBoss[i])
                    continue;
                
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astYuanBoss]", i, true);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

                if (0 > indent)
                    ret = astYuanBoss[i].visualize(ref destBuf, indent, separator);
                else
                    ret = astYuanBoss[i].visualize(ref destBuf, indent+1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

           }
            
                // stZhuGeBoss prints last, following wire order.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stZhuGeBoss]", true);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

                if (0 > indent)
                    ret = stZhuGeBoss.visualize(ref destBuf, indent, separator);
                else
                    ret = stZhuGeBoss.visualize(ref destBuf, indent+1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;


            return ret;
        }



        /// <summary>
        /// Once the buffer is accepted, this ends in the overload below, which defines no size for
        /// this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf trans_buf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(trans_buf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case, leaving sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}

/*
 * Defines two wire records for a battle-status notification and their byte-level codecs.
 * EmpBatNpcStatus holds one NPC's HP percent and X/Z position. CSNotifyEmpBattleStatus holds a
 * stage value, a signed count and a fixed pool of seven NPC entries. Each class offers pack,
 * unpack and load over either a raw byte array or a shared TdrWriteBuf/TdrReadBuf; the byte-array
 * overloads check the array, wrap it and delegate to the buffer overloads. The outer record calls
 * the same-named method on each entry in turn on the same buffer, so entries follow its two int8
 * header fields back to back, and visualize nests entries one indent level deeper.
 */
namespace net
{
    /// <summary>
    /// One NPC entry on the wire: cHPPercent, wPosX and wPosZ, one int8 and two int16 values in
    /// declaration order, and pack, unpack and load all keep that same order.
    /// </summary>
    public class EmpBatNpcStatus : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Signed 8-bit, so it holds -128 to 127; nothing here clamps it to a percentage range.
        /// </summary>
        public sbyte cHPPercent;
        public short wPosX;
        public short wPosZ;

        public EmpBatNpcStatus ()
        {
        }

        /// <summary>
        /// Version window for cutVer: a request for 0 or for anything above CURRVERSION is served
        /// as CURRVERSION, and anything still below BASEVERSION is then rejected.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Nothing to set beyond field defaults; it always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
        
        /// <summary>
        /// Byte-array entry point: it wraps the first size bytes of buffer in a TdrWriteBuf and
        /// delegates to the buffer overload.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer
            // object is built.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are written back only on success; on any error usedSize keeps
            // the caller's value.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Appends the three fields to destBuf and returns the code of the first failing write, so
        /// later fields are not attempted after an error.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: cutVer 0 or 5 becomes 1, and cutVer 1 stays 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            // With BASEVERSION and CURRVERSION both 1, cutVer is 1 here for every input, so this
            // return is reached only if those constants change.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            /* cHPPercent */

            iRet = destBuf.writeInt8 (cHPPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            /* wPosX */

            iRet = destBuf.writeInt16 (wPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            /* wPosZ */

            iRet = destBuf.writeInt16 (wPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Reads one entry from the first size bytes of buffer through a TdrReadBuf.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is assigned on failure as well as on success.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Reads the fields in the same order pack writes them, overwriting this instance; a
        /// failure part-way leaves the earlier fields already overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            /* cHPPercent */

            iRet = srcBuf.readInt8 (ref cHPPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            /* wPosX */

            iRet = srcBuf.readInt16 (ref wPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            /* wPosZ */

            iRet = srcBuf.readInt16 (ref wPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Same checks and wrapping as unpack, but it routes to load and so to the read path that
        /// turns off endian handling.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This disableEndian call on srcBuf is the only difference between load and unpack in
            // this class.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            /* cHPPercent */

            iRet = srcBuf.readInt8 (ref cHPPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            /* wPosX */

            iRet = srcBuf.readInt16 (ref wPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            /* wPosZ */

            iRet = srcBuf.readInt16 (ref wPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Convenience overload: it renders into a fresh TdrVisualBuf and assigns its text to
        /// buffer even when rendering stops on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            
            return iRet;
        }
        
        /// <summary>
        /// Prints each field through TdrBufUtil.printVariable with a bracketed label: cHPPercent in
        /// two-digit hex, the positions in decimal. The first failing print ends rendering.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[cHPPercent]", "0x{0:x2}", cHPPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wPosX]", "{0:d}", wPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wPosZ]", "{0:d}", wPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Checks the array and wraps it, then returns whatever the buffer overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }       
    }
    /// <summary>
    /// Notification record whose entry list is variable-length on the wire: cNpcCnt sets how many
    /// of the astNpcList slots pack, unpack and visualize touch.
    /// </summary>
    public class CSNotifyEmpBattleStatus : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public sbyte cStage;

        /// <summary>
        /// Signed count that refers to astNpcList; pack, unpack and visualize accept only 0 through
        /// 7.
        /// </summary>
        public sbyte cNpcCnt;
        public EmpBatNpcStatus[] astNpcList;

        /// <summary>
        /// Pre-fills all seven slots with fresh entries, so pack and visualize can index any
        /// accepted count without allocating.
        /// </summary>
        public CSNotifyEmpBattleStatus ()
        {
            astNpcList = new EmpBatNpcStatus[7];
            for( int i = 0; i < 7; i++ )
            {
                astNpcList[i] = new EmpBatNpcStatus();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
        
        /// <summary>
        /// Byte-array wrapper with the same array checks and success-only write-back as the entry
        /// type's pack.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            /* cStage */

            iRet = destBuf.writeInt8 (cStage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            /* cNpcCnt */

            iRet = destBuf.writeInt8 (cNpcCnt);
            // The count is appended to destBuf before the range checks below run, so a rejected
            // count has already been written when its error code returns.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Negative and over-seven counts return different codes. A count of 0 passes and
            // writes no entries, leaving just cStage and cNpcCnt.
            if (0 > cNpcCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (7 < cNpcCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            /* astNpcList */

            if (astNpcList.Length < cNpcCnt)
            {
                // Reached when astNpcList was replaced by a shorter array, for example 3 elements
                // with cNpcCnt 5; pack returns this code rather than indexing past the end.
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first cNpcCnt entries are written, each with the same cutVer. With cNpcCnt
            // 3 the output is cStage, cNpcCnt, then three entries, and slots 3 to 6 are not sent.
            for( int i = 0; i < cNpcCnt; i++ )
            {
                iRet = astNpcList[i].pack (ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Mirror of pack: it reads cStage and cNpcCnt, range-checks the count, then fills the
        /// first cNpcCnt entries in place.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            /* cStage */

            iRet = srcBuf.readInt8 (ref cStage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            /* cNpcCnt */

            iRet = srcBuf.readInt8 (ref cNpcCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The count is checked right after it is read, so a negative or over-seven value stops
            // before any entry is read; cStage and cNpcCnt keep the values just read.
            if (0 > cNpcCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (7 < cNpcCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            /* astNpcList */

            if (astNpcList.Length < cNpcCnt)
            {
                // Grows the array to exactly cNpcCnt fresh entries when it is too short, dropping
                // the old ones. A longer array is kept, and its slots past cNpcCnt keep their
                // previous contents.
                astNpcList = new EmpBatNpcStatus[cNpcCnt];
                for( int i = 0; i < cNpcCnt; i++ )
                {
                    astNpcList[i] = new EmpBatNpcStatus();
                }
            }
            // Every entry reads from the same srcBuf, so entry i starts where entry i-1 stopped.
            for( int i = 0; i < cNpcCnt; i++ )
            {
                iRet = astNpcList[i].unpack (ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Unlike unpack, load neither range-checks nor uses cNpcCnt. It always reads all seven
        /// entries after the two header fields, so the input must carry seven entries whatever the
        /// count says.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            /* cStage */

            iRet = srcBuf.readInt8 (ref cStage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            /* cNpcCnt */

            iRet = srcBuf.readInt8 (ref cNpcCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            /* astNpcList */

            if (astNpcList.Length < 7)
            {
                // Makes sure seven slots exist before the fixed-count loop; an array of seven or
                // more is reused as it is.
                astNpcList = new EmpBatNpcStatus[7];
                for( int i = 0; i < 7; i++ )
                {
                    astNpcList[i] = new EmpBatNpcStatus();
                }
            }
            // Each entry's load also calls disableEndian on the shared srcBuf before it reads its
            // own fields.
            for( int i = 0; i < 7; i++ )
            {
                iRet = astNpcList[i].load (ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            
            return iRet;
        }
        
        /// <summary>
        /// Prints cStage and cNpcCnt in hex, then lists the entries up to the count, each one
        /// indented below the header fields.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[cStage]", "0x{0:x2}", cStage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[cNpcCnt]", "0x{0:x2}", cNpcCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Same 0 to 7 check as pack, but it runs after the header has been printed, so an
            // out-of-range count returns its error with the two header lines already in destBuf.
            if (0 > cNpcCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (7 < cNpcCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for( int i = 0; i < cNpcCnt; i++ )
            {
                // A null slot is skipped: neither its index line nor its fields are printed.
                if ( null == astNpcList[i])
                {
                    continue;
                }
                
                iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astNpcList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                // A negative indent is passed to the entries unchanged; otherwise they go one
                // level deeper, for example indent 2 renders them at 3.
                if (0 > indent)
                {
                    iRet = astNpcList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astNpcList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// Like the entry type, it returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never
        /// sets sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }       
    }
}

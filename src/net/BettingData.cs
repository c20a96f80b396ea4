/*
 * Defines a two-level betting table that serializes with the same pack, unpack, load and visualize
 * scheme as the camp record. BettingData holds up to 200 OneBettingInfo entries, and each entry
 * holds up to 2 BettingCampInfo camps. pack, unpack, load and visualize each handle their own
 * scalar fields first, then call the same method on each child in array order, using the same
 * buffer and, for the binary forms, the same clamped cutVer. In pack, unpack and visualize, a
 * count field decides how many children are processed and must lie between zero and the fixed
 * maximum. load always reads the full fixed number of children, whatever the count says.
 * Constructors preallocate full-size arrays, which later calls reuse.
 */
using System;


namespace net
{
    /// <summary>
    /// One betting entry: a 26-byte header made of an 8-byte ID, two state bytes and four 32-bit
    /// integers, followed by its camp records.
    /// </summary>
    public class OneBettingInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 0x00000001;
        public static readonly uint CURRVERSION = 0x00000001;
        public UInt64 ullBettingID;      
        public byte bBettingState;      
        public byte bBettingType;      
        public int iStartTime;          
        public int iEndTime;            
        public int iOutTime;            
        /// <summary>
        /// Number of camps in use. pack, unpack and visualize require a value from 0 to 2 and
        /// process only that many entries of astBettingCampInfo; load reads the value but always
        /// reads 2 camps.
        /// </summary>
        public int iBettingCampCnt;    
        public BettingCampInfo[] astBettingCampInfo; 
        
        /// <summary>
        /// Preallocates both camp slots, so pack can index them and unpack and load can reuse them
        /// without allocating.
        /// </summary>
        public OneBettingInfo()
        {
            astBettingCampInfo = new BettingCampInfo[2];
            for (int i = 0; i < 2; i++)
            {
                astBettingCampInfo[i] = new BettingCampInfo();
            }
        }
        /// <summary>
        /// Performs no initialization and always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            return eRet;
        }

        /// <summary>
        /// Follows the same contract as the camp record's pack: bad buffer parameters fail early,
        /// and buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType eRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == eRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return eRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same version clamp as the camp record: 0, or anything above CURRVERSION, becomes 1,
            // and that value is passed unchanged to every camp.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = destBuf.writeUInt64(ullBettingID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = destBuf.writeUInt8(bBettingState);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = destBuf.writeUInt8(bBettingType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = destBuf.writeInt32(iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = destBuf.writeInt32(iEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = destBuf.writeInt32(iOutTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // The count is written before it is range-checked. A count outside 0 to 2 therefore
            // fails with its four bytes already in destBuf, and the array overload then leaves
            // usedSize unchanged.
            eRet = destBuf.writeInt32(iBettingCampCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            if (0 > iBettingCampCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (2 < iBettingCampCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // pack does not reallocate. An array shorter than the count fails with
            // TDR_ERR_VAR_ARRAY_CONFLICT, and entries past the count are ignored.
            if ((int)astBettingCampInfo.Length < iBettingCampCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Camps are appended directly after the header, so the entry's size varies with each
            // camp's name length. One camp with a 5-byte name gives 26 + 28 = 54 bytes.
            for (int i = 0; i < iBettingCampCnt; i++)
            {
                eRet = astBettingCampInfo[i].pack( ref destBuf, cutVer );
                if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
                {
                    return eRet;
                }
            }


            return eRet;
        }

        /// <summary>
        /// usedSize is assigned from the reader's position even when decoding fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return eRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = srcBuf.readUInt64(ref ullBettingID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readUInt8(ref bBettingState);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readUInt8(ref bBettingType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readInt32(ref iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readInt32(ref iEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readInt32(ref iOutTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readInt32(ref iBettingCampCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // The range checks run after the count is read and before any camp is decoded, so an
            // out-of-range count aborts with the header fields already overwritten.
            if (0 > iBettingCampCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }


            if (2 < iBettingCampCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // An array that is too short is replaced by one of exactly iBettingCampCnt new camps,
            // and the old camp objects are discarded. An array that is long enough is reused, and
            // entries past the count keep their previous contents.
            if ((int)astBettingCampInfo.Length < iBettingCampCnt)
            {
                astBettingCampInfo = new BettingCampInfo[iBettingCampCnt];
                for (int i = 0; i < iBettingCampCnt; i++)
                {
                    astBettingCampInfo[i] = new BettingCampInfo();
                }
            }
            // Each camp is unpacked from the same reader with the clamped cutVer. The first camp
            // error aborts the loop, leaving earlier camps updated and later ones untouched.
            for (int i = 0; i < iBettingCampCnt; i++)
            {
                eRet = astBettingCampInfo[i].unpack( ref srcBuf, cutVer );
                if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
                {
                    return eRet;
                }
            }



            return eRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
 
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return eRet;
        }


        /// <summary>
        /// Fixed-layout read: the header is read as in unpack, but the count is neither
        /// range-checked nor used, and 2 camp slots are always read. With 66-byte camp slots, the
        /// entry takes 26 + 2 × 66 = 158 bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = srcBuf.readUInt64(ref ullBettingID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readUInt8(ref bBettingState);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readUInt8(ref bBettingType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readInt32(ref iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readInt32(ref iEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readInt32(ref iOutTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readInt32(ref iBettingCampCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // Ensures at least 2 camp objects exist, because the loop below always indexes 0 and
            // 1.
            if ((int)astBettingCampInfo.Length < 2)
            {
                astBettingCampInfo = new BettingCampInfo[2];
                for (int i = 0; i < 2; i++)
                {
                    astBettingCampInfo[i] = new BettingCampInfo();
                }
            }
            for (int i = 0; i < 2; i++)
            {
                // Each camp's load calls disableEndian on the same reader again before reading its
                // own fields.
                eRet = astBettingCampInfo[i].load(ref srcBuf, cutVer );
                if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
                {
                    return eRet;
                }
            }



            return eRet;
        }

        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType eRet = visualize( ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return eRet;
        }

        /// <summary>
        /// Prints the header fields before checking the count, so an invalid count still produces
        /// the header text before the error is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;



            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBettingID]", "{0:d}", ullBettingID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBettingState]", "0x{0:x2}", bBettingState);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBettingType]", "0x{0:x2}", bBettingType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndTime]", "{0:d}", iEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOutTime]", "{0:d}", iOutTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBettingCampCnt]", "{0:d}", iBettingCampCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            if (0 > iBettingCampCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (2 < iBettingCampCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < iBettingCampCnt; i++)
            {
                // Null slots are skipped. Each non-null camp first gets an indexed header line
                // through printVariable and then its own fields.
                if (null != astBettingCampInfo[i])
                {
                    eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBettingCampInfo]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
                    {
                        return eRet;
                    }

                    // Nested camps are printed one indent level deeper, while a negative indent is
                    // passed through unchanged instead of being incremented.
                    if (0 > indent)
                    {
                        eRet = astBettingCampInfo[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        eRet = astBettingCampInfo[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
                    {
                        return eRet;
                    }
                }
            }

            return eRet;
        }
		
        /// <summary>
        /// Checks the array length against size, then defers to the reader overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = getSizeInfo(srcBuf, ref sizeInfo);

            return eRet;
        }

        /// <summary>
        /// sizeInfo is never assigned; this type always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Top-level table: the two 32-bit integers iBettingNum and iSeq, followed by the betting
    /// entries.
    /// </summary>
    public class BettingData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 0x00000001;
        public static readonly uint CURRVERSION = 0x00000001;
        /// <summary>
        /// Number of used entries in astBettingInfo. pack, unpack and visualize require a value
        /// from 0 to 200, and load reads it without using it.
        /// </summary>
        public int iBettingNum;         
        /// <summary>
        /// iSeq is carried through every form but takes part in no check.
        /// </summary>
        public int iSeq;                
        public OneBettingInfo[] astBettingInfo; 
        
        /// <summary>
        /// Constructing one BettingData allocates 200 entries and, through their constructors, 400
        /// camp records, each with its own 48-byte name array.
        /// </summary>
        public BettingData()
        {
            astBettingInfo = new OneBettingInfo[200];
            for (int i = 0; i < 200; i++)
            {
                astBettingInfo[i] = new OneBettingInfo();
            }
        }
        /// <summary>
        /// Performs no initialization and always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            return eRet;
        }

        /// <summary>
        /// buffer and usedSize are written back only when the whole table packs without error.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType eRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == eRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return eRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Both integers are written before iBettingNum is checked, so a rejected count leaves
            // 8 bytes in destBuf.
            eRet = destBuf.writeInt32(iBettingNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = destBuf.writeInt32(iSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            if (0 > iBettingNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (200 < iBettingNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // As in OneBettingInfo, a short array is an error here rather than a reason to
            // reallocate.
            if ((int)astBettingInfo.Length < iBettingNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Packed size example: an empty table gives 8 bytes, and one entry holding one camp
            // with a 5-byte name gives 8 + 54 = 62 bytes.
            for (int i = 0; i < iBettingNum; i++)
            {
                eRet = astBettingInfo[i].pack( ref destBuf, cutVer );
                if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
                {
                    return eRet;
                }
            }


            return eRet;
        }

        /// <summary>
        /// usedSize is assigned from the reader's position even when decoding fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return eRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = srcBuf.readInt32(ref iBettingNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readInt32(ref iSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // The count is validated before any entry is touched, so an out-of-range value leaves
            // the entries as they were but iBettingNum and iSeq already overwritten.
            if (0 > iBettingNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }


            if (200 < iBettingNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // A too-short array is replaced by one of exactly iBettingNum fresh entries. Otherwise
            // the existing entries are reused, and those past the count keep stale data.
            if ((int)astBettingInfo.Length < iBettingNum)
            {
                astBettingInfo = new OneBettingInfo[iBettingNum];
                for (int i = 0; i < iBettingNum; i++)
                {
                    astBettingInfo[i] = new OneBettingInfo();
                }
            }
            // Entries are decoded in order from the same reader, each consuming its own
            // variable-length encoding, and the first failure stops the loop.
            for (int i = 0; i < iBettingNum; i++)
            {
                eRet = astBettingInfo[i].unpack( ref srcBuf, cutVer );
                if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
                {
                    return eRet;
                }
            }



            return eRet;
        }

        /// <summary>
        /// usedSize is assigned even if loading fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
 
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return eRet;
        }


        /// <summary>
        /// Fixed-layout read of the whole table. After the two integers, all 200 entry slots are
        /// read whatever iBettingNum says, so the input must hold 8 + 200 × 158 = 31,608 bytes when
        /// each camp slot is 66 bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = srcBuf.readInt32(ref iBettingNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readInt32(ref iSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // Ensures 200 entry objects exist, because the loop below always indexes all of them.
            if ((int)astBettingInfo.Length < 200)
            {
                astBettingInfo = new OneBettingInfo[200];
                for (int i = 0; i < 200; i++)
                {
                    astBettingInfo[i] = new OneBettingInfo();
                }
            }
            for (int i = 0; i < 200; i++)
            {
                // A failure in any entry stops the load, and entries already read keep their new
                // values.
                eRet = astBettingInfo[i].load(ref srcBuf, cutVer );
                if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
                {
                    return eRet;
                }
            }



            return eRet;
        }

        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType eRet = visualize( ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return eRet;
        }

        /// <summary>
        /// Same pattern as the entry: the two integers, a count check, then each non-null entry
        /// with an index line and one extra indent level, which puts camp output a further level
        /// deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;



            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBettingNum]", "{0:d}", iBettingNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeq]", "{0:d}", iSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            if (0 > iBettingNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (200 < iBettingNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first iBettingNum entries are printed, and slots past the count are not
            // shown.
            for (int i = 0; i < iBettingNum; i++)
            {
                if (null != astBettingInfo[i])
                {
                    eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBettingInfo]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
                    {
                        return eRet;
                    }

                    if (0 > indent)
                    {
                        eRet = astBettingInfo[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        eRet = astBettingInfo[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
                    {
                        return eRet;
                    }
                }
            }

            return eRet;
        }
		
        /// <summary>
        /// Checks the array length against size, then defers to the reader overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = getSizeInfo(srcBuf, ref sizeInfo);

            return eRet;
        }

        /// <summary>
        /// sizeInfo is never assigned; this type always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

/*
 * Defines three record types that convert to and from a byte stream through the TDR buffer
 * classes: a season record with a counted array of up to 64 family entries, a composite record
 * that nests the season record with other structures behind version gates, and a small two-field
 * record. Each type pairs an array-based pack, unpack or load wrapper, which checks the buffer and
 * wraps it, with a buffer-object overload that does the work. Every buffer-object overload first
 * maps cutVer to a usable version: 0 or anything above CURRVERSION becomes CURRVERSION, and
 * anything below BASEVERSION fails. It then writes or reads fields in one fixed order and returns
 * the first non-success error. Bytes written by pack with one cutVer can only be read back
 * correctly by unpack with the same cutVer, because both sides skip the same gated fields. load
 * reads the same fields after turning off the buffer's endian handling, and for the season record
 * it reads a fixed 64 family entries.
 */
using System;
namespace net
{
    //玩家赛季竞猜信息
    public class PlayerSeasonBettingData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 64 slots with fresh entries, so pack and load can index any position up to 64
        /// without meeting a null slot.
        /// </summary>
        public PlayerSeasonBettingData()
        {
            astFamilies = new PlayerSeasonBettingFamily[64];
            for (int i = 0; i < 64; i++)
            { 
                astFamilies[i] = new PlayerSeasonBettingFamily();
            }
        }
        /// <summary>
        /// Both versions are 11, so only cutVer 11 is accepted after clamping. For example, cutVer
        /// 5 is neither 0 nor above 11, so it stays 5, and 11 &gt; 5 returns
        /// TDR_ERR_CUTVER_TOO_SMALL. A cutVer of 0 or 20 becomes 11 and passes.
        /// </summary>
        public static readonly uint BASEVERSION = 11;
        public static readonly uint CURRVERSION = 11;
        public ulong ullSeasonGID;
        public Int32 iBettingBeginTm;
        public Int32 iBettingEndTm;
        public Int32 iSettleTm;
        public Int32 iSettleReason;
        /// <summary>
        /// Number of leading astFamilies entries that pack, unpack and visualize process; these
        /// methods accept only 0 to 64.
        /// </summary>
        public Int32 iFamilyCount;
        /// <summary>
        /// Capacity comes from the constructor or load, and unpack can replace it; only the first
        /// iFamilyCount slots are meaningful to pack and unpack.
        /// </summary>
        public PlayerSeasonBettingFamily[] astFamilies;

        /// <summary>
        /// Returns success without touching any field. DBFamilyCupData calls it in place of unpack
        /// or load when cutVer is below 11, so this object keeps whatever values it already held.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;   
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. The buffer and usedSize
        /// are written back only on success, so after a failure the caller's values are unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // Only the first size bytes of the array are offered to the writer.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == _error)
            {
                // buffer is reassigned to whatever getBeginPtr returns, and usedSize tells the
                // caller how many bytes of it hold the encoded record.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _error;
        }

        /// <summary>
        /// Writes one 64-bit id, then five 32-bit integers ending with the count, then that many
        /// family entries. Each family entry receives the same clamped cutVer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            // 0 means "use the current version", and a request newer than this type knows is
            // lowered to the newest it can write.
            if (cutVer == 0 || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            {
               error = destBuf.writeUInt64(ullSeasonGID);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               error = destBuf.writeInt32(iBettingBeginTm);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               error = destBuf.writeInt32(iBettingEndTm);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               error = destBuf.writeInt32(iSettleTm);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               error = destBuf.writeInt32(iSettleReason);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               // The count goes into the stream ahead of the entries so a reader knows how many
               // entries follow.
               error = destBuf.writeInt32(iFamilyCount);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
                // Three checks run before any entry is written: a negative count, a count above
                // 64, and an array shorter than the count each return their own error. For
                // example, a 10-slot array with a count of 12 gives TDR_ERR_VAR_ARRAY_CONFLICT.
                if (0 > iFamilyCount)
                {
                    return (TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE);
                }
                if (64 < iFamilyCount)
                {
                    return (TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT);
                }
                if (astFamilies.Length < iFamilyCount)
                {
                    return (TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT);
                }
                // Only entries 0 to iFamilyCount-1 are written. A count of 0 writes no entries,
                // and slots past the count are ignored.
                for (int i = 0; i < iFamilyCount; ++i)
                {
                    error = astFamilies[i].pack(ref destBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when decoding fails, so the caller can see how many
        /// bytes were consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Reads the fields in exactly the order pack writes them, and this order must stay the
        /// same on both sides.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


                {
                    error = srcBuf.readUInt64(ref ullSeasonGID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }


                {
                    error = srcBuf.readInt32(ref iBettingBeginTm);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }


                {
                    error = srcBuf.readInt32(ref iBettingEndTm);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }


                {
                    error = srcBuf.readInt32(ref iSettleTm);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }


                {
                    error = srcBuf.readInt32(ref iSettleReason);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }


                {
                    // The count read here decides how many entries follow. It is range-checked
                    // below before it indexes the array.
                    error = srcBuf.readInt32(ref iFamilyCount);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }


            {
                // Uses the same bounds as pack, so a stream whose count is negative or above 64 is
                // rejected before any entry is read.
                if (0 > iFamilyCount)
                {
                    return (TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE);
                }
                if (64 < iFamilyCount)
                {
                    return (TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT);
                }
                // The array grows only when it is shorter than the incoming count. Because the
                // constructor and load keep 64 slots and the count is capped at 64, this runs only
                // if the array was replaced with a shorter one.
                if (astFamilies.Length < iFamilyCount)
                {
                    // The new array is exactly count long: a count of 3 gives 3 slots. A later
                    // load sees fewer than 64 slots and reallocates.
                    astFamilies = new PlayerSeasonBettingFamily[iFamilyCount];
                    for (int i = 0; i < (int)iFamilyCount; i++)
                    {
                        astFamilies[i] = new PlayerSeasonBettingFamily();
                    }
                }
                // Entries at or past the count are not read, so they keep whatever they held
                // before this call.
                for (int i = 0; i < iFamilyCount; ++i)
                {
                    error = astFamilies[i].unpack(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }
            }

            return error;
        }

        /// <summary>
        /// Same validation and usedSize behaviour as the unpack wrapper, but it calls the load
        /// overload.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Reads the same header as unpack, but the family section always consumes 64 entries
        /// whatever iFamilyCount says. The count is stored but does not change how many bytes this
        /// method reads.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Runs before any field is read, so the whole header is read with endian handling off.
            srcBuf.disableEndian();
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            {
               error = srcBuf.readUInt64(ref ullSeasonGID);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               error = srcBuf.readInt32(ref iBettingBeginTm);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               error = srcBuf.readInt32(ref iBettingEndTm);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               error = srcBuf.readInt32(ref iSettleTm);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               error = srcBuf.readInt32(ref iSettleReason);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               error = srcBuf.readInt32(ref iFamilyCount);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
                // Restores full 64-slot capacity, for example after unpack left a 3-slot array, so
                // the fixed loop below cannot index past the end.
                if (astFamilies.Length < 64)
                {
                    astFamilies = new PlayerSeasonBettingFamily[64];
                    for (int i = 0; i < 64; i++)
                    {
                        astFamilies[i] = new PlayerSeasonBettingFamily();
                    }
                }
                // Exactly 64 entries are read, including those beyond iFamilyCount. A stream meant
                // for load must therefore carry all 64 entries.
                for (int i = 0; i < 64; ++i)
                {
                    error = astFamilies[i].load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }
            }

            return error;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and returns it even when an error stops the
        /// walk, so the string may hold only the fields printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, Char separator)
        {
            TdrVisualBuf visualbuff = new TdrVisualBuf();
            TdrError.ErrorType _error = visualize(ref visualbuff, indent, separator);
            buffer = visualbuff.getVisualBuf();
            return _error;
        }

        /// <summary>
        /// Prints one labelled line per scalar field in the same order as pack. Each family entry
        /// gets a header line with its index, followed by its own fields one indent level deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, Char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;


            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSeasonGID]", "{0:d}", ullSeasonGID);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }


            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBettingBeginTm]", "{0:d}", iBettingBeginTm);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }


            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBettingEndTm]", "{0:d}", iBettingEndTm);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }


            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSettleTm]", "{0:d}", iSettleTm);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }


            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSettleReason]", "{0:d}", iSettleReason);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }


            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFamilyCount]", "{0:d}", iFamilyCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }


            {
                // Uses the same count bounds as pack, so an out-of-range count prints the scalars
                // and then returns an error with no family lines.
                if (0 > iFamilyCount)
                {
                    return (TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE);
                }
                if (64 < iFamilyCount)
                {
                    return (TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT);
                }
                for (int i = 0; i < iFamilyCount; ++i)
                {
                    // A null slot is skipped silently, with no index header line, so printed
                    // indices can have gaps.
                    if (null == astFamilies[i])
                    {
                        continue;
                    }
                    error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilies]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                    // A negative indent is passed through unchanged. Otherwise nested entries go
                    // one level deeper, so indent 0 prints each family's fields at indent 1.
                    if (0 > indent)
                        {
                            error = astFamilies[i].visualize(ref destBuf, indent, separator);
                        } else
                        {
                            error = astFamilies[i].visualize(ref destBuf, indent + 1, separator);
                        }
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Checks the array's length and size, then wraps it in a read buffer for the overload
        /// below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged whatever the buffer
        /// holds.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Composite record whose encoded layout depends on cutVer. stBattleStat is always present, and
    /// each later field is present only when cutVer reaches that field's VERSION_ constant.
    /// </summary>
    public class DBFamilyCupData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Creates all four nested objects up front, because pack, unpack, load, construct and
        /// visualize call into them without null checks.
        /// </summary>
        public DBFamilyCupData()
        {
            stBattleStat = new DBFamilyCupBattleStat();
            stBattleRecord = new DBFamilyCupBattleRecord();
            stBettingData = new PlayerSeasonBettingData();
            stKuafuBattleStat = new DBKuafuFamilyCupBattleStat();
        }
        /// <summary>
        /// Accepts any cutVer from 1 to 11 after clamping, so older layouts can still be written
        /// and read.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 11;

        public DBFamilyCupBattleStat stBattleStat;
        /// <summary>
        /// A field is written and read only when cutVer &gt;= its VERSION_ value. Tracing cutVer 4:
        /// stBattleStat plus the two version-4 integers. Version 5 adds stBattleRecord. Versions 6
        /// to 10 give the same layout as 5. Version 11 adds all remaining fields.
        /// </summary>
        public static readonly uint VERSION_iLastKnockOutRankAwardTime = 4;
        public Int32 iLastKnockOutRankAwardTime;
        public static readonly uint VERSION_iLastCanbaiAwardTime = 4;
        public Int32 iLastCanbaiAwardTime;
        public static readonly uint VERSION_stBattleRecord = 5;
        public DBFamilyCupBattleRecord stBattleRecord;
        /// <summary>
        /// stBettingData is included only at cutVer 11, which is also the only version
        /// PlayerSeasonBettingData accepts. Its own version check therefore passes whenever it is
        /// reached through this record.
        /// </summary>
        public static readonly uint VERSION_stBettingData = 11;
        public PlayerSeasonBettingData stBettingData;
        public static readonly uint VERSION_stKuafuBattleStat = 11;
        public DBKuafuFamilyCupBattleStat stKuafuBattleStat;
        public static readonly uint VERSION_iLastKuaFuRankAwardTime = 11;
        public Int32 iLastKuaFuRankAwardTime;
        public static readonly uint VERSION_iLastKuaFuCanbaiAwardTime = 11;
        public Int32 iLastKuaFuCanbaiAwardTime;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;   
        }

        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == _error)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _error;
        }

        /// <summary>
        /// Writes stBattleStat first and unconditionally, then each gated field in declaration
        /// order. The order must match unpack and load exactly.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            {
               // The nested object receives the same clamped cutVer and applies its own version
               // clamp and base check to it.
               error = stBattleStat.pack(ref destBuf, cutVer);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }

            if(VERSION_iLastKnockOutRankAwardTime <= cutVer)
            {
            {
               error = destBuf.writeInt32(iLastKnockOutRankAwardTime);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }

            if(VERSION_iLastCanbaiAwardTime <= cutVer)
            {
            {
               error = destBuf.writeInt32(iLastCanbaiAwardTime);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }

            if(VERSION_stBattleRecord <= cutVer)
            {
            {
               error = stBattleRecord.pack(ref destBuf, cutVer);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }

            // Reached only when cutVer is 11, so the nested season record encodes its full header
            // and counted family list here.
            if(VERSION_stBettingData <= cutVer)
            {
            {
               error = stBettingData.pack(ref destBuf, cutVer);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }

            if(VERSION_stKuafuBattleStat <= cutVer)
            {
            {
               error = stKuafuBattleStat.pack(ref destBuf, cutVer);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }

            if(VERSION_iLastKuaFuRankAwardTime <= cutVer)
            {
            {
               error = destBuf.writeInt32(iLastKuaFuRankAwardTime);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }

            if(VERSION_iLastKuaFuCanbaiAwardTime <= cutVer)
            {
            {
               error = destBuf.writeInt32(iLastKuaFuCanbaiAwardTime);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }

            return error;
        }

        /// <summary>
        /// Same buffer checks as pack. usedSize is set whether or not decoding succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Mirrors pack's gating. Each field the version leaves out is reset instead of read:
        /// integers become 0 and nested records get construct().
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


                {
                    error = stBattleStat.unpack(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }

                // When cutVer is below 4, nothing is read for this field and it is set to 0, so an
                // older stream cannot leave a value from an earlier decode.
                if(VERSION_iLastKnockOutRankAwardTime <= cutVer)
                {
                    {
                        error = srcBuf.readInt32(ref iLastKnockOutRankAwardTime);
                        if (TdrError.ErrorType.TDR_NO_ERROR != error)
                        {
                            return error;
                        }
                    }
                 }
                 else 
                 {
                     iLastKnockOutRankAwardTime = 0;
                 }

                if(VERSION_iLastCanbaiAwardTime <= cutVer)
                {
                    {
                        error = srcBuf.readInt32(ref iLastCanbaiAwardTime);
                        if (TdrError.ErrorType.TDR_NO_ERROR != error)
                        {
                            return error;
                        }
                    }
                 }
                 else 
                 {
                     iLastCanbaiAwardTime = 0;
                 }

                if(VERSION_stBattleRecord <= cutVer)
                {
                    {
                        error = stBattleRecord.unpack(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != error)
                        {
                            return error;
                        }
                    }
                 }
                 else 
                 {
                     // Used in place of unpack when cutVer is below 5; any error from construct is
                     // returned and aborts the decode.
                     error = stBattleRecord.construct();
                     if (TdrError.ErrorType.TDR_NO_ERROR != error)
                     {
                        return error;
                     }
                 }

                if(VERSION_stBettingData <= cutVer)
                {
                    {
                        error = stBettingData.unpack(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != error)
                        {
                            return error;
                        }
                    }
                 }
                 else 
                 {
                     // For cutVer below 11 this calls PlayerSeasonBettingData.construct, which
                     // only returns success, so the season record keeps its previous contents.
                     error = stBettingData.construct();
                     if (TdrError.ErrorType.TDR_NO_ERROR != error)
                     {
                        return error;
                     }
                 }

                if(VERSION_stKuafuBattleStat <= cutVer)
                {
                    {
                        error = stKuafuBattleStat.unpack(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != error)
                        {
                            return error;
                        }
                    }
                 }
                 else 
                 {
                     error = stKuafuBattleStat.construct();
                     if (TdrError.ErrorType.TDR_NO_ERROR != error)
                     {
                        return error;
                     }
                 }

                // At cutVer 11 these last two integers are read after the two nested records
                // above, matching pack's order.
                if(VERSION_iLastKuaFuRankAwardTime <= cutVer)
                {
                    {
                        error = srcBuf.readInt32(ref iLastKuaFuRankAwardTime);
                        if (TdrError.ErrorType.TDR_NO_ERROR != error)
                        {
                            return error;
                        }
                    }
                 }
                 else 
                 {
                     iLastKuaFuRankAwardTime = 0;
                 }

                if(VERSION_iLastKuaFuCanbaiAwardTime <= cutVer)
                {
                    {
                        error = srcBuf.readInt32(ref iLastKuaFuCanbaiAwardTime);
                        if (TdrError.ErrorType.TDR_NO_ERROR != error)
                        {
                            return error;
                        }
                    }
                 }
                 else 
                 {
                     iLastKuaFuCanbaiAwardTime = 0;
                 }


            return error;
        }

        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Applies the same version gates and defaults as unpack, but calls load on every nested
        /// record. The nested season record therefore consumes its fixed 64-entry block.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Turned off before stBattleStat is read, so this record's own integer reads also skip
            // endian handling.
            srcBuf.disableEndian();
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            {
               error = stBattleStat.load(ref srcBuf, cutVer);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }

            // Below version 4 the field is zeroed rather than read, the same rule unpack uses.
            if(VERSION_iLastKnockOutRankAwardTime <= cutVer)
            {
            {
               error = srcBuf.readInt32(ref iLastKnockOutRankAwardTime);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }
            else 
            {
                iLastKnockOutRankAwardTime = 0;
            }

            if(VERSION_iLastCanbaiAwardTime <= cutVer)
            {
            {
               error = srcBuf.readInt32(ref iLastCanbaiAwardTime);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }
            else 
            {
                iLastCanbaiAwardTime = 0;
            }

            if(VERSION_stBattleRecord <= cutVer)
            {
            {
               error = stBattleRecord.load(ref srcBuf, cutVer);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }
            else 
            {
                error = stBattleRecord.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }

            // Only at cutVer 11. The nested load reads all 64 family entries regardless of their
            // count.
            if(VERSION_stBettingData <= cutVer)
            {
            {
               error = stBettingData.load(ref srcBuf, cutVer);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }
            else 
            {
                error = stBettingData.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }

            if(VERSION_stKuafuBattleStat <= cutVer)
            {
            {
               error = stKuafuBattleStat.load(ref srcBuf, cutVer);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }
            else 
            {
                error = stKuafuBattleStat.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }

            if(VERSION_iLastKuaFuRankAwardTime <= cutVer)
            {
            {
               error = srcBuf.readInt32(ref iLastKuaFuRankAwardTime);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }
            else 
            {
                iLastKuaFuRankAwardTime = 0;
            }

            if(VERSION_iLastKuaFuCanbaiAwardTime <= cutVer)
            {
            {
               error = srcBuf.readInt32(ref iLastKuaFuCanbaiAwardTime);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }
            }
            else 
            {
                iLastKuaFuCanbaiAwardTime = 0;
            }

            return error;
        }

        /// <summary>
        /// Returns the built text even when an error stops the walk part way through.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, Char separator)
        {
            TdrVisualBuf visualbuff = new TdrVisualBuf();
            TdrError.ErrorType _error = visualize(ref visualbuff, indent, separator);
            buffer = visualbuff.getVisualBuf();
            return _error;
        }

        /// <summary>
        /// Prints every field whatever version the data came from, because no cutVer is involved.
        /// Fields a version left out appear with their reset or previous values.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, Char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;


            {
                // Prints a header for the nested record, then the record's own fields one level
                // deeper unless indent is negative.
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBattleStat]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
                if (0 > indent)
                {
                    error = stBattleStat.visualize(ref destBuf, indent, separator);
                } else
                {
                    error = stBattleStat.visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
            {
                // Scalar fields stay at the caller's indent, unlike the nested records around
                // them.
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastKnockOutRankAwardTime]", "{0:d}", iLastKnockOutRankAwardTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }


            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastCanbaiAwardTime]", "{0:d}", iLastCanbaiAwardTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBattleRecord]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
                if (0 > indent)
                {
                    error = stBattleRecord.visualize(ref destBuf, indent, separator);
                } else
                {
                    error = stBattleRecord.visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBettingData]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
                if (0 > indent)
                {
                    error = stBettingData.visualize(ref destBuf, indent, separator);
                } else
                {
                    error = stBettingData.visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKuafuBattleStat]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
                if (0 > indent)
                {
                    error = stKuafuBattleStat.visualize(ref destBuf, indent, separator);
                } else
                {
                    error = stKuafuBattleStat.visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastKuaFuRankAwardTime]", "{0:d}", iLastKuaFuRankAwardTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }


            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastKuaFuCanbaiAwardTime]", "{0:d}", iLastKuaFuCanbaiAwardTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
            return error;
        }

        /// <summary>
        /// Validates the array, then delegates to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, the same as the
        /// season record's version.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Two-field record, a one-byte flag followed by a 32-bit integer, with a single layout
    /// version.
    /// </summary>
    public class InvisibleData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// With both versions at 1, every cutVer ends as 1: 0 and values above 1 are clamped to it.
        /// The BASEVERSION check below therefore always passes.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Written and read as an unsigned 8-bit value, and shown in hex by visualize.
        /// </summary>
        public byte bInvisible;
        public Int32 iInvisibleEndTime;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;   
        }

        /// <summary>
        /// Same buffer checks and success-only write-back as the other pack wrappers.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == _error)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _error;
        }

        /// <summary>
        /// Writes the byte and then the integer, with no version gates.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            {
               error = destBuf.writeUInt8(bInvisible);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               error = destBuf.writeInt32(iInvisibleEndTime);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }

            return error;
        }

        /// <summary>
        /// usedSize is set even when decoding fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Reads the byte and then the integer, the reverse of pack, and stops at the first failing
        /// read.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


                {
                    error = srcBuf.readUInt8(ref bInvisible);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }


                {
                    error = srcBuf.readInt32(ref iInvisibleEndTime);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }

            return error;
        }

        /// <summary>
        /// Same checks as the unpack wrapper, but it delegates to load.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Same two reads as unpack, done after the buffer's endian handling is turned off.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            {
               error = srcBuf.readUInt8(ref bInvisible);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }


            {
               error = srcBuf.readInt32(ref iInvisibleEndTime);
               if (TdrError.ErrorType.TDR_NO_ERROR != error)
               {
                     return error;
               }
            }

            return error;
        }

        /// <summary>
        /// Returns the built text even if an error stopped the walk.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, Char separator)
        {
            TdrVisualBuf visualbuff = new TdrVisualBuf();
            TdrError.ErrorType _error = visualize(ref visualbuff, indent, separator);
            buffer = visualbuff.getVisualBuf();
            return _error;
        }

        /// <summary>
        /// Prints the flag and the integer as two labelled lines.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, Char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;


            {
                // Formats the byte as two lowercase hex digits: a value of 1 prints as 0x01, and
                // 255 as 0xff.
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bInvisible]", "0x{0:x2}", bInvisible);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }


            {
                // The integer is printed in decimal.
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInvisibleEndTime]", "{0:d}", iInvisibleEndTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }

            return error;
        }

        /// <summary>
        /// Validates the array, then delegates to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

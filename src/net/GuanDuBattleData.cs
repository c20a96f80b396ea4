/*
 * Converts a set of counters, an id and a list of up to five int values to and from TDR buffers,
 * and prints them as text. pack writes the fields in declaration order through a TdrWriteBuf.
 * unpack reads them back in the same order. load reads a variant in which the array takes five
 * slots whatever the count says. Each byte[] overload wraps the array in a buffer object and hands
 * off to the matching buffer overload. The cutVer argument picks the layout version: the two
 * trailing short fields appear only from version 26. nWeekTopCount sets how many array entries are
 * written, read and printed.
 */
namespace net
{
        /// <summary>
        /// All fields are public and are read or overwritten in place by the pack, unpack, load and
        /// visualize methods, so a failed unpack or load can leave some fields updated and others
        /// not.
        /// </summary>
        public class GuanDuBattleData:IPackable,IUnpackable,tsf4g_csharp_interface
        {
                /// <summary>
                /// Lowest cutVer any method accepts; a smaller nonzero cutVer makes pack, unpack
                /// and load fail with TDR_ERR_CUTVER_TOO_SMALL before touching the buffer.
                /// </summary>
                public static readonly uint BASEVERSION = 25;
                /// <summary>
                /// Layout version used when the caller passes cutVer 0 or a value above this one,
                /// so 0 means the newest layout.
                /// </summary>
                public static readonly uint CURRVERSION = 26;
                /// <summary>
                /// First version whose layout carries nTodayWinCount; with cutVer 25 the field is
                /// neither written nor read, and readers reset it to 0.
                /// </summary>
                public static readonly uint VERSION_nTodayWinCount = 26;
                public static readonly uint VERSION_nTodayMVPCount = 26;
                public byte bTodayApplyCount;
                public int iTodayJoinCount;
                public int iWeekRongYu;
                public int iWeekJoinCount;
                public ulong ullLastMatchGID;
                /// <summary>
                /// Number of leading aiWeekTopRongYu entries that are on the wire; pack, unpack and
                /// visualize reject values below 0 or above 5.
                /// </summary>
                public short nWeekTopCount;
                /// <summary>
                /// Holds up to five values, of which only the first nWeekTopCount are packed,
                /// unpacked or printed; unused tail entries keep whatever they held before.
                /// </summary>
                public int[] aiWeekTopRongYu;
                public short nTodayWinCount;
                public short nTodayMVPCount;

                public	GuanDuBattleData()
                {
                    // Five slots match the upper bound enforced on nWeekTopCount, so unpack
                    // normally never needs to reallocate.
                    aiWeekTopRongYu=new int[5];
                }

                /// <summary>
                /// Leaves every field unchanged and reports success; it exists to satisfy the
                /// interface.
                /// </summary>
                public TdrError.ErrorType construct()
                {
                        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                        return ret;
                }

                /**
                   * Pack all of the variables into the host buffer.
                   * @buffer : A buffer to pack the host's info into it.
                   * @size : The size of the host's info.
                   * @usedSize : The size after packing.
                   * @cutVer : A version of which the unnecessary fields will never be packed.
                   * @return : Zero if success, otherwise the error code is returned. 
                  */
                public	TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        // Rejects a null or empty array, or a size larger than the array, before
                        // any buffer object is built.
                        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                        {
                                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        }

                        TdrWriteBuf wBuf = new TdrWriteBuf(ref buffer, size);
                        // Delegates to the buffer overload, which applies the version rules and
                        // writes each field.
                        TdrError.ErrorType ret = pack(ref wBuf, cutVer);
                        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                // Only on success are buffer and usedSize replaced, so after an
                                // error the caller's array reference and usedSize remain as they
                                // were.
                                buffer = wBuf.getBeginPtr();
                                usedSize = wBuf.getUsedSize();
                        }
                        
                        return ret;
                }
                        
                public	TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
                {
                        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                        //'use specified version to cut data.
                        if (cutVer == 0 || CURRVERSION < cutVer)
                        {
                                // Example: cutVer 0 or 30 both become 26, while 25 and 26 are kept
                                // as given.
                                cutVer = CURRVERSION;
                        }

                        //'check cut limit.
                        if (BASEVERSION > cutVer)
                        {
                                // Any cutVer from 1 to 24 stops here, before a single byte is
                                // written.
                                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        }


                        //'Pack the element : 'bTodayApplyCount'
                        ret = destBuf.writeUInt8(bTodayApplyCount);
                        // Each write returns its error at once; bytes written earlier stay in
                        // destBuf, but the byte[] wrapper then leaves the caller's buffer and
                        // usedSize untouched.
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Pack the element : 'iTodayJoinCount'
                        ret = destBuf.writeInt32(iTodayJoinCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Pack the element : 'iWeekRongYu'
                        ret = destBuf.writeInt32(iWeekRongYu);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Pack the element : 'iWeekJoinCount'
                        ret = destBuf.writeInt32(iWeekJoinCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Pack the element : 'ullLastMatchGID'
                        ret = destBuf.writeUInt64(ullLastMatchGID);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Pack the element : 'nWeekTopCount'
                        ret = destBuf.writeInt16(nWeekTopCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }

                        //'Check the count-refered value.
                        if (0 > nWeekTopCount)
                        {
                                // The count is checked only after it has been written, so a bad
                                // count returns an error with the count already in destBuf.
                                return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                        }

                         if (5 < nWeekTopCount)
                        {
                                // Five is the largest count the layout allows, matching the array
                                // allocated by the constructor.
                                return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                        }

                        if (aiWeekTopRongYu.Length < nWeekTopCount)
                        {
                                // Guards against an array replaced with a shorter one; without it
                                // the loop below would index past the end.
                                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                        }

                                                
                        //'Pack the orinary array: 'aiWeekTopRongYu'
                        for (int i = 0; i < nWeekTopCount; ++i)
                        {

                                // Example: nWeekTopCount 3 writes entries 0, 1 and 2; with cutVer
                                // 26 the whole record is 1 + 4 + 4 + 4 + 8 + 2 + 3 × 4 + 2 + 2 =
                                // 39 bytes.
                                ret = destBuf.writeInt32(aiWeekTopRongYu[i]);
                                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }

                              
                        }
                        
                                               
                
                        //'Pack the element : 'nTodayWinCount'
                        if (CURRVERSION >= VERSION_nTodayWinCount && VERSION_nTodayWinCount <= cutVer)
                        {
                                // The first condition holds for this class's constants, so cutVer
                                // alone decides: 26 writes the short, 25 omits it and the record
                                // ends two bytes earlier.
                                ret = destBuf.writeInt16(nTodayWinCount);
                                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }
                              
                        }
                
                        //'Pack the element : 'nTodayMVPCount'
                        if (CURRVERSION >= VERSION_nTodayMVPCount && VERSION_nTodayMVPCount <= cutVer)
                        {
                                // Same gate as nTodayWinCount; both fields share version 26, so
                                // they are either both present or both absent.
                                ret = destBuf.writeInt16(nTodayMVPCount);
                                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }
                              
                        }
                                // Reaching here means every write succeeded, so ret is
                                // TDR_NO_ERROR.
                                return ret;
                }

                public	TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        // Same argument checks as pack; nothing is read when they fail.
                        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                        {
                                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        }

                        TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
                        TdrError.ErrorType ret = unpack(ref rBuf, cutVer);
                        // usedSize is set even when unpacking fails, so it then reports how many
                        // bytes were consumed before the error.
                        usedSize = rBuf.getUsedSize();
                        return ret;
                }
                
                public	TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
                {
                        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                        //'use specified version to cut data.
                        if (cutVer == 0 || CURRVERSION < cutVer)
                        {
                                // Normalizes cutVer exactly as pack does, so a pack and unpack
                                // with the same cutVer agree on which fields are present.
                                cutVer = CURRVERSION;
                        }

                        //'check cut limit.
                        if (BASEVERSION > cutVer)
                        {
                                // Fails before reading, so no field is changed.
                                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        }


                        //'Unpack the element : 'bTodayApplyCount'
                        ret = srcBuf.readUInt8(ref bTodayApplyCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                // Each read writes straight into its field; an error partway
                                // leaves the earlier fields holding the new values and the later
                                // ones their old ones.
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iTodayJoinCount'
                        ret = srcBuf.readInt32(ref iTodayJoinCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iWeekRongYu'
                        ret = srcBuf.readInt32(ref iWeekRongYu);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iWeekJoinCount'
                        ret = srcBuf.readInt32(ref iWeekJoinCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'ullLastMatchGID'
                        ret = srcBuf.readUInt64(ref ullLastMatchGID);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'nWeekTopCount'
                        ret = srcBuf.readInt16(ref nWeekTopCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              

                        //'Adjust current host's buffer size by count-refered value.
                        if (0 > nWeekTopCount)
                        {
                                // A negative count is refused after nWeekTopCount has already been
                                // overwritten with it.
                                return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                        }

                         if (5 < nWeekTopCount)
                        {
                                // Counts above 5 are refused, so at most five int32 values are
                                // read for the array.
                                return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                        }

                         if (aiWeekTopRongYu.Length < nWeekTopCount)
                        {
                                // Grows the array only when it is too short and never shrinks it;
                                // with the constructor's five slots and the check above this runs
                                // only if the array was swapped for a shorter one.
                                aiWeekTopRongYu = new int[nWeekTopCount];                              
                        }
                        

                                                
                         //'Unpack the orinary array: 'aiWeekTopRongYu'
                        for (int i = 0; i < nWeekTopCount; ++i)
                        {
                                // Reads exactly nWeekTopCount entries; entries from that index on
                                // keep their previous values.
                                ret = srcBuf.readInt32(ref aiWeekTopRongYu[i]);
                                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }

                              
                        }

                                               
                
                        //'Unpack the element : 'nTodayWinCount'
                        if (CURRVERSION >= VERSION_nTodayWinCount && VERSION_nTodayWinCount <= cutVer)
                        {
                                ret = srcBuf.readInt16(ref nTodayWinCount);
                                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }
                              
                        }
                        else
                        {
                                // With cutVer 25 the field is absent from the data, so it is reset
                                // instead of keeping a stale value.
                                nTodayWinCount = 0;
                        }
                
                        //'Unpack the element : 'nTodayMVPCount'
                        if (CURRVERSION >= VERSION_nTodayMVPCount && VERSION_nTodayMVPCount <= cutVer)
                        {
                                ret = srcBuf.readInt16(ref nTodayMVPCount);
                                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }
                              
                        }
                        else
                        {
                                // Same reset as nTodayWinCount, for data written at version 25.
                                nTodayMVPCount = 0;
                        }
                                return ret;
                }

                public	TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        // Same argument checks as unpack; nothing is read when they fail.
                        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                        {
                                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        }

                        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
                        // Like unpack, usedSize is reported whether or not load succeeded.
                        usedSize = srcBuf.getUsedSize();
                        
                        return ret;
                }
                
                public	TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
                {
                        // Calls disableEndian on srcBuf before any read, which sets load apart
                        // from unpack; the reads below otherwise follow the same field order.
                        srcBuf.disableEndian();
                        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                        //'use specified version to cut data.
                        if (cutVer == 0 || CURRVERSION < cutVer)
                        {
                                // Version handling matches pack and unpack: 0 or too high becomes
                                // 26, and below 25 fails.
                                cutVer = CURRVERSION;
                        }

                        //'check cut limit.
                        if (BASEVERSION > cutVer)
                        {
                                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        }


                        //'Unpack the element : 'bTodayApplyCount'
                        ret = srcBuf.readUInt8(ref bTodayApplyCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iTodayJoinCount'
                        ret = srcBuf.readInt32(ref iTodayJoinCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iWeekRongYu'
                        ret = srcBuf.readInt32(ref iWeekRongYu);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iWeekJoinCount'
                        ret = srcBuf.readInt32(ref iWeekJoinCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'ullLastMatchGID'
                        ret = srcBuf.readUInt64(ref ullLastMatchGID);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'nWeekTopCount'
                        ret = srcBuf.readInt16(ref nWeekTopCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }

                        // The five-slot read below needs a five-element array, so a shorter one is
                        // replaced.
                        if (aiWeekTopRongYu.Length < 5)
                        {
                                aiWeekTopRongYu = new int[5];
                       }
                                                
                        // Reads five int32 values whatever nWeekTopCount holds, and nWeekTopCount
                        // is not range-checked here; example: count 2 still consumes 20 bytes for
                        // the array.
                        for (int i = 0; i < 5; ++i)
                        {
                                ret = srcBuf.readInt32(ref aiWeekTopRongYu[i]);
                                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }
                              
                        }
                
                        //'Unpack the element : 'nTodayWinCount'
                        if (CURRVERSION >= VERSION_nTodayWinCount && VERSION_nTodayWinCount <= cutVer)
                        {
                                ret = srcBuf.readInt16(ref nTodayWinCount);
                                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }
                              
                        }
                        else
                        {
                                // Version 25 data carries no such field, so it is zeroed.
                                nTodayWinCount = 0;
                        }
                
                        //'Unpack the element : 'nTodayMVPCount'
                        if (CURRVERSION >= VERSION_nTodayMVPCount && VERSION_nTodayMVPCount <= cutVer)
                        {
                                ret = srcBuf.readInt16(ref nTodayMVPCount);
                                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }
                              
                        }
                        else
                        {
                                // Zeroed for the same reason as nTodayWinCount.
                                nTodayMVPCount = 0;
                        }
                                return ret;
                }

                public	TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
                {
                        TdrVisualBuf destBuf = new TdrVisualBuf();
                        // Builds the text in a fresh TdrVisualBuf through the buffer overload.
                        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

                        // The text is assigned even when visualize failed, so the caller may
                        // receive output that stops at the failing field.
                        buffer = destBuf.getVisualBuf();
                        return ret;
                }
                
                public	TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
                {
                        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                        //'Print the element :'bTodayApplyCount'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTodayApplyCount]", "{0:d}", bTodayApplyCount);
                        // Each print returns its error at once, leaving the fields printed so far
                        // in destBuf.
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                
                        //'Print the element :'iTodayJoinCount'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayJoinCount]", "{0:d}", iTodayJoinCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                
                        //'Print the element :'iWeekRongYu'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeekRongYu]", "{0:d}", iWeekRongYu);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                
                        //'Print the element :'iWeekJoinCount'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeekJoinCount]", "{0:d}", iWeekJoinCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                
                        //'Print the element :'ullLastMatchGID'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLastMatchGID]", "{0:d}", ullLastMatchGID);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                
                        //'Print the element :'nWeekTopCount'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nWeekTopCount]", "{0:d}", nWeekTopCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }


                        //'Check the count-refered value.
                        if (0 > nWeekTopCount)
                        {
                                // Printing applies the same 0..5 count rule as pack, so a bad
                                // count yields an error instead of reading beyond the array.
                                return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                        }

                         if (5 < nWeekTopCount)
                        {
                                return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                        }

                        //'Print the array head:'aiWeekTopRongYu'
                        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiWeekTopRongYu]", nWeekTopCount);
                        // Writes the array label together with nWeekTopCount; the values follow on
                        // the same output.
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }

                        //'Print each element in the array:'aiWeekTopRongYu'
                        for (int i = 0; i < nWeekTopCount; ++i)
                        {

                                // Each value is followed by a single space; example: count 2 with
                                // values 7 and 9 prints "7 9 " before the separator.
                                ret = destBuf.sprintf("{0:d} ", aiWeekTopRongYu[i]);
                                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }

                               
                        }
                        // Ends the array output with the separator, as printVariable does for
                        // scalar fields.
                        ret = destBuf.sprintf("{0}", separator);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }

                        //'Print the element :'nTodayWinCount'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTodayWinCount]", "{0:d}", nTodayWinCount);
                        // The two trailing shorts are printed whatever version the data came from;
                        // after reading a version 25 record they show 0.
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                
                        //'Print the element :'nTodayMVPCount'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTodayMVPCount]", "{0:d}", nTodayMVPCount);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                        // TDR_NO_ERROR here, since every print above returned early on error.
                        return ret;
                }

                public	TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
                {
                        // Unlike the other byte[] overloads, buffer is not compared with null
                        // here.
                        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                        {
                                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        }

                        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                        // The outcome comes entirely from the overload below.
                        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
                        return ret;
                }
                
                public	TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
                {
                        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case and never assigns
                        // sizeInfo, so callers cannot get a size from this class.
                        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
                }
        }
}

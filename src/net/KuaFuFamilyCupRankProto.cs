/*
 * Four message types serialize their fields into and out of byte buffers through TdrWriteBuf and
 * TdrReadBuf, and render them as text through TdrVisualBuf. Each byte-array overload of pack,
 * unpack and load checks the buffer, wraps it, and hands off to the buffer overload that does the
 * field work. An enclosing message can therefore pass one buffer object down through its nested
 * members. The history type writes a 16-bit count followed by that many nested entries from a
 * 50-slot array, while its load reads the count and then all 50 slots. Every field method clamps
 * the version argument before touching data.
 */
namespace net
{

    /// <summary>
    /// Carries a bounded list of nested history entries. nHistoryCount says how many leading slots
    /// of astHistory are live, and the 50 used in the constructor, pack, unpack, load and visualize
    /// is the capacity they all assume.
    /// </summary>
    public class CSResKuaFuFamilyCupHistoryInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of live entries. pack, unpack and visualize reject values below 0 or above 50,
        /// but load stores whatever value it reads.
        /// </summary>
        public short nHistoryCount;
        /// <summary>
        /// Slots past nHistoryCount are kept in the array, but pack does not write them and unpack
        /// does not read them.
        /// </summary>
        public KuaFuFamilyCupOneHistoryDetialForClient[] astHistory;
        public CSResKuaFuFamilyCupHistoryInfo()
        {
        	// Preallocating all 50 entries lets unpack and load fill existing objects instead of
        	// allocating per message. A fresh instance packs as an empty list, because
        	// nHistoryCount starts at 0.
        	astHistory = new KuaFuFamilyCupOneHistoryDetialForClient[50];
            for (int i = 0; i < 50; ++i) {
            	astHistory[i] = new KuaFuFamilyCupOneHistoryDetialForClient();
            }
        }
        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, every cutVer ends up as 1 after the clamp in
        /// each field method: 0 and 7 both become 1, and 1 stays 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        #region ITdrProc
        /// <summary>
        /// Leaves every field as it is and only reports success. It does not reset nHistoryCount or
        /// the array.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            return nRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty buffer and a size larger than the array. A size of 0 with a
            // non-empty buffer passes this check and is left to the writer.
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
            // buffer and usedSize change only on success. A failed pack leaves the caller's array
            // reference and usedSize as they were.
            if (TdrError.ErrorType.TDR_NO_ERROR == nRet)
            {
                // The writer's start pointer is assigned back through ref, so the caller's
                // variable ends up referring to whatever array destBuf holds.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return nRet;
        }

        /// <summary>
        /// Field-level writer, used by the byte-array overload and by any enclosing message that
        /// packs this one into its own destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                // cutVer is at least 1 after the clamp above and BASEVERSION is 1, so this return
                // is taken only when BASEVERSION exceeds the clamped cutVer.
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count goes out first as a 16-bit value so the reader knows how many entries
            // follow. The range checks below run after it has been written.
            nRet = destBuf.writeInt16(nHistoryCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            if (0 > nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            // A count of 51 or more fails here even if astHistory has been replaced by a longer
            // array, because 50 is the fixed limit for this field.
            if (50 < nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // pack never grows the array. A count larger than the slots present, for example 5
            // with a 3-element array, is reported as an error instead of writing missing entries.
            if (astHistory.Length < nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        	}
            // Each entry packs itself into the same destBuf in index order, so the reader must
            // unpack them in that order. The first failing entry stops the loop, and its error is
            // returned after the earlier bytes are already written.
            for (int i = 0; i < nHistoryCount; ++i)
            {
                nRet = astHistory[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }

            return nRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same buffer validation as pack: null, empty, or a size beyond the array length is
            // refused before any reader is built.
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it reports how far the reader got before
            // the error.
            usedSize = srcBuf.getUsedSize();
            
            return nRet;
        }

        /// <summary>
        /// Reads the fields in the order pack writes them: the 16-bit count, then that many nested
        /// entries through the same srcBuf.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // nHistoryCount is overwritten as soon as it is read. If a range check below fails,
            // the object keeps the out-of-range count.
            nRet = srcBuf.readInt16(ref nHistoryCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            if (0 > nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (50 < nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is grown only when it is shorter than the count, and then it is sized to
            // exactly that count; a 3-slot array with a count of 5 becomes 5 slots. With the
            // constructor's 50 slots and the checks above, no reallocation occurs.
            if (astHistory.Length < nHistoryCount)
            {
                astHistory = new KuaFuFamilyCupOneHistoryDetialForClient[(int)nHistoryCount];
            	for (int i = 0; i < nHistoryCount; ++i) {
            		astHistory[i] = new KuaFuFamilyCupOneHistoryDetialForClient();
            	}
            }
            // Entries are reused in place, and slots beyond the count keep whatever they held from
            // earlier use. The first entry error aborts the loop with that error.
            for (int i = 0; i < nHistoryCount; ++i)
            {
                nRet = astHistory[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }
            
            return nRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The reader wraps only the first size bytes of the array, and load below reads from
            // it in sequence.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return nRet;
        }
        
        /// <summary>
        /// Differs from unpack in three ways: it calls disableEndian on the reader first, it does
        /// not range-check the count, and it reads all 50 entries regardless of nHistoryCount.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This runs before any field is read, so the count and every nested load below use a
            // reader on which disableEndian has already been called.
            srcBuf.disableEndian();
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is stored as read with no range check, so load can leave a value outside
            // 0..50 in nHistoryCount.
            nRet = srcBuf.readInt16(ref nHistoryCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            // Ensures 50 slots exist, because the loop below always visits all 50. A shorter array
            // is replaced by a fresh one of exactly 50 entries.
            if (astHistory.Length < 50)
            {
                astHistory = new KuaFuFamilyCupOneHistoryDetialForClient[50];
            	for (int i = 0; i < 50; ++i) {
            		astHistory[i] = new KuaFuFamilyCupOneHistoryDetialForClient();
            	}
            }
            // Fixed 50 iterations: a source whose count is 2 must still supply 50 entries, and
            // slots past the count are filled too.
            for (int i = 0; i < 50; ++i)
            {
                nRet = astHistory[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }

            return nRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Text is built in a new TdrVisualBuf.
            TdrVisualBuf destBuf = new TdrVisualBuf();
        
            TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
            // The text is copied into the caller's string even when visualizing fails partway, so
            // a partial dump comes back together with the error.
            buffer = destBuf.getVisualBuf();
            
            return nRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The count is printed before the range checks, so an out-of-range count still appears
            // in the output ahead of the error.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nHistoryCount]", "{0:d}", nHistoryCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            if (0 > nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (50 < nHistoryCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < nHistoryCount; ++i)
            {
                // Null slots are skipped without printing their index, so the output can list
                // fewer entries than the count.
                if (null == astHistory[i])
                {
                    continue;
                }
                // Prints the index line for slot i before the entry's own fields, so each nested
                // block is labelled with its position.
                nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHistory]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
                // A negative indent is passed to the entries unchanged. Zero or above is increased
                // by one so nested fields print one level deeper; indent 2 gives the entries
                // indent 3.
                if (0 > indent)
                {
                    nRet = astHistory[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    nRet = astHistory[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }

            return nRet;
        }
        #endregion

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks length and size as the other wrappers do, then defers to the overload below,
            // so the result is that overload's error code.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined for this message. This always reports
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Request body with one 32-bit reserve field. On the wire it is just iReserve, handled with
    /// the same version clamp as the other messages.
    /// </summary>
    public class CSReqKuaFuFamilyCupRankAward : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Sole field: pack, unpack, load and visualize each touch only this value.
        /// </summary>
        public int iReserve;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        #region ITdrProc
        /// <summary>
        /// Reports success without touching iReserve, so it does not reset the field to zero.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            return nRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
            // As in the history message, the caller's buffer and usedSize are updated only after a
            // successful pack.
            if (TdrError.ErrorType.TDR_NO_ERROR == nRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return nRet;
        }

        /// <summary>
        /// Buffer-level writer that enclosing messages can call to append this body to a shared
        /// destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Written with writeInt32 and read back with readInt32, so pack and unpack use the
            // same 32-bit layout for this field.
            nRet = destBuf.writeInt32(iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
            // usedSize reflects bytes consumed even if reading iReserve failed.
            usedSize = srcBuf.getUsedSize();
            
            return nRet;
        }

        /// <summary>
        /// Inverse of the buffer-level pack: after the version clamp, it reads exactly one Int32
        /// into iReserve.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readInt32(ref iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return nRet;
        }
        
        /// <summary>
        /// Same as unpack except that disableEndian is called on the reader before iReserve is
        /// read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readInt32(ref iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
        
            TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
            // The caller's string receives whatever text was produced, including on error.
            buffer = destBuf.getVisualBuf();
            
            return nRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Printed in decimal through the {0:d} format, so 12 prints as 12 and -3 as -3.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        #endregion

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // An empty buffer or a size beyond its length is refused before the reader is built.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined, so callers always get TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Notification carrying one status byte, written and read as an unsigned 8-bit value.
    /// </summary>
    public class CSNotifyKuaFuFamilyCupRankAwardStatus : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Range 0..255 because it is a byte. This code does not check which values are meaningful.
        /// </summary>
        public byte bStatus;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        #region ITdrProc
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            return nRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
            // Buffer and usedSize are updated only when the single byte was written successfully.
            if (TdrError.ErrorType.TDR_NO_ERROR == nRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return nRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // writeUInt8 and readUInt8 keep this field at one unsigned byte on both sides.
            nRet = destBuf.writeUInt8(bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
            // usedSize is reported whether or not the byte could be read.
            usedSize = srcBuf.getUsedSize();
            
            return nRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readUInt8(ref bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return nRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called before the byte is read, matching the other load methods in
            // this file.
            srcBuf.disableEndian();
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readUInt8(ref bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
        
            TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            
            return nRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The status is printed as two lowercase hex digits, so a value of 10 appears as 0x0a.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "0x{0:x2}", bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        #endregion

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Request body laid out the same way as CSReqKuaFuFamilyCupRankAward: one Int32 reserve field
    /// with the same version handling.
    /// </summary>
    public class CSReqKuaFuFamilyCupRankInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Only field, carried as a 32-bit signed value in pack, unpack and load.
        /// </summary>
        public int iReserve;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        #region ITdrProc
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            return nRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
            // The caller's buffer and usedSize change only after a successful pack.
            if (TdrError.ErrorType.TDR_NO_ERROR == nRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return nRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // One Int32 is the entire body, so a successful pack adds exactly the writer's Int32
            // to destBuf.
            nRet = destBuf.writeInt32(iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
            // usedSize is set after the attempt even when unpack returns an error.
            usedSize = srcBuf.getUsedSize();
            
            return nRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reading the one Int32 completes the message. Any reader error is returned with
            // iReserve possibly unchanged.
            nRet = srcBuf.readInt32(ref iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return nRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The reader has disableEndian called on it before iReserve is read, as in the other
            // load methods.
            srcBuf.disableEndian();
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* 如果cutVer等于0或者大于当前的版本号，则使用当前结构体的版本号CURRVERSION */
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            /* cutVer不能小于基础版本BASEVERSION */
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readInt32(ref iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
        
            TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            
            return nRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Decimal output of the reserve value through {0:d}.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        #endregion

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // The same length and size check as the other getSizeInfo wrappers precedes the call
            // below.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined for this request, so sizeInfo is never set here.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}


/*
 * Holds up to 10 AssistEnterMapInfo records with a byte count bNum, and converts them to and from
 * a binary buffer or a nested text dump. Each byte-array overload checks the buffer, wraps it in a
 * TdrWriteBuf or TdrReadBuf and calls the matching buffer overload. That overload handles the
 * count byte, then hands each record to its own pack, unpack, load or visualize. pack and unpack
 * cap the count at 10 and touch only the first bNum records, while load reads all 10 record slots.
 * unpack and load fill the existing record objects in place and reuse the array when it is large
 * enough.
 */
namespace net
{
    public class CSNotifyAssistEnterMap : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyAssistEnterMap ()
        {
            // Preallocates 10 records, the cap that pack, unpack and visualize enforce, so every
            // slot is an object that unpack or load can fill.
            astAssistEnterMapInfo = new AssistEnterMapInfo [10] ;
            for (int i = 0; i < 10; ++i)
            {
                astAssistEnterMapInfo[i] = new AssistEnterMapInfo();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Number of leading records in use; values above 10 are rejected by pack, unpack and
        /// visualize.
        /// </summary>
        public byte bNum;
        /// <summary>
        /// Slots past bNum keep their previous contents and are skipped by pack, unpack and
        /// visualize.
        /// </summary>
        public AssistEnterMapInfo[] astAssistEnterMapInfo;

        /// <summary>
        /// Performs no setup and reports success without touching the fields.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        /// <summary>
        /// buffer and usedSize change only on success; on failure usedSize keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond the array's length, is refused before any
            // writing starts.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and that version is passed
            // down to every record's pack.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before the cap and length checks, so a rejected count such as
            // 11 still leaves its byte in destBuf.
            iRet = destBuf.writeUInt8(bNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Caps a message at 10 records; bNum 11 returns TDR_ERR_REFER_SURPASS_COUNT.
            if (10 < bNum ) 
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Catches an array replaced by a shorter one, such as 3 slots with bNum 5.
            if (astAssistEnterMapInfo.Length < bNum )
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i1 = 0 ; i1 < bNum ; ++i1 )
            {
                // Each record appends its own encoding right after the previous one, in index
                // order, and the first error ends packing.
                iRet = astAssistEnterMapInfo[i1].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Reports the bytes consumed so far even when unpack fails.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A count above 10 stops unpacking before any record is read, though bNum already
            // holds the value that was read.
            if (10 < bNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            else if (astAssistEnterMapInfo.Length < bNum)
            {
                // Replaces a too-short array with exactly bNum fresh records; any other array is
                // reused along with its objects.
                astAssistEnterMapInfo = new AssistEnterMapInfo[bNum];
                for (int i = 0; i < bNum; ++i)
                {
                    astAssistEnterMapInfo[i] = new AssistEnterMapInfo();
                }
            }
            for (int i1 = 0 ; i1 < bNum ; ++i1 )
            {
                // Each record reads its fields in place from srcBuf using the same cutVer.
                iRet = astAssistEnterMapInfo[i1].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads a fixed-size layout: after the count byte it loads all 10 record slots, and bNum
        /// is stored as read without limiting how many are loaded.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling on the reader is switched off before reading, and every record's
            // load gets this same reader.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Makes sure 10 record objects exist, since the loop loads into every slot.
            if(astAssistEnterMapInfo.Length < 10)
            {
                astAssistEnterMapInfo = new AssistEnterMapInfo[10];
                for (int i = 0; i < 10; ++i)
                {
                    astAssistEnterMapInfo[i] = new AssistEnterMapInfo();
                }
            }
            for (int i1 = 0 ; i1 < 10; ++i1 )
            {
                iRet = astAssistEnterMapInfo[i1].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        /// <summary>
        /// The text is returned through buffer even when rendering stops early with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The count line is printed before the cap is checked, so a bNum of 11 appears in the
            // output before the error is returned.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNum]", "{0:d}", bNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (10 < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i1 = 0; i1 < bNum; i1++)
            {
                // Null slots are passed over and produce no lines.
                if(astAssistEnterMapInfo[i1] == null)
                {
                    continue;
                }
                // Prints a heading tagged with index i1 ahead of the record's own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAssistEnterMapInfo]", i1, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // A negative indent is passed down unchanged; otherwise each nesting level adds
                // one, so indent 2 renders the record's fields at 3.
                if (0 > indent)
                {
                    iRet = astAssistEnterMapInfo[i1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astAssistEnterMapInfo[i1].visualize(ref destBuf, (indent + 1), separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }


            return iRet;
        }



        /// <summary>
        /// Checks only that the array is non-empty and large enough, then returns the reader
        /// overload's code.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, leaving sizeInfo as it was.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			// do nothing for metalib that has no macro TDR_METALIB_ENTRY_SIZEINFO_ELEMENTS
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}


/*
 * Holds up to 10 DumpManEnterMapInfo records with a byte count bNum, and converts them to and from
 * a binary buffer or a nested text dump. The byte-array overloads validate the buffer, wrap it in
 * a TdrWriteBuf or TdrReadBuf and defer to the buffer overloads. Those overloads process the count
 * byte and then delegate each record to that record's matching method. pack and unpack limit the
 * count to 10 and process only the first bNum records. load reads all 10 slots whatever the count
 * says. Decoding writes into the existing record objects and replaces the array only when it is
 * too short.
 */
namespace net
{
    public class CSNotifyDumpManEnterMap : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyDumpManEnterMap ()
        {
            // Starts with 10 records, the limit checked by pack, unpack and visualize, so every
            // slot is an object ready for unpack or load.
            astDumpManEnterMapInfo = new DumpManEnterMapInfo [10] ;
            for (int i = 0; i < 10; ++i)
            {
                astDumpManEnterMapInfo[i] = new DumpManEnterMapInfo();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Count of records in use, 0 to 10 for a message that packs or unpacks without error.
        /// </summary>
        public byte bNum;
        /// <summary>
        /// Entries beyond bNum keep earlier contents and are ignored by pack, unpack and visualize.
        /// </summary>
        public DumpManEnterMapInfo[] astDumpManEnterMapInfo;

        /// <summary>
        /// Leaves the fields as they are and reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        /// <summary>
        /// Only a fully successful pack updates buffer and usedSize; otherwise usedSize keeps the
        /// caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Refuses a null or empty array, or a size larger than its length, such as size 64
            // with a 32-byte array.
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
            // Clamps cutVer: 0 or a value above CURRVERSION becomes CURRVERSION, and the result is
            // forwarded to each record.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count byte goes out before the limit and length checks, so an invalid count
            // still leaves its byte written.
            iRet = destBuf.writeUInt8(bNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // More than 10 records is an error: bNum 12 returns TDR_ERR_REFER_SURPASS_COUNT.
            if (10 < bNum ) 
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Detects an array that was swapped for one shorter than bNum, such as 4 slots with
            // bNum 6.
            if (astDumpManEnterMapInfo.Length < bNum )
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i1 = 0 ; i1 < bNum ; ++i1 )
            {
                // Records are appended one after another in index order; the first failure is
                // returned at once.
                iRet = astDumpManEnterMapInfo[i1].pack(ref destBuf, cutVer);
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
            // usedSize is filled in whether or not unpacking succeeded, showing how many bytes
            // were consumed.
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

            // A count over 10 ends unpacking before any record is read; bNum keeps the value that
            // was read.
            if (10 < bNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            else if (astDumpManEnterMapInfo.Length < bNum)
            {
                // A too-short array is replaced by exactly bNum new records; a large enough array
                // and its objects are reused.
                astDumpManEnterMapInfo = new DumpManEnterMapInfo[bNum];
                for (int i = 0; i < bNum; ++i)
                {
                    astDumpManEnterMapInfo[i] = new DumpManEnterMapInfo();
                }
            }
            for (int i1 = 0 ; i1 < bNum ; ++i1 )
            {
                // Each record decodes itself in place from srcBuf with the same cutVer.
                iRet = astDumpManEnterMapInfo[i1].unpack(ref srcBuf, cutVer);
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
        /// Uses a fixed-size layout: after the count byte it loads all 10 slots, and bNum is stored
        /// as read without limiting the loop.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off the reader's endian handling first; the same reader then goes to every
            // record's load.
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

            // Guarantees 10 record objects, because the loop loads into each slot.
            if(astDumpManEnterMapInfo.Length < 10)
            {
                astDumpManEnterMapInfo = new DumpManEnterMapInfo[10];
                for (int i = 0; i < 10; ++i)
                {
                    astDumpManEnterMapInfo[i] = new DumpManEnterMapInfo();
                }
            }
            for (int i1 = 0 ; i1 < 10; ++i1 )
            {
                iRet = astDumpManEnterMapInfo[i1].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        /// <summary>
        /// Returns the rendered text through buffer even if an error stopped rendering partway.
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

            // The count is printed before the limit check, so an out-of-range bNum is visible in
            // the output ahead of the error.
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
                // Skips null slots without printing anything for them.
                if(astDumpManEnterMapInfo[i1] == null)
                {
                    continue;
                }
                // Writes a heading with index i1 ahead of the record's fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDumpManEnterMapInfo]", i1, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // Negative indent passes through unchanged; otherwise nested records are indented
                // one level deeper, so indent 0 renders them at 1.
                if (0 > indent)
                {
                    iRet = astDumpManEnterMapInfo[i1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astDumpManEnterMapInfo[i1].visualize(ref destBuf, (indent + 1), separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }


            return iRet;
        }



        /// <summary>
        /// Validates only the array length against size, then returns the reader overload's result.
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
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every reader and does not set sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			// do nothing for metalib that has no macro TDR_METALIB_ENTRY_SIZEINFO_ELEMENTS
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

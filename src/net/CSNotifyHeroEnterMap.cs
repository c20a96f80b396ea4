
/*
 * Holds up to 10 HeroEnterMapInfo records counted by bPlayerNum, and converts them to and from a
 * binary buffer or a nested text dump. Each byte-array overload validates the buffer, wraps it in
 * a TdrWriteBuf or TdrReadBuf and forwards to the buffer overload. That overload handles the count
 * byte, then calls each record's own pack, unpack, load or visualize. pack and unpack accept at
 * most 10 records and handle only the first bPlayerNum. load reads all 10 slots regardless of the
 * count. Decoded data goes into the existing record objects, and the array is replaced only when
 * it is too short.
 */
namespace net
{
    public class CSNotifyHeroEnterMap : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyHeroEnterMap ()
        {
            // Starts with 10 records, matching the limit checked in pack, unpack and visualize, so
            // each slot can be filled by unpack or load.
            astHeroEnterMapInfo = new HeroEnterMapInfo [10] ;
            for (int i = 0; i < 10; ++i)
            {
                astHeroEnterMapInfo[i] = new HeroEnterMapInfo();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Number of records in use, 0 to 10 for a message that packs or unpacks cleanly.
        /// </summary>
        public byte bPlayerNum;
        /// <summary>
        /// Slots after bPlayerNum keep stale contents and are ignored by pack, unpack and
        /// visualize.
        /// </summary>
        public HeroEnterMapInfo[] astHeroEnterMapInfo;

        /// <summary>
        /// Does nothing to the fields and reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        /// <summary>
        /// buffer and usedSize are written back only after a successful pack; a failure leaves
        /// usedSize untouched.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size that exceeds its length, is rejected up front.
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
            // cutVer of 0 or above CURRVERSION is replaced by CURRVERSION, which is then passed to
            // every record's pack.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count byte is emitted before the limit and length checks, so an invalid count
            // still leaves its byte in destBuf.
            iRet = destBuf.writeUInt8(bPlayerNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // No more than 10 records per message; bPlayerNum 11 yields
            // TDR_ERR_REFER_SURPASS_COUNT.
            if (10 < bPlayerNum ) 
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Guards against an array replaced by a shorter one, such as 2 slots with bPlayerNum
            // 4.
            if (astHeroEnterMapInfo.Length < bPlayerNum )
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i1 = 0 ; i1 < bPlayerNum ; ++i1 )
            {
                // Records are written in index order, each directly after the previous, and the
                // first error is returned.
                iRet = astHeroEnterMapInfo[i1].pack(ref destBuf, cutVer);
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
            // usedSize is assigned even after a failure and gives the bytes read up to that point.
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

            iRet = srcBuf.readUInt8(ref bPlayerNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A count over 10 aborts before any record is read, with bPlayerNum already holding
            // that count.
            if (10 < bPlayerNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            else if (astHeroEnterMapInfo.Length < bPlayerNum)
            {
                // A too-short array is swapped for exactly bPlayerNum new records; otherwise the
                // current array and its objects are reused.
                astHeroEnterMapInfo = new HeroEnterMapInfo[bPlayerNum];
                for (int i = 0; i < bPlayerNum; ++i)
                {
                    astHeroEnterMapInfo[i] = new HeroEnterMapInfo();
                }
            }
            for (int i1 = 0 ; i1 < bPlayerNum ; ++i1 )
            {
                // Each record fills its fields in place from srcBuf with the same cutVer.
                iRet = astHeroEnterMapInfo[i1].unpack(ref srcBuf, cutVer);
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
        /// Uses a fixed-size layout: following the count byte, all 10 record slots are loaded, and
        /// bPlayerNum is stored as read without limiting the loop.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Disables endian handling on the reader before reading, and every record's load then
            // uses this reader.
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

            iRet = srcBuf.readUInt8(ref bPlayerNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Ensures 10 record objects exist, because the loop loads into every slot.
            if(astHeroEnterMapInfo.Length < 10)
            {
                astHeroEnterMapInfo = new HeroEnterMapInfo[10];
                for (int i = 0; i < 10; ++i)
                {
                    astHeroEnterMapInfo[i] = new HeroEnterMapInfo();
                }
            }
            for (int i1 = 0 ; i1 < 10; ++i1 )
            {
                iRet = astHeroEnterMapInfo[i1].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        /// <summary>
        /// Hands back the rendered text through buffer even if rendering ended on an error.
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

            // The count is printed before the limit check, so an out-of-range bPlayerNum shows in
            // the text ahead of the error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPlayerNum]", "{0:d}", bPlayerNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (10 < bPlayerNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i1 = 0; i1 < bPlayerNum; i1++)
            {
                // A null slot is skipped and contributes no output.
                if(astHeroEnterMapInfo[i1] == null)
                {
                    continue;
                }
                // Emits a heading carrying index i1 before the record prints its own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHeroEnterMapInfo]", i1, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // Negative indent is forwarded as is; otherwise each record is rendered one level
                // deeper, so indent 1 becomes 2.
                if (0 > indent)
                {
                    iRet = astHeroEnterMapInfo[i1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astHeroEnterMapInfo[i1].visualize(ref destBuf, (indent + 1), separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }


            return iRet;
        }



        /// <summary>
        /// Checks the array only for emptiness and size, then returns the reader overload's code.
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
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any reader and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			// do nothing for metalib that has no macro TDR_METALIB_ENTRY_SIZEINFO_ELEMENTS
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

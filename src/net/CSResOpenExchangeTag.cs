/*
 * Serializes a response made of a one-byte count, bCnt, followed by that many ExchangeInfo
 * records, and renders it as text. The byte-array overloads validate the array and delegate to the
 * buffer overloads. Those write or read bCnt first, then call the matching ExchangeInfo method on
 * each entry, passing the same buffer and cutVer so the records sit back to back. astExcInfo
 * starts as 100 preallocated records, which unpack and load fill in place. unpack handles only the
 * first bCnt entries, while load reads all 100 slots whatever bCnt holds.
 */
using System;

namespace net
{
    public class CSResOpenExchangeTag : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The number of valid entries in astExcInfo. As a byte it can hold 101 to 255, but pack,
        /// unpack and visualize reject any value above 100.
        /// </summary>
        public byte bCnt;
        public ExchangeInfo[] astExcInfo;

        /// <summary>
        /// Preallocating 100 records lets unpack and load deserialize into existing objects.
        /// Because bCnt is capped at 100, unpack grows this array only if a caller has replaced it
        /// with a shorter one.
        /// </summary>
        public CSResOpenExchangeTag()
        {
            astExcInfo = new ExchangeInfo[100];
            for (int i = 0; i < 100; i++)
            {
                astExcInfo[i] = new ExchangeInfo();
            }

        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// There is nothing to initialise, so this returns TDR_NO_ERROR without touching bCnt or
        /// astExcInfo.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;

        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);


            // As with the request type, buffer and usedSize change only on success. With 61-byte
            // records, a bCnt of 3 packs to 1 + 3 × 61 = 184 bytes.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;

        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // With CURRVERSION and BASEVERSION both at 1, any cutVer becomes 1 and is passed
            // unchanged to every record's pack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // The count is written before the range checks below, so when either check fails, the
            // count byte is already in destBuf.
            ret = destBuf.writeUInt8(bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Upper bound on the count: a bCnt of 120 fails here with TDR_ERR_REFER_SURPASS_COUNT.
            if (100 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array must hold at least bCnt records. For example, a bCnt of 5 with a 3-element
            // astExcInfo returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the end.
            if (astExcInfo.Length < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Records carry no length of their own, so a reader can only find the next record by
            // consuming exactly the fields of the previous one.
            for (int i = 0; i < bCnt; i++)
            {
                ret = astExcInfo[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            return ret;

        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is reported even on failure, covering the count byte plus whatever records
            // were read before the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            ret = srcBuf.readUInt8(ref bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // This check comes before any allocation, so a count of 101 to 255 from the input
            // cannot trigger reallocation.
            if (100 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array grows only when it is too short, and then to exactly bCnt: length 10 with
            // bCnt 12 gives a fresh 12-element array. Otherwise the existing records are reused,
            // and any beyond bCnt keep whatever they held before.
            if (astExcInfo.Length < bCnt)
            {
                astExcInfo = new ExchangeInfo[bCnt];
                for (int i1 = 0; i1 < bCnt; i1++)
                {
                    astExcInfo[i1] = new ExchangeInfo();
                }

            }

            // Only the first bCnt records are read. A failure returns at once, leaving the earlier
            // records updated.
            for (int i = 0; i < bCnt; i++)
            {
                ret = astExcInfo[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            return ret;

        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is called on the shared reader, which each ExchangeInfo.load then also
            // receives.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // bCnt is read here, but it is neither range-checked nor used to bound the loop below.
            ret = srcBuf.readUInt8(ref bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            {
                // Makes sure 100 slots exist. A longer array is kept, and only its first 100
                // entries are filled.
                if (astExcInfo.Length < 100)
                {
                    astExcInfo = new ExchangeInfo[100];
                    for (int i1 = 0; i1 < 100; i1++)
                    {
                        astExcInfo[i1] = new ExchangeInfo();
                    }

                }

                // Reads all 100 records regardless of bCnt, so a full load consumes 1 + 100 × 61 =
                // 6101 bytes.
                for (int i = 0; i < 100; i++)
                {
                    ret = astExcInfo[i].load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            return ret;

        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf iRet = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref iRet, indent, separator);

            buffer = iRet.getVisualBuf();
            return ret;

        }


        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "{0:d}", bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The same 100 cap as in pack and unpack. When it fails, the count line has already
            // been printed.
            if (100 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < bCnt; i++)
            {
                // Null slots produce no output, so the printed entry indexes can have gaps.
                if (null == astExcInfo[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astExcInfo]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                // A negative indent is passed to the nested record unchanged. Otherwise nesting
                // adds one level; for example, indent 2 prints the record's fields at indent 3.
                if (0 > indent)
                {
                    ret = astExcInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astExcInfo[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            return ret;

        }

        /// <summary>
        /// Validates the array, then hands a reader to the overload below, whose result is fixed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This message defines no size field, so the result is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

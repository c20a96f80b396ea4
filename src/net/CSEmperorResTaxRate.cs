/*
 * Carries a response with two counted lists and converts it between object form, a binary buffer
 * and text. One list holds up to five CountryTax entries under the unsigned iCountryCnt; the other
 * holds up to four TaxRateLimit entries under the signed iTaxNum. Fields travel in declaration
 * order: first count, its entries, second count, its entries. pack, unpack and visualize handle
 * only as many entries as each count says and reject counts above each cap, and a negative
 * iTaxNum. load reads both counts unchecked and always reads all five and all four slots, after
 * calling disableEndian on the buffer. The byte-array overloads validate the buffer and delegate
 * to the buffer overloads, which pass the resolved version to every nested entry.
 */
using System;

namespace net
{
    public class CSEmperorResTaxRate : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        /// <summary>
        /// Allocates every slot of both lists, five and four, so that each operation finds an
        /// object at every index the caps allow unless a caller replaces an array.
        /// </summary>
        public CSEmperorResTaxRate()
        {

            int i;
            astCountryTax = new CountryTax[5];
            for (i=0; i<5; ++i)
            {
                astCountryTax[i] = new CountryTax();
            }
            astTaxRateLimit = new TaxRateLimit[4];
            for (i=0; i<4; ++i)
            {
                astTaxRateLimit[i] = new TaxRateLimit();
            }
        }

        /// <summary>
        /// Unsigned, so only the upper cap of 5 is checked; there is no negative case, unlike
        /// iTaxNum.
        /// </summary>
        public uint iCountryCnt;
        public CountryTax[] astCountryTax;
        /// <summary>
        /// pack, unpack and visualize accept 0 to 4 here. They return TDR_ERR_MINUS_REFER_VALUE
        /// below that range and TDR_ERR_REFER_SURPASS_COUNT above it.
        /// </summary>
        public int iTaxNum;
        public TaxRateLimit[] astTaxRateLimit;
        /// <summary>
        /// Both are 1, so a cutVer of 0 or above 1 resolves to 1 and is passed on to every nested
        /// entry.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }


        /// <summary>
        /// Rejects a null or empty array, or a size beyond its length. buffer and usedSize are
        /// reassigned only when the nested pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,
            uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf refBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref refBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = refBuf.getBeginPtr();
                usedSize = refBuf.getUsedSize();
            }

            return iRet;
        }


        /// <summary>
        /// Writes the fields in order and stops at the first error. Example: iCountryCnt 2 and
        /// iTaxNum 3 produce a uint, two CountryTax, an int and three TaxRateLimit, and the unused
        /// slots are not written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            #region Element iCountryCnt, type is UInt
            {
                iRet = destBuf.writeUInt32(iCountryCnt);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            #endregion

            #region Array astCountryTax
            {
                // The comparison stays unsigned, so a very large value such as 4000000000 is
                // simply above 5 and rejected; it is never treated as negative.
                if (5 < iCountryCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

                // Returns TDR_ERR_VAR_ARRAY_CONFLICT when a caller has put in an array shorter
                // than the count, before any entry is indexed.
                if (astCountryTax.Length < iCountryCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                }
                for (int i = 0; i < iCountryCnt; ++i)
                {
                    iRet = astCountryTax[i].pack(ref destBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            #endregion

            #region Element iTaxNum, type is Int
            {
                iRet = destBuf.writeInt32(iTaxNum);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            #endregion

            #region Array astTaxRateLimit
            {
                // iTaxNum has already gone through writeInt32 when these checks run, so a rejected
                // value fails after its own write and after the whole first list.
                if (0 > iTaxNum)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if (4 < iTaxNum)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

                if (astTaxRateLimit.Length < iTaxNum)
                {
                    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                }
                for (int i = 0; i < iTaxNum; ++i)
                {
                    iRet = astTaxRateLimit[i].pack(ref destBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            #endregion

            return iRet;
        }


        /// <summary>
        /// usedSize is taken from the read buffer whether the nested unpack succeeds or fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,
            uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf refBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref refBuf, cutVer);

            usedSize = refBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Reads in pack's order and stores each count before checking it. A rejected count
        /// therefore stays in its field, and the fields after it keep their earlier values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            #region Element iCountryCnt, type is UInt
            {
                iRet = srcBuf.readUInt32(ref iCountryCnt);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }
            #endregion

            #region Array astCountryTax
            {
                if (5 < iCountryCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                // Allocates a new array only when the current one is too short for the count read.
                // Otherwise the array is reused, and slots past the count keep their earlier
                // contents.
                if (astCountryTax.Length < iCountryCnt)
                {
                    astCountryTax = new CountryTax[iCountryCnt];
                    for (int i=0; i<iCountryCnt; ++i)
                    {
                        astCountryTax[i] = new CountryTax ();
                    }
                }
                for (int i = 0; i < iCountryCnt; ++i)
                {
                    iRet = astCountryTax[i].unpack(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            #endregion

            #region Element iTaxNum, type is Int
            {
                iRet = srcBuf.readInt32(ref iTaxNum);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }
            #endregion

            #region Array astTaxRateLimit
            {
                if (0 > iTaxNum)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if (4 < iTaxNum)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                // Follows the same reuse rule for the four-slot list: it grows only when shorter
                // than iTaxNum.
                if (astTaxRateLimit.Length < iTaxNum)
                {
                    astTaxRateLimit = new TaxRateLimit[iTaxNum];
                    for (int i=0; i<iTaxNum; ++i)
                    {
                        astTaxRateLimit[i] = new TaxRateLimit ();
                    }
                }
                for (int i = 0; i < iTaxNum; ++i)
                {
                    iRet = astTaxRateLimit[i].unpack(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            #endregion

            return iRet;
        }


        /// <summary>
        /// Uses the same checks and usedSize handling as the unpack wrapper, but reads through
        /// load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,
            uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf refBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref refBuf, cutVer);

            usedSize = refBuf.getUsedSize();

            return iRet;
        }



        /// <summary>
        /// Reads a fixed layout: uint count, five CountryTax through load, int count, four
        /// TaxRateLimit through load. Neither count limits or validates the reads. A stored
        /// iCountryCnt of 9 is kept as read while exactly five entries are still read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            // Called before the first read and not reversed in this method; unpack never calls it.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            #region Element iCountryCnt, type is UInt
            {
                iRet = srcBuf.readUInt32(ref iCountryCnt);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }
            #endregion

            #region Array astCountryTax
            {
                // Restores five slots if the array was replaced by a shorter one, since the loop
                // always indexes 0 to 4.
                if (astCountryTax.Length < 5)
                {
                    astCountryTax = new CountryTax[5];
                    for (int i=0; i<5; ++i)
                    {
                        astCountryTax[i] = new CountryTax ();
                    }
                }
                for (int i = 0; i < 5; ++i)
                {
                    iRet = astCountryTax[i].load(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            #endregion

            #region Element iTaxNum, type is Int
            {
                iRet = srcBuf.readInt32(ref iTaxNum);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }
            #endregion

            #region Array astTaxRateLimit
            {
                // Restores four slots for the same reason; the loop below always indexes 0 to 3.
                if (astTaxRateLimit.Length < 4)
                {
                    astTaxRateLimit = new TaxRateLimit[4];
                    for (int i=0; i<4; ++i)
                    {
                        astTaxRateLimit[i] = new TaxRateLimit ();
                    }
                }
                for (int i = 0; i < 4; ++i)
                {
                    iRet = astTaxRateLimit[i].load(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            #endregion

            return iRet;
        }


        /// <summary>
        /// Hands back the text built so far even when the nested call returns an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }


        /// <summary>
        /// Prints each count followed by its entries in wire order, each entry under an indexed
        /// header, and stops at the first error from printVariable or an entry.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            #region Element iCountryCnt, type is UInt
            {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountryCnt]", "{0:d}", iCountryCnt);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }
            #endregion

            #region Array astCountryTax
            {
                if (5 < iCountryCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                for (int i = 0; i < iCountryCnt; ++i)
                {
                    // A null slot is skipped without a header, so fewer entries than the count may
                    // appear.
                    if (astCountryTax[i] == null)
                    {
                        continue;
                    }

                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCountryTax]", i, true);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                    // Example: indent 2 prints the entries at 3, while indent -1 is passed on as
                    // -1 unchanged.
                    if (indent < 0)
                    {
                        iRet = astCountryTax[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astCountryTax[i].visualize(ref destBuf, indent + 1, separator);
                    }

                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            #endregion

            #region Element iTaxNum, type is Int
            {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaxNum]", "{0:d}", iTaxNum);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }
            #endregion

            #region Array astTaxRateLimit
            {
                // A bad iTaxNum ends the output here, after the first list and iTaxNum itself have
                // already been printed.
                if (0 > iTaxNum)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if (4 < iTaxNum)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                for (int i = 0; i < iTaxNum; ++i)
                {
                    if (astTaxRateLimit[i] == null)
                    {
                        continue;
                    }

                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTaxRateLimit]", i, true);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                    if (indent < 0)
                    {
                        iRet = astTaxRateLimit[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astTaxRateLimit[i].visualize(ref destBuf, indent + 1, separator);
                    }

                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            #endregion

            return iRet;
        }


        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversize size.
        /// Otherwise it returns TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below, so sizeInfo
        /// is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf refBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(refBuf, ref sizeInfo);

            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

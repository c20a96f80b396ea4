/*
 * Carries a request made of a count and up to five CountryTax entries, and converts it between
 * object form, a binary buffer and readable text. The byte-array overloads of pack, unpack and
 * load check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer
 * overloads. Those resolve the version, move iCountryNum, then call the same operation on each
 * CountryTax in index order. pack, unpack and visualize handle only the first iCountryNum entries
 * and reject counts outside 0 to 5. load skips those checks and always reads all five slots after
 * calling disableEndian on the buffer.
 */
using System;

namespace net
{
    public class CSEmperorReqModifyTaxRate : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        /// <summary>
        /// Fills all five slots up front, so that unless a caller replaces the array, pack finds a
        /// CountryTax at every index the cap allows and unpack and load read into existing objects.
        /// </summary>
        public CSEmperorReqModifyTaxRate()
        {

            int i;
            astCountryTax = new CountryTax[5];
            for (i=0; i<5; ++i)
            {
                astCountryTax[i] = new CountryTax();
            }
        }

        /// <summary>
        /// Sets how many leading astCountryTax entries pack, unpack and visualize touch. They
        /// accept 0 to 5 and return TDR_ERR_MINUS_REFER_VALUE below that range and
        /// TDR_ERR_REFER_SURPASS_COUNT above it. load stores whatever it reads without checking.
        /// </summary>
        public int iCountryNum;
        public CountryTax[] astCountryTax;
        /// <summary>
        /// Both versions are 1, so every method that takes cutVer turns 0 or any value above 1 into
        /// 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Leaves every field as it is and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }


        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written. buffer and usedSize are reassigned only when the nested pack succeeds, so after
        /// a failure the caller's usedSize keeps its old value.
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
        /// Writes iCountryNum as a 32-bit int, then the chosen entries, and returns the first error
        /// any step reports.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: cutVer 0 becomes 1, and cutVer 3 also becomes 1; only a value from
            // BASEVERSION to CURRVERSION passes through unchanged.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            #region Element iCountryNum, type is Int
            {
                iRet = destBuf.writeInt32(iCountryNum);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            #endregion

            #region Array astCountryTax
            {
                // The count has already gone through writeInt32 by this point, so a rejected count
                // is refused after that write has happened.
                if (0 > iCountryNum)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if (5 < iCountryNum)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

                // Catches a caller who replaced astCountryTax with a shorter array. With
                // iCountryNum 4 and a three-element array, the call returns
                // TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the end.
                if (astCountryTax.Length < iCountryNum)
                {
                    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                }
                for (int i = 0; i < iCountryNum; ++i)
                {
                    iRet = astCountryTax[i].pack(ref destBuf, cutVer);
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
        /// Uses the same buffer checks as pack, but sets usedSize from the read buffer whether or
        /// not the nested unpack succeeded.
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
        /// Reads fields in the order pack writes them. iCountryNum is overwritten before it is
        /// checked, so a rejected count stays in the field.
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

            #region Element iCountryNum, type is Int
            {
                iRet = srcBuf.readInt32(ref iCountryNum);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }
            #endregion

            #region Array astCountryTax
            {
                if (0 > iCountryNum)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if (5 < iCountryNum)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                // The array is replaced only when it is too short; otherwise it is reused, and
                // slots at or past iCountryNum keep what they held before.
                if (astCountryTax.Length < iCountryNum)
                {
                    astCountryTax = new CountryTax[iCountryNum];
                    for (int i=0; i<iCountryNum; ++i)
                    {
                        astCountryTax[i] = new CountryTax ();
                    }
                }
                for (int i = 0; i < iCountryNum; ++i)
                {
                    iRet = astCountryTax[i].unpack(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            #endregion

            return iRet;
        }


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
        /// Reads a fixed layout: the count, then all five slots through CountryTax.load, whatever
        /// the count says. A stored iCountryNum of 9 is kept as read while exactly five entries are
        /// still read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            // Runs before any read, which unpack never does, and nothing in this method reverses
            // it.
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

            #region Element iCountryNum, type is Int
            {
                iRet = srcBuf.readInt32(ref iCountryNum);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }
            #endregion

            #region Array astCountryTax
            {
                // Restores five slots if the array was replaced by a shorter one, because the loop
                // below always indexes 0 to 4.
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

            return iRet;
        }


        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and hands its contents back through buffer even
        /// when the nested call returned an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }


        /// <summary>
        /// Prints the count, then, for each of the first iCountryNum entries, an indexed header
        /// followed by that entry's own output. A negative indent is passed to the entries
        /// unchanged; otherwise it grows by one, so indent 0 prints the entries at 1.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            #region Element iCountryNum, type is Int
            {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountryNum]", "{0:d}", iCountryNum);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }
            #endregion

            #region Array astCountryTax
            {
                if (0 > iCountryNum)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if (5 < iCountryNum)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                for (int i = 0; i < iCountryNum; ++i)
                {
                    // A null slot is skipped without a header, so the output can list fewer
                    // entries than the count.
                    if (astCountryTax[i] == null)
                    {
                        continue;
                    }

                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCountryTax]", i, true);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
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

            return iRet;
        }


        /// <summary>
        /// Only validates the buffer. The overload below always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written and this call never returns
        /// TDR_NO_ERROR.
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

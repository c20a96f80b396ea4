/*
 * Carries a request whose only content is the 32-bit int iReserved, and moves it between object
 * form, a binary buffer and text. The byte-array pack, unpack and load overloads check the buffer
 * and delegate to the buffer overloads. Those resolve the version and then write or read that one
 * int. load differs from unpack only in calling disableEndian on the read buffer first. visualize
 * prints the single field, and getSizeInfo never produces a size.
 */
namespace net
{
    public class CSEmperorReqTaxRate : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Forms the whole payload: pack writes it, and unpack and load overwrite it, with no range
        /// check on any value.
        /// </summary>
        public int iReserved;
        /// <summary>
        /// Both are 1, so a cutVer of 0 or any value above 1 becomes 1 before use.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }


        /// <summary>
        /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size beyond
        /// its length. buffer and usedSize change only when the nested pack returns TDR_NO_ERROR.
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
        /// After the version is resolved, the result is whatever writeInt32 reports for iReserved.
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

            #region Element iReserved, type is Int
            {
                iRet = destBuf.writeInt32(iReserved);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            #endregion

            return iRet;
        }


        /// <summary>
        /// usedSize is assigned from the read buffer even when the nested unpack fails.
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
        /// Mirrors pack: resolves the version, then reads iReserved and returns the read's status.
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

            #region Element iReserved, type is Int
            {
                iRet = srcBuf.readInt32(ref iReserved);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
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
        /// Applies disableEndian to the read buffer before reading and does not undo it here; the
        /// remaining steps match unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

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

            #region Element iReserved, type is Int
            {
                iRet = srcBuf.readInt32(ref iReserved);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }
            #endregion

            return iRet;
        }


        /// <summary>
        /// Returns the text through buffer even when the nested call reports an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }


        /// <summary>
        /// Prints one decimal line labelled [iReserved] through printVariable and passes on its
        /// status.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            #region Element iReserved, type is Int
            {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserved]", "{0:d}", iReserved);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }
            #endregion

            return iRet;
        }


        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversize size.
        /// Otherwise it returns TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below and leaves
        /// sizeInfo untouched.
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

/*
 * Holds the variant body of the response, with one member per selector value from 0 to 5, and
 * routes each operation to the member that the caller's selector names. It stores no selector of
 * its own, so the enclosing message must pass to pack, unpack, load and visualize the same value
 * it writes or reads as its status. select creates a missing member on demand and is used by
 * construct, load and visualize, while pack and unpack branch on the selector explicitly. pack is
 * the one path that will not create a member; it reports that the selected field is null instead.
 * A selector outside 0 to 5 selects nothing, so no bytes are written or read for it and no error
 * is raised for it.
 */
using System;
namespace net
{
    public class NanmanInfoUnion
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Only the member matching the selector in use is read or written. The others may be null,
        /// or may still hold values from an earlier call made with a different selector.
        /// </summary>
        public NanmanInfoClose NanmanInfoClose;
        public NanmanInfoKingBid NanmanInfoKingBid;
        public NanmanInfoSignUp NanmanInfoSignUp;
        public NanmanInfoPreFight NanmanInfoPreFight;
        public NanmanInfoFight NanmanInfoFight;
        public NanmanInfoStop NanmanInfoStop;
        public NanmanInfoUnion()
        {
        }

        /// <summary>
        /// Returns the member for the selector, first creating it with its default constructor if
        /// it is null. It is typed as the shared interface so callers can dispatch without knowing
        /// the concrete class; for example, selector 5 yields NanmanInfoStop. Any other value
        /// returns null and creates nothing.
        /// </summary>
        public tsf4g_csharp_interface select(Int64 selector)
        {
            if (0 == selector) {
                if (this.NanmanInfoClose == null)
                {
                    this.NanmanInfoClose = new NanmanInfoClose();
                }
                return this.NanmanInfoClose;
            } else if (1 == selector) {
                if (this.NanmanInfoKingBid == null)
                {
                    this.NanmanInfoKingBid = new NanmanInfoKingBid();
                }
                return this.NanmanInfoKingBid;
            } else if (2 == selector) {
                if (this.NanmanInfoSignUp == null)
                {
                    this.NanmanInfoSignUp = new NanmanInfoSignUp();
                }
                return this.NanmanInfoSignUp;
            } else if (3 == selector) {
                if (this.NanmanInfoPreFight == null)
                {
                    this.NanmanInfoPreFight = new NanmanInfoPreFight();
                }
                return this.NanmanInfoPreFight;
            } else if (4 == selector) {
                if (this.NanmanInfoFight == null)
                {
                    this.NanmanInfoFight = new NanmanInfoFight();
                }
                return this.NanmanInfoFight;
            } else if (5 == selector) {
                if (this.NanmanInfoStop == null)
                {
                    this.NanmanInfoStop = new NanmanInfoStop();
                }
                return this.NanmanInfoStop;
            }
            return null;
        }

        #region construct
        public TdrError.ErrorType construct(Int64 selector)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Calling construct may allocate the selected member as a side effect, and an unknown
            // selector returns success without doing anything.
            tsf4g_csharp_interface select_ins = select(selector);;
            if(select_ins != null)
            {
                return select_ins.construct();
            }
            return iRet;
        }
        #endregion
        #region pack
        public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects an empty array, or a size larger than the array, before building the writer.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(selector, ref hostBuf, cutVer);
            // buffer and usedSize are updated only when packing succeeded.
            if (iRet == 0)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// The selector must match the status the caller has already written. A wrong value writes
        /// another member's body, or nothing if it is out of range, and the mismatch is not
        /// detected here.
        /// </summary>
        public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
        {
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == selector) {
                // Packing does not create a missing member. It fails with
                // TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, leaving whatever the enclosing message
                // already wrote in the buffer. The same rule applies in each branch below.
                if(this.NanmanInfoClose == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = this.NanmanInfoClose.pack(ref destBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            } else if (1 == selector) {
                if(this.NanmanInfoKingBid == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = this.NanmanInfoKingBid.pack(ref destBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            } else if (2 == selector) {
                if(this.NanmanInfoSignUp == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = this.NanmanInfoSignUp.pack(ref destBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            } else if (3 == selector) {
                if(this.NanmanInfoPreFight == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = this.NanmanInfoPreFight.pack(ref destBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            } else if (4 == selector) {
                if(this.NanmanInfoFight == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = this.NanmanInfoFight.pack(ref destBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            } else if (5 == selector) {
                if(this.NanmanInfoStop == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = this.NanmanInfoStop.pack(ref destBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            }
            // A selector outside 0 to 5 reaches this point with TDR_NO_ERROR and nothing written.
            return iRet;
        }
        #endregion
        #region unpack
        public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects an empty array, or a size larger than the array, before building the reader.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(selector, ref hostBuf, cutVer);
            // usedSize is copied back whether or not unpacking succeeded.
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Unlike pack, unpack creates the member if it is missing, then reads into it. An
            // existing member is reused and its fields are overwritten by the read.
            if (0 == selector) {
                if(this.NanmanInfoClose == null)
                {
                    this.NanmanInfoClose = new NanmanInfoClose();
                }
                iRet = this.NanmanInfoClose.unpack(ref srcBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            } else if (1 == selector) {
                if(this.NanmanInfoKingBid == null)
                {
                    this.NanmanInfoKingBid = new NanmanInfoKingBid();
                }
                iRet = this.NanmanInfoKingBid.unpack(ref srcBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            } else if (2 == selector) {
                if(this.NanmanInfoSignUp == null)
                {
                    this.NanmanInfoSignUp = new NanmanInfoSignUp();
                }
                iRet = this.NanmanInfoSignUp.unpack(ref srcBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            } else if (3 == selector) {
                if(this.NanmanInfoPreFight == null)
                {
                    this.NanmanInfoPreFight = new NanmanInfoPreFight();
                }
                iRet = this.NanmanInfoPreFight.unpack(ref srcBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            } else if (4 == selector) {
                if(this.NanmanInfoFight == null)
                {
                    this.NanmanInfoFight = new NanmanInfoFight();
                }
                iRet = this.NanmanInfoFight.unpack(ref srcBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            } else if (5 == selector) {
                if(this.NanmanInfoStop == null)
                {
                    this.NanmanInfoStop = new NanmanInfoStop();
                }
                iRet = this.NanmanInfoStop.unpack(ref srcBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            }
            // An out-of-range selector reads nothing and returns TDR_NO_ERROR, leaving the reader
            // where it was.
            return iRet;
        }
        #endregion
        #region load
        public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(selector, ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called here as well as in the enclosing message's load, and
            // NanmanInfoStop's load calls it once more.
            srcBuf.disableEndian();
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Goes through select rather than explicit branches, so the member is created on
            // demand just as in unpack, and a null result means nothing is read.
            tsf4g_csharp_interface select_ins = select(selector);;
            if(select_ins != null)
            {
                return select_ins.load(ref srcBuf, cutVer);
            }
            return iRet;
        }
        #endregion
        #region visualize
        public TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Visualizing through select can allocate a member. A union whose selected member was
            // never set therefore prints a freshly constructed member instead of failing.
            tsf4g_csharp_interface select_ins = select(selector);;
            if(select_ins != null)
            {
                return select_ins.visualize(ref destBuf, indent, separator);
            }
            return iRet;
        }
        #endregion
    }
}

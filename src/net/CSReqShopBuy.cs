/*
 * Four message record types are defined here, and each converts its public fields to and from a
 * binary buffer and to readable text. Every byte-array entry point checks its arguments, wraps the
 * array in a TdrWriteBuf or TdrReadBuf, and hands off to a buffer overload. That overload resolves
 * the version, then writes or reads the fields in declaration order and stops at the first result
 * that is not TDR_NO_ERROR. Nested records (ItemPos, ClientConsignmentItemInfo) are handled by
 * calling their own matching method with the same buffer and resolved version, so pack must stay
 * in step with unpack and load for data to round-trip.
 */
using System;

namespace net
{
    /// <summary>
    /// Three int fields travel as three 32-bit values, always in the order iProductID, iItemID,
    /// iBuyCnt.
    /// </summary>
    public class CSReqShopBuy : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqShopBuy()
        {
        }
        public int iProductID;
        public int iItemID;
        public int iBuyCnt;
        /// <summary>
        /// BASEVERSION and CURRVERSION set the range that cutVer is clamped and checked against;
        /// both are 1 here.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Returns success without touching any field, so the fields keep the C# default of 0 from
        /// construction.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            return _ret;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. On success the ref array
        /// and usedSize are updated; on failure both stay as the caller passed them.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _ret = pack(ref destBuf, cutVer);
            if (_ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The array is passed by ref, so the caller gets back whatever array the write
                // buffer reports as its start.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }
        /// <summary>
        /// Writes the fields into a buffer the caller supplies, which lets a containing record pack
        /// this one in line after its own fields.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above the current version is replaced by CURRVERSION. For example,
            // 0 becomes 1 and 7 becomes 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // After clamping, a version below BASEVERSION is refused. With both constants at 1,
            // every input resolves to 1 and passes.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // This write order is the wire layout. unpack and load read in the same order, so
            // reordering here breaks decoding of existing data.
            _ret = destBuf.writeInt32(iProductID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = destBuf.writeInt32(iItemID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = destBuf.writeInt32(iBuyCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        /// <summary>
        /// usedSize is assigned even when decoding fails, so it reports whatever the read buffer
        /// counts as consumed at that point.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// Reads straight into the fields. If a read fails, the fields before it are already
        /// overwritten and the later ones keep their previous values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads must follow the same order pack writes: iProductID, iItemID, iBuyCnt.
            _ret = srcBuf.readInt32( ref iProductID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iItemID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iBuyCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        /// <summary>
        /// Same argument checks and usedSize behaviour as the unpack wrapper, but it routes to
        /// load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// Reads the same fields in the same order as unpack. The only difference is that it first
        /// calls disableEndian on the caller's read buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _ret = srcBuf.readInt32( ref iProductID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iItemID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iBuyCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        /// <summary>
        /// Starts from a fresh TdrVisualBuf and assigns its text to buffer even when an error is
        /// returned, so the caller can receive partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return _ret;
        }
        /// <summary>
        /// Prints each field as its bracketed name with the "{0:d}" decimal format, in wire order,
        /// and stops at the first failed print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProductID]", "{0:d}", iProductID  );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID  );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyCnt]", "{0:d}", iBuyCnt  );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        /// <summary>
        /// Checks the arguments and wraps the array, then delegates. The delegate always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = getSizeInfo(srcBuf, ref sizeInfo);
            return _ret;
        }
        /// <summary>
        /// Ignores both parameters and always reports that no size information is set up for this
        /// record.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        }
        /// <summary>
        /// Six int fields travel as 32-bit values in the order iResult, iProductID, iItemID,
        /// iBuyCnt, iPlayerLeftCnt, iWorldLeftCnt.
        /// </summary>
        public class CSResShopBuy : IPackable, IUnpackable, tsf4g_csharp_interface
        {
        public CSResShopBuy()
        {
        }
        public int iResult;
        public int iProductID;
        public int iItemID;
        public int iBuyCnt;
        public int iPlayerLeftCnt;
        public int iWorldLeftCnt;
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Returns success without changing any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            return _ret;
        }
        /// <summary>
        /// Same contract as the other pack wrappers: bad arguments are rejected, and buffer and
        /// usedSize are updated only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _ret = pack(ref destBuf, cutVer);
            if (_ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }
        /// <summary>
        /// Clamps cutVer the same way as the other records, then writes the six fields in the
        /// layout order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iResult goes first. Readers depend on this position, so new fields must not be
            // placed ahead of it without changing unpack and load too.
            _ret = destBuf.writeInt32(iResult);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = destBuf.writeInt32(iProductID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = destBuf.writeInt32(iItemID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = destBuf.writeInt32(iBuyCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = destBuf.writeInt32(iPlayerLeftCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = destBuf.writeInt32(iWorldLeftCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        /// <summary>
        /// usedSize is set whether or not decoding succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// Fills the six fields in place. A failure partway leaves a mix of new and old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _ret = srcBuf.readInt32( ref iResult);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iProductID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iItemID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iBuyCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iPlayerLeftCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iWorldLeftCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        /// <summary>
        /// Same checks as the unpack wrapper, but it routes to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// Identical to unpack except for the disableEndian call on the read buffer before any
        /// field is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _ret = srcBuf.readInt32( ref iResult);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iProductID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iItemID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iBuyCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iPlayerLeftCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readInt32( ref iWorldLeftCnt);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        /// <summary>
        /// Returns whatever text was produced, even after an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return _ret;
        }
        /// <summary>
        /// Prints the six fields in wire order, each as a bracketed name with a decimal value.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult  );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProductID]", "{0:d}", iProductID  );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID  );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyCnt]", "{0:d}", iBuyCnt  );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayerLeftCnt]", "{0:d}", iPlayerLeftCnt  );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldLeftCnt]", "{0:d}", iWorldLeftCnt  );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        /// <summary>
        /// Validates, wraps and delegates to an overload that always reports that no size
        /// information is set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = getSizeInfo(srcBuf, ref sizeInfo);
            return _ret;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        }
        /// <summary>
        /// Holds one nested ItemPos record, and every serialization path delegates to it.
        /// </summary>
        public class CSReqGetConsignmentAddInfo : IPackable, IUnpackable, tsf4g_csharp_interface
        {
        /// <summary>
        /// Creates stItemPos so that pack, unpack, load and visualize have an instance to call
        /// into. If the field is set to null, those calls throw NullReferenceException.
        /// </summary>
        public CSReqGetConsignmentAddInfo()
        {
                stItemPos = new ItemPos();
        }
        public ItemPos stItemPos;
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            return _ret;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _ret = pack(ref destBuf, cutVer);
            if (_ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }
        /// <summary>
        /// Hands the clamped cutVer, not the raw argument, to ItemPos.pack, so the nested record
        /// sees the resolved version.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Writes the nested record into the same buffer, which advances the shared write
            // position.
            _ret = stItemPos.pack(ref destBuf, cutVer);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Decodes into the existing stItemPos instance rather than creating a new one.
            _ret = stItemPos.unpack(ref srcBuf, cutVer);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Calls the nested load on the same buffer that disableEndian was just called on, so
            // the nested read happens after that call.
            _ret = stItemPos.load(ref srcBuf, cutVer);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return _ret;
        }
        /// <summary>
        /// Prints a "[stItemPos]" header, then the nested fields one level deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItemPos]", true);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }
            // A negative indent is passed on unchanged, while a non-negative one is increased by
            // one. For example, -1 stays -1 and 2 becomes 3.
            if (0 > indent)
            {
                _ret = stItemPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                _ret = stItemPos.visualize(ref destBuf, indent + 1, separator);
            }
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }
        /// <summary>
        /// Validates, wraps and delegates to an overload that always reports that no size
        /// information is set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = getSizeInfo(srcBuf, ref sizeInfo);
            return _ret;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        }
        /// <summary>
        /// Holds a one-byte count plus a list of ClientConsignmentItemInfo entries, with a capacity
        /// of 10 enforced by pack, unpack and visualize.
        /// </summary>
        public class CSResGetConsignmentAddInfo : IPackable, IUnpackable, tsf4g_csharp_interface
        {
        public CSResGetConsignmentAddInfo()
        {
            // Fills all 10 slots with fresh instances, so the capacity checks and the fixed-count
            // loop in load find a full array.
            astOthersItemList = new ClientConsignmentItemInfo[10]; 
            for (int i=0;i<10;i++)
            {
                astOthersItemList[i] = new ClientConsignmentItemInfo();
            }
        }
        /// <summary>
        /// The number of leading entries in astOthersItemList that are in use. As a byte it can
        /// hold 0 to 255, but only 0 to 10 is accepted.
        /// </summary>
        public byte bOthersItemNum;
        public ClientConsignmentItemInfo[] astOthersItemList;
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            return _ret;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _ret = pack(ref destBuf, cutVer);
            if (_ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }
        /// <summary>
        /// Layout: the count byte, then exactly that many entries. For example, a count of 3 writes
        /// the count and entries 0 to 2, and entries 3 to 9 are not written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before it is range-checked, so when TDR_ERR_REFER_SURPASS_COUNT
            // is returned the buffer already holds the count byte.
            _ret = destBuf.writeUInt8(bOthersItemNum );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            // A count above the capacity of 10 is refused.
            if (10 < bOthersItemNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // A count larger than the array is refused with TDR_ERR_VAR_ARRAY_CONFLICT, before the
            // loop could index past the end.
            if (astOthersItemList.Length < bOthersItemNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first bOthersItemNum entries are packed, each with the clamped cutVer and
            // into the same buffer.
            for (int i=0; i<bOthersItemNum; i++) 
            {
            	_ret = astOthersItemList[i].pack(ref destBuf,cutVer); 
            	if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            	{
            		return _ret;
            	}
            }
            return _ret;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// Reads the count and then that many entries, the same layout pack writes.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _ret = srcBuf.readUInt8( ref bOthersItemNum);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            // The out-of-range count has already been stored in bOthersItemNum when this error is
            // returned.
            if (10 < bOthersItemNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is replaced only when it is too short, and then by one of exactly the
            // count's size. For example, length 4 with count 6 gives a new 6-element array.
            // Otherwise the array is kept, and slots past the count keep their old contents.
            if (astOthersItemList.Length < bOthersItemNum)
            {
          		astOthersItemList = new ClientConsignmentItemInfo[bOthersItemNum];
            	for (int i=0; i<bOthersItemNum; i++) 
                {
					astOthersItemList[i] = new ClientConsignmentItemInfo();
                }
            }
            // Decodes each used slot in place into the existing instance.
            for (int i=0; i<bOthersItemNum; i++) 
            {
            	_ret = astOthersItemList[i].unpack(ref srcBuf, cutVer); 
            	if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            	{
            		return _ret;
            	}
            }
            return _ret;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// Uses a different layout from unpack: the count byte followed by all 10 entries, whatever
        /// the count is, and the count is not checked against 10.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _ret = srcBuf.readUInt8( ref bOthersItemNum);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return _ret;
            }

            // Makes sure at least 10 slots exist. For example, an array of length 4 is replaced by
            // 10 fresh instances, so the loop below cannot run off the end.
            if (astOthersItemList.Length < 10)
            {
              		astOthersItemList = new ClientConsignmentItemInfo[10];
            	for (int i=0; i<10; i++) 
                {
					astOthersItemList[i] = new ClientConsignmentItemInfo();
                }
            }
            // Always loads 10 entries. A count of 2 still consumes 10 entries from the buffer.
            for (int i=0; i<10; i++) 
            {
            	_ret = astOthersItemList[i].load(ref srcBuf, cutVer); 
            	if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            	{
            		return _ret;
            	}
            }
            return _ret;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return _ret;
        }
        /// <summary>
        /// Prints the count first and returns TDR_ERR_REFER_SURPASS_COUNT if it is above 10.
        /// Otherwise only the first count entries are shown.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOthersItemNum]", "{0:d}", bOthersItemNum  );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            if (10 < bOthersItemNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i=0; i<bOthersItemNum; i++) 
            {
            	// A null slot is skipped and produces no output.
            	if (astOthersItemList[i] != null)
            	{
                    // The header line carries the element index i, so each entry is labelled with
                    // its position.
                    _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astOthersItemList]", i, true);
                    if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return _ret;
                    }
                    // A negative indent passes through unchanged, and a non-negative one is
                    // increased by one for the nested entry.
                    if (0 > indent)
                    {
                        _ret = astOthersItemList[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        _ret = astOthersItemList[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return _ret;
                    }
            	}            
            }
            return _ret;
        }
        /// <summary>
        /// Validates, wraps and delegates to an overload that always reports that no size
        /// information is set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = getSizeInfo(srcBuf, ref sizeInfo);
            return _ret;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left unassigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        }
}

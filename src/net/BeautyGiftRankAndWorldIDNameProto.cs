/*
 * Defines five message types that serialize themselves to byte buffers and back: two types with a
 * single 32-bit field, a per-rank visibility record, a response carrying up to ten such records,
 * and a world ID/name record. Every type has the same shape. A byte-array entry point checks the
 * buffer and wraps it in a read or write buffer, then hands off to an overload. That overload
 * clamps the requested version and writes or reads the fields in declaration order, stopping at
 * the first error code. The response type calls RankVisibleInfo's own pack, unpack, load and
 * visualize for each array element, so the record's layout sits inline in the response. load
 * differs from unpack in calling disableEndian first and, for arrays and strings, in reading fixed
 * capacities instead of counts or length prefixes.
 */
using System;

namespace net
{
    /// <summary>
    /// Message whose only content is the 32-bit iReserve, so its packed form is exactly four bytes;
    /// pack, unpack and load each move that one value.
    /// </summary>
    public class CSReqBeautyGiftRankVisibleInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqBeautyGiftRankVisibleInfo() {
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; with
        /// both at 1, version 1 is the only layout there is.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1U;
        public static readonly UInt32 CURRVERSION = 1U;
        /// <summary>
        /// Leaves the fields untouched and always reports success; setup happens in the constructor
        /// instead.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Byte-array entry point: rejects a null or empty buffer or a size larger than the array,
        /// wraps the first size bytes in a TdrWriteBuf and lets the overload write into it.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // buffer and usedSize are replaced only on success, so after a failure the
                // caller's usedSize keeps whatever it held before the call.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes into a caller-supplied TdrWriteBuf, which lets an enclosing message pack this one
        /// inline at its current position.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or anything above CURRVERSION is treated as the current version; e.g.
            // cutVer 0 and cutVer 7 both become 1, and 1 stays 1.
            if ((0 == cutVer) || (CSReqBeautyGiftRankVisibleInfo.CURRVERSION < cutVer))
            {
                cutVer = CSReqBeautyGiftRankVisibleInfo.CURRVERSION;
            }
            // With BASEVERSION and CURRVERSION both 1, the clamp above leaves cutVer at 1 in every
            // case, so this check passes; it can return an error only if the two constants are set
            // apart.
            if (CSReqBeautyGiftRankVisibleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The do/while(false) is a single pass: each break skips the remaining fields and
            // falls through to return the first error code.
            do
            {
                ret = destBuf.writeUInt32(iReserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Mirror of the byte-array pack, with the same buffer checks, but it reads through a
        /// TdrReadBuf over the first size bytes.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

            // usedSize is set even when unpacking fails, reporting how far the read buffer
            // advanced before the error.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads the same four bytes pack writes, clamping cutVer the same way before it reads.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CSReqBeautyGiftRankVisibleInfo.CURRVERSION < cutVer))
            {
                cutVer = CSReqBeautyGiftRankVisibleInfo.CURRVERSION;
            }
            if (CSReqBeautyGiftRankVisibleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = srcBuf.readUInt32(ref iReserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Same buffer checks as unpack; it differs only in calling the load overload.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            // load calls disableEndian on the read buffer before any field is read, which unpack
            // does not do.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CSReqBeautyGiftRankVisibleInfo.CURRVERSION < cutVer))
            {
                cutVer = CSReqBeautyGiftRankVisibleInfo.CURRVERSION;
            }
            if (CSReqBeautyGiftRankVisibleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = srcBuf.readUInt32(ref iReserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf, fills it through the overload and hands back its text even
        /// if printing stopped part way.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            do
            {
                // iReserve is printed in decimal under the label [iReserve] at the given indent.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }


        public UInt32 iReserve;
        /// <summary>
        /// Checks the array length and size like the other entry points, then returns the
        /// overload's result unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }
        /// <summary>
        /// No size information is defined for this type, so the result is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left as passed in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// One entry of the response's array: a 32-bit dwRankType followed by the one-byte bVisible,
    /// five bytes in all when packed.
    /// </summary>
    public class RankVisibleInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public RankVisibleInfo() {
        }

        public static readonly UInt32 BASEVERSION = 1U;
        public static readonly UInt32 CURRVERSION = 1U;
        public TdrError.ErrorType construct() {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Same byte-array wrapper as the other types; on success it reports 5 in usedSize for a
        /// fresh write buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Also called by the response's pack for each counted element, appending to that caller's
        /// buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (RankVisibleInfo.CURRVERSION < cutVer))
            {
                cutVer = RankVisibleInfo.CURRVERSION;
            }
            if (RankVisibleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                // Field order is the wire order, dwRankType first and then bVisible; unpack and
                // load read them back in this same order.
                ret = destBuf.writeUInt32(dwRankType);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                ret = destBuf.writeUInt8(bVisible);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Entry point for decoding a standalone record; usedSize reflects progress even on
        /// failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads back the five bytes pack wrote; the response's unpack calls this once per element,
        /// sharing its read position.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (RankVisibleInfo.CURRVERSION < cutVer))
            {
                cutVer = RankVisibleInfo.CURRVERSION;
            }
            if (RankVisibleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = srcBuf.readUInt32(ref dwRankType);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                ret = srcBuf.readUInt8(ref bVisible);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Byte-array wrapper for load with the same buffer checks as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            // The response's load reaches this for each of its ten slots, so disableEndian is
            // called again for every element.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (RankVisibleInfo.CURRVERSION < cutVer))
            {
                cutVer = RankVisibleInfo.CURRVERSION;
            }
            if (RankVisibleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = srcBuf.readUInt32(ref dwRankType);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                ret = srcBuf.readUInt8(ref bVisible);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Returns the record's text form through a new TdrVisualBuf.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// The response's visualize calls this with an indent one deeper than its own, unless its
        /// own indent is negative.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            do
            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRankType]", "{0:d}", dwRankType);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // bVisible is shown as two hex digits, e.g. 1 prints as 0x01, while dwRankType
                // prints in decimal.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVisible]", "0x{0:x2}", bVisible);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        public UInt32 dwRankType;
        public Byte bVisible;
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without changing sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Response holding bRankCnt followed by that many RankVisibleInfo records, with room for ten;
    /// the packed size is 1 + 5 × bRankCnt bytes, e.g. three records give 16 bytes.
    /// </summary>
    public class CSResBeautyGiftRankVisibleInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSResBeautyGiftRankVisibleInfo() {
            // The constructor fills all ten slots with empty records, so pack and unpack can index
            // any position below ten without null checks.
            astRankVisibleInfo = new RankVisibleInfo[10];
            for (int i=0; i<10; ++i) {
                astRankVisibleInfo[i] = new RankVisibleInfo();
            }
        }

        public static readonly UInt32 BASEVERSION = 1U;
        public static readonly UInt32 CURRVERSION = 1U;
        public TdrError.ErrorType construct() {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Byte-array wrapper: on success, usedSize becomes the count byte plus five bytes per
        /// counted record.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes the count, then each counted record in index order into the same destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CSResBeautyGiftRankVisibleInfo.CURRVERSION < cutVer))
            {
                cutVer = CSResBeautyGiftRankVisibleInfo.CURRVERSION;
            }
            if (CSResBeautyGiftRankVisibleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                // The count byte is written before it is checked, so a count over 10 is rejected
                // only after that byte has gone to destBuf.
                ret = destBuf.writeUInt8(bRankCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // A count above 10 fails with TDR_ERR_REFER_SURPASS_COUNT, checked ahead of the
                // array-length test that follows.
                if (10 < bRankCnt) {
                    ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    break;
                }
                // If astRankVisibleInfo has been replaced by an array shorter than bRankCnt, pack
                // fails with TDR_ERR_VAR_ARRAY_CONFLICT rather than growing it.
                if (astRankVisibleInfo.Length < bRankCnt) {
                    ret = TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                    break;
                }
                // Only the first bRankCnt records are written and later slots are ignored, so a
                // count of 0 emits just the count byte.
                for (int i = 0; i < (int)bRankCnt; i++) {
                    ret = astRankVisibleInfo[i].pack(ref destBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        // This break leaves only the for loop; the check after the loop carries
                        // the error out of the do block.
                        break;
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Decodes a whole response from a byte array; usedSize shows how many bytes were consumed,
        /// including on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads the count, then that many records back to back from srcBuf.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CSResBeautyGiftRankVisibleInfo.CURRVERSION < cutVer))
            {
                cutVer = CSResBeautyGiftRankVisibleInfo.CURRVERSION;
            }
            if (CSResBeautyGiftRankVisibleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = srcBuf.readUInt8(ref bRankCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // The count from the wire is checked before any record is read, so a value of 11
                // or more stops here without touching the array.
                if (10 < bRankCnt) {
                    ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    break;
                }
                // Unlike pack, unpack replaces an array shorter than the count with a new one
                // holding exactly bRankCnt fresh records. A longer array is reused, and its
                // records past the count keep their earlier contents.
                if (astRankVisibleInfo.Length < bRankCnt) {
                    astRankVisibleInfo = new RankVisibleInfo[(int)bRankCnt];
                    for (int i = 0; i < bRankCnt; ++i) {
                        astRankVisibleInfo [i] = new RankVisibleInfo ();
                    }
                }

                // Each record reads from the same srcBuf, five bytes apiece, so three records
                // consume bytes 1 through 15 after the count.
                for (int i = 0; i < (int)bRankCnt; i++) {
                    ret = astRankVisibleInfo[i].unpack(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Byte-array wrapper for load; the bytes it needs do not depend on the count read.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            // load reads the count byte but then fills all ten slots whatever its value, so a full
            // load needs 1 + 10 × 5 = 51 bytes even when bRankCnt is smaller.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CSResBeautyGiftRankVisibleInfo.CURRVERSION < cutVer))
            {
                cutVer = CSResBeautyGiftRankVisibleInfo.CURRVERSION;
            }
            if (CSResBeautyGiftRankVisibleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = srcBuf.readUInt8(ref bRankCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // An array shorter than ten is replaced by ten fresh records, so every slot the
                // loop below touches exists.
                if (astRankVisibleInfo.Length < 10) {
                    astRankVisibleInfo = new RankVisibleInfo[10];
                    for (int i=0; i<10; ++i) {
                        astRankVisibleInfo [i] = new RankVisibleInfo ();
                    }
                }

                // Loops over the fixed capacity of 10 rather than bRankCnt, stopping at the first
                // element whose load fails.
                for (int i = 0; i < 10; i++) {
                    ret = astRankVisibleInfo[i].load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Returns the text of the count and the counted records through a new TdrVisualBuf.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints the count, then a header and the nested fields for each counted record.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            do
            {
                // bRankCnt prints as two hex digits, e.g. 3 as 0x03.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankCnt]", "0x{0:x2}", bRankCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // A count above ten is refused here as in pack, after the count line has already
                // been printed.
                if (10 < bRankCnt) {
                    ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    break;
                }
                for (int i = 0; i < bRankCnt; i++) {
                    // Null slots are skipped, so a null among the first bRankCnt entries prints
                    // nothing for that index rather than failing.
                    if (null == astRankVisibleInfo[i]) {
                        continue;
                    }
                    // Emits a header line for element i of [astRankVisibleInfo] before that
                    // record's own fields.
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankVisibleInfo]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                    // A negative indent is passed on unchanged, while a non-negative one grows by
                    // one so each record nests under its header; e.g. indent 2 gives records
                    // indent 3.
                    if (0 > indent) {
                        ret = astRankVisibleInfo[i].visualize(ref destBuf, indent, separator);
                    } else {
                        ret = astRankVisibleInfo[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Number of meaningful entries in astRankVisibleInfo; pack rejects values above 10 and
        /// unpack rejects such values read from the wire.
        /// </summary>
        public Byte bRankCnt;
        /// <summary>
        /// Record storage whose length may exceed bRankCnt; pack, unpack and visualize use the
        /// count, while load uses all ten slots.
        /// </summary>
        public RankVisibleInfo[] astRankVisibleInfo;
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }
        /// <summary>
        /// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Same layout as the first single-field type: one 32-bit iReserve, four bytes packed, with the
    /// same version handling.
    /// </summary>
    public class CSReqGetWorldIDName : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqGetWorldIDName() {
        }

        public static readonly UInt32 BASEVERSION = 1U;
        public static readonly UInt32 CURRVERSION = 1U;
        public TdrError.ErrorType construct() {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Byte-array wrapper; usedSize becomes 4 after a successful pack into a fresh buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CSReqGetWorldIDName.CURRVERSION < cutVer))
            {
                cutVer = CSReqGetWorldIDName.CURRVERSION;
            }
            if (CSReqGetWorldIDName.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = destBuf.writeUInt32(iReserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Decodes the four-byte message, setting usedSize even on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads the four-byte iReserve back; load below does the same after calling disableEndian.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CSReqGetWorldIDName.CURRVERSION < cutVer))
            {
                cutVer = CSReqGetWorldIDName.CURRVERSION;
            }
            if (CSReqGetWorldIDName.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = srcBuf.readUInt32(ref iReserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            // load calls disableEndian first; the bytes read match unpack's for this single field.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CSReqGetWorldIDName.CURRVERSION < cutVer))
            {
                cutVer = CSReqGetWorldIDName.CURRVERSION;
            }
            if (CSReqGetWorldIDName.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = srcBuf.readUInt32(ref iReserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Wraps the overload and returns its text through buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            do
            {
                // iReserve prints in decimal, as in the other single-field type.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        public UInt32 iReserve;
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }
        /// <summary>
        /// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Record of dwWorldID, a zero-terminated name in a 40-byte array and bPlat. Packed, it is 4
    /// bytes of ID, a 4-byte byte count, the name bytes plus terminator, then the 1-byte bPlat;
    /// e.g. the name "abc" packs to 4 + 4 + 4 + 1 = 13 bytes.
    /// </summary>
    public class WorldIDNameInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public WorldIDNameInfo() {
            // The name buffer starts as 40 zero bytes, an empty string, so packing a fresh
            // instance writes a count of 1 and a single zero byte.
            szWorldName = new Byte[LENGTH_szWorldName];
        }

        public static readonly UInt32 BASEVERSION = 1U;
        public static readonly UInt32 CURRVERSION = 1U;
        /// <summary>
        /// Capacity of szWorldName including the terminator; pack accepts names shorter than this,
        /// and unpack accepts byte counts up to it.
        /// </summary>
        public static readonly UInt32 LENGTH_szWorldName = 40U;
        public TdrError.ErrorType construct() {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Byte-array wrapper; usedSize varies with the name length because the string is
        /// length-prefixed.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (WorldIDNameInfo.CURRVERSION < cutVer))
            {
                cutVer = WorldIDNameInfo.CURRVERSION;
            }
            if (WorldIDNameInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = destBuf.writeUInt32(dwWorldID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // Remembers where the length prefix goes, so it can be filled in once the string
                // is written and its size is known.
                int destBuf_szWorldName_Usedsize = destBuf.getUsedSize();
                // Reserves four bytes as a placeholder for the length prefix; the string bytes
                // follow them.
                ret = destBuf.reserve(sizeof(UInt32));
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                int szWorldName_begin = destBuf.getUsedSize();
                // cstrlen counts the bytes before the first zero, so the terminator and any bytes
                // after it in the array are not sent.
                int szWorldName_strLen = TdrTypeUtil.cstrlen(szWorldName);
                // A length of 40 or more is refused because the terminator must also fit in the
                // 40-byte field, making 39 characters the longest accepted name.
                if (szWorldName_strLen >= WorldIDNameInfo.LENGTH_szWorldName) {
                    ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    break;
                }
                ret = destBuf.writeCString(szWorldName, szWorldName_strLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // The terminator is written separately because writeCString is given only the
                // cstrlen bytes.
                ret = destBuf.writeUInt8(0x0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                int szWorldName_end = destBuf.getUsedSize();
                // The prefix counts the string bytes plus the terminator; e.g. "abc" gives end −
                // begin = 4.
                int szWorldName_offset = szWorldName_end - szWorldName_begin;
                // Back-fills the reserved four bytes at the remembered offset with that count.
                ret = destBuf.writeUInt32((UInt32)szWorldName_offset, destBuf_szWorldName_Usedsize);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                ret = destBuf.writeUInt8(bPlat);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Decodes the record from a byte array; usedSize reflects the bytes consumed up to any
        /// error.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (WorldIDNameInfo.CURRVERSION < cutVer))
            {
                cutVer = WorldIDNameInfo.CURRVERSION;
            }
            if (WorldIDNameInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = srcBuf.readUInt32(ref dwWorldID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // Byte count of the name including its terminator, as written by pack.
                UInt32 szWorldName_byteOrderCnt = 0;
                ret = srcBuf.readUInt32(ref szWorldName_byteOrderCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // A count larger than what remains in srcBuf is rejected before any string bytes
                // are read.
                if (szWorldName_byteOrderCnt > (UInt32)srcBuf.getLeftSize()) {
                    ret = TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                    break;
                }
                // The array grows only when it is shorter than the count and the count is at most
                // 40. A count above 40 fails with TDR_ERR_STR_LEN_TOO_BIG, and a longer array is
                // reused as is.
                if ((UInt32)(szWorldName.GetLength(0)) < szWorldName_byteOrderCnt) {
                    if (szWorldName_byteOrderCnt <= WorldIDNameInfo.LENGTH_szWorldName) {
                        szWorldName = new byte[(long)szWorldName_byteOrderCnt];
                    } else {
                        ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                        break;
                    }
                }
                // A count of zero is refused because even an empty name carries its terminator
                // byte.
                if (1 > szWorldName_byteOrderCnt) {
                    ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                    break;
                }
                ret = srcBuf.readCString(ref szWorldName, (int)szWorldName_byteOrderCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // The last counted byte must be the terminator; e.g. count 3 with bytes "ab" plus
                // a zero passes, while "abc" does not.
                if (0 != szWorldName[szWorldName_byteOrderCnt - 1]) {
                    ret = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    break;
                }
                // cstrlen + 1 must equal the count, which rules out an earlier zero inside the
                // name; e.g. bytes a, 0, b, 0 with count 4 give 2 and fail with
                // TDR_ERR_STR_LEN_CONFLICT.
                int szWorldName_byteOrderRealCnt = TdrTypeUtil.cstrlen(szWorldName) + 1;
                if (szWorldName_byteOrderCnt != szWorldName_byteOrderRealCnt) {
                    ret = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    break;
                }
                // bPlat is read only after the string checks pass, directly after the count-sized
                // name.
                ret = srcBuf.readUInt8(ref bPlat);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Byte-array wrapper for the fixed-layout load.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            // load uses no length prefix: after disableEndian it reads dwWorldID, a fixed 40-byte
            // name field and bPlat, 45 bytes in all, without checking the terminator.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (WorldIDNameInfo.CURRVERSION < cutVer))
            {
                cutVer = WorldIDNameInfo.CURRVERSION;
            }
            if (WorldIDNameInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                ret = srcBuf.readUInt32(ref dwWorldID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                int szWorldName_byteOrderCnt = 40;
                // An array shorter than 40 is replaced so the fixed-size read has room; the read
                // always takes exactly 40 bytes.
                if (szWorldName.GetLength(0) < szWorldName_byteOrderCnt) {
                    szWorldName = new byte[(long)LENGTH_szWorldName];
                }
                ret = srcBuf.readCString(ref szWorldName, szWorldName_byteOrderCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                ret = srcBuf.readUInt8(ref bPlat);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        /// <summary>
        /// Returns the record's text through a new TdrVisualBuf, even when printing stopped early.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            do
            {
                // dwWorldID prints in decimal.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWorldID]", "{0:d}", dwWorldID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // szWorldName goes through printString rather than printVariable because it is a
                // byte array, not a number.
                ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWorldName]", szWorldName);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // bPlat prints as two hex digits, e.g. 2 as 0x02.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPlat]", "0x{0:x2}", bPlat);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);

            return ret;
        }

        public UInt32 dwWorldID;
        /// <summary>
        /// Name bytes ending in a zero; pack sends only up to the first zero, and unpack may grow
        /// this array to the received count.
        /// </summary>
        public Byte[] szWorldName;
        public Byte bPlat;
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }
        /// <summary>
        /// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO; the name's length prefix is not exposed through
        /// this call.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

/*
 * Turns four friend-related message records into bytes and back through the Tdr buffer types: a
 * count-prefixed list of level entries, one role ID with affinity points, a count-prefixed list of
 * those affinity entries, and a one-byte request flag. Every class has the same shape. The byte[]
 * overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to a buffer
 * overload that clamps cutVer and handles fields in declaration order. The list classes call the
 * element's matching method once per slot, passing the same cutVer down. load differs from unpack
 * by calling disableEndian first and, for lists, by reading every fixed slot.
 */
using System;

namespace net
{
    /// <summary>
    /// Holds a list of OneFriendLevelInfo entries, at most 32 of them, preceded by an Int16 count.
    /// On the wire it is the count and then the packed entries, so a reader must take the count
    /// first to know how many entries follow.
    /// </summary>
    [Serializable]
    public class CSNotifyBlackerLevelInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer that the buffer overloads accept. A cutVer
        /// outside the range is clamped to CURRVERSION, not rejected.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Number of leading astBlackerLevelInfo slots that pack, unpack and visualize handle.
        /// Valid values are 0 to 32. The Int16 type fixes how many bytes the count takes on the
        /// wire.
        /// </summary>
        public Int16 iCnt;
        /// <summary>
        /// Fixed-capacity backing array. Only the first iCnt slots count as data, and the remaining
        /// slots keep whatever they last held.
        /// </summary>
        public OneFriendLevelInfo[] astBlackerLevelInfo;

        /// <summary>
        /// Pre-fills all 32 slots with fresh objects, so pack, unpack and load can index any slot
        /// up to the limit without a null check.
        /// </summary>
        public CSNotifyBlackerLevelInfo()
        {
            astBlackerLevelInfo = new OneFriendLevelInfo[32];
            for (int i = 0; i < 32; i++)
            {
                astBlackerLevelInfo[i] = new OneFriendLevelInfo();
            }

        }

        /// <summary>
        /// Returns success without touching any field. Defaults come from the constructor instead.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Entry point for a raw byte array. It rejects a null or empty buffer, or a size larger
        /// than the array, before any byte is written. buffer and usedSize are reassigned only when
        /// packing succeeds, so on failure the caller's usedSize is left unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes the count and then each entry in order. The checks run after the count is
        /// written, so a rejected count has already been placed in destBuf when the error returns.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: cutVer 0 means "use the newest", and any cutVer above CURRVERSION, such as
            // 7, is also clamped. With CURRVERSION 1, both become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = destBuf.writeInt16(this.iCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            // Range rules for the count. A negative count, or one above the 32-slot limit, stops
            // packing. A count above the array's real length also stops it, since the loop would
            // otherwise index past the end.
            if (0 > this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (32 < this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if (this.astBlackerLevelInfo.Length < this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Example: iCnt 3 packs slots 0, 1 and 2 only. The first element error stops the loop
            // and is returned as is.
            for (int i1 = 0; i1 < this.iCnt; i1++)
            {

                ret = this.astBlackerLevelInfo[i1].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }



            return ret;
        }

        /// <summary>
        /// usedSize is set from the read buffer even when unpacking fails, so it shows how far
        /// reading got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads in the same order pack writes: the Int16 count first, then that many entries. A
        /// cutVer mismatch between the two sides is absorbed by the same clamping rule.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iCnt is overwritten before it is range-checked. After a range error the object keeps
            // the out-of-range count.
            ret = srcBuf.readInt16(ref this.iCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            if (0 > this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (32 < this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows the array only when it is shorter than the incoming count, for example a
            // replaced array of length 10 with iCnt 12 becomes a new array of 12. A longer array
            // is kept as is, with stale slots beyond iCnt.
            if (this.astBlackerLevelInfo.Length < this.iCnt)
            {
                this.astBlackerLevelInfo = new OneFriendLevelInfo[this.iCnt];
                for (int ai1 = 0; ai1 < this.iCnt; ai1++)
                {
                    this.astBlackerLevelInfo[ai1] = new OneFriendLevelInfo();
                }
            }
            // Each entry's unpack advances the shared srcBuf. Entries must therefore be read
            // strictly in order, and a failure midway leaves earlier slots updated and later ones
            // untouched.
            for (int i1 = 0; i1 < this.iCnt; i1++)
            {

                ret = this.astBlackerLevelInfo[i1].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }



            return ret;
        }

        /// <summary>
        /// Same buffer checks and usedSize reporting as the unpack wrapper, but forwards to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// disableEndian is called on srcBuf before any read. The nested load calls below reuse the
        /// same srcBuf.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is read but not range-checked here. The slot loop below does not depend on
            // it.
            ret = srcBuf.readInt16(ref this.iCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }




            // Makes sure all 32 slots exist, because load always reads the full fixed capacity.
            if (this.astBlackerLevelInfo.Length < 32)
            {
                this.astBlackerLevelInfo = new OneFriendLevelInfo[32];
                for (int i1 = 0; i1 < 32; i1++)
                {
                    this.astBlackerLevelInfo[i1] = new OneFriendLevelInfo();
                }
            }
            // Reads exactly 32 entries whatever iCnt holds. The source must therefore contain a
            // full block of 32 entries after the count, not just iCnt of them.
            for (int i1 = 0; i1 < 32; i1++)
            {

                ret = this.astBlackerLevelInfo[i1].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }



            return ret;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf and returns its text through buffer. The text is assigned
        /// even if an error stopped printing partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints the count, then each live slot with its index and its own fields. It uses the
        /// same 0 to 32 count rule as pack, so an out-of-range count yields only the count line
        /// plus an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:"+"d"+"}", this.iCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (32 < this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i1 = 0; i1 < this.iCnt; i1++)
            {

                // Null slots are skipped without output, so the printed indices can have gaps.
                if (null == this.astBlackerLevelInfo[i1])
                {
                    continue;
                }
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBlackerLevelInfo]", i1, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                // A negative indent is passed down unchanged, while a non-negative one grows by
                // one level for nested entries. For example, indent 0 prints entries at 1, and
                // indent -1 stays -1.
                if (0 > indent)
                {
                    ret = this.astBlackerLevelInfo[i1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astBlackerLevelInfo[i1].visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }


            return ret;
        }

        /// <summary>
        /// Checks the length and size, then wraps the bytes only to forward to the reader overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo, so
        /// callers cannot get a size prefix from this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    };



    /// <summary>
    /// One friend's affinity record, used as the element type of CSFriendNotifyUpdateAffinityPoint.
    /// It has no count or array, so every method simply handles its two fields in order.
    /// </summary>
    [Serializable]
    public class OneFriendAffinityInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Role ID written and read as an unsigned 64-bit value. It comes first in the byte layout.
        /// </summary>
        public UInt64 ullFriendRoleID;
        /// <summary>
        /// Signed 32-bit affinity value that follows the role ID on the wire.
        /// </summary>
        public Int32 iAffinityPoint;

        /// <summary>
        /// Nothing to allocate: both fields are value types that start at zero.
        /// </summary>
        public OneFriendAffinityInfo()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Field order here fixes the wire layout: role ID, then points. unpack and load read in
        /// the same order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Stops at the first write error, so a failed ID write never attempts the points
            // field.
            ret = destBuf.writeUInt64(this.ullFriendRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            // Only reached if the role ID was written, so a partial record holds at most the ID.
            ret = destBuf.writeInt32(this.iAffinityPoint);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Mirror of pack. The ID is read before the points, and each read advances srcBuf for the
        /// caller's next element.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // On a read failure the ID keeps whatever partial or old value the reader left, and
            // the points are not read.
            ret = srcBuf.readUInt64(ref this.ullFriendRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iAffinityPoint);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Same field order as unpack, with disableEndian called on srcBuf first. When called from
        /// the list's load, srcBuf has already had disableEndian applied.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt64(ref this.ullFriendRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iAffinityPoint);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Both fields use the decimal format string. The unsigned ID therefore prints as a
            // plain non-negative number.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFriendRoleID]", "{0:"+"d"+"}", this.ullFriendRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAffinityPoint]", "{0:"+"d"+"}", this.iAffinityPoint);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Returns the fixed error code like the other record types, leaving sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    };



    /// <summary>
    /// Carries up to 50 OneFriendAffinityInfo records behind an Int16 count. It is laid out the
    /// same way as the level-info list but with a capacity of 50.
    /// </summary>
    [Serializable]
    public class CSFriendNotifyUpdateAffinityPoint : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Valid range 0 to 50. pack, unpack and visualize enforce it, while load does not check
        /// it.
        /// </summary>
        public Int16 iCnt;
        /// <summary>
        /// Fifty-slot backing array. Only the first iCnt slots are packed or printed.
        /// </summary>
        public OneFriendAffinityInfo[] astFriendAffinity;

        /// <summary>
        /// Creates all 50 elements up front so later indexing up to the capacity never hits null.
        /// </summary>
        public CSFriendNotifyUpdateAffinityPoint()
        {
            astFriendAffinity = new OneFriendAffinityInfo[50];
            for (int i = 0; i < 50; i++)
            {
                astFriendAffinity[i] = new OneFriendAffinityInfo();
            }

        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes the count, checks it, then packs the first iCnt records. Each record adds its
        /// role ID and points in sequence after the count.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = destBuf.writeInt16(this.iCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            if (0 > this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // Example: iCnt 51 returns TDR_ERR_REFER_SURPASS_COUNT after the count bytes are
            // already written. iCnt 50 passes.
            if (50 < this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Guards against an array replaced by a shorter one. The 50-slot default always passes
            // this check.
            if (this.astFriendAffinity.Length < this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i1 = 0; i1 < this.iCnt; i1++)
            {

                ret = this.astFriendAffinity[i1].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }



            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads the count, validates it against the 0 to 50 range, then unpacks that many records
        /// into the array's leading slots.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt16(ref this.iCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            if (0 > this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (50 < this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Replaces the array only when it is too short for the incoming count. The new array
            // has exactly iCnt slots, not 50.
            if (this.astFriendAffinity.Length < this.iCnt)
            {
                this.astFriendAffinity = new OneFriendAffinityInfo[this.iCnt];
                for (int ai1 = 0; ai1 < this.iCnt; ai1++)
                {
                    this.astFriendAffinity[ai1] = new OneFriendAffinityInfo();
                }
            }
            for (int i1 = 0; i1 < this.iCnt; i1++)
            {

                ret = this.astFriendAffinity[i1].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }



            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Fixed-size form: after disableEndian and the count, it reads all 50 records, so the
        /// source must hold a full block of them.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt16(ref this.iCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }




            // Brings the array back up to 50 slots if a shorter one was assigned, before the full
            // 50-slot read below.
            if (this.astFriendAffinity.Length < 50)
            {
                this.astFriendAffinity = new OneFriendAffinityInfo[50];
                for (int i1 = 0; i1 < 50; i1++)
                {
                    this.astFriendAffinity[i1] = new OneFriendAffinityInfo();
                }
            }
            // Fails on the first bad record. Records read before it stay updated in their slots.
            for (int i1 = 0; i1 < 50; i1++)
            {

                ret = this.astFriendAffinity[i1].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }



            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Same layout as the other list: the count line, then an index header and nested fields
        /// for each non-null slot below iCnt.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:"+"d"+"}", this.iCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (50 < this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Reaching this loop means iCnt is between 0 and 50. A count of 0 prints only the
            // count line.
            for (int i1 = 0; i1 < this.iCnt; i1++)
            {

                if (null == this.astFriendAffinity[i1])
                {
                    continue;
                }
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFriendAffinity]", i1, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                if (0 > indent)
                {
                    ret = this.astFriendAffinity[i1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astFriendAffinity[i1].visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }


            return ret;
        }

        /// <summary>
        /// Validates the length against size and forwards, but the result is always the fixed error
        /// code from the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Returns the fixed error code and leaves sizeInfo as the caller passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    };



    /// <summary>
    /// Single-byte request record. Its whole wire form is one unsigned byte, so the used size after
    /// a successful pack or unpack comes only from that read or write.
    /// </summary>
    [Serializable]
    public class CSGetReCommendFriendReq : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Written and read with the unsigned 8-bit calls, and printed in decimal, 0 to 255.
        /// </summary>
        public byte bFlag;

        public CSGetReCommendFriendReq()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// After the cutVer clamp, the only work is writing bFlag. Any write error is passed
        /// straight back.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = destBuf.writeUInt8(this.bFlag);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads the single byte into bFlag. On a read error bFlag holds whatever the reader left.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt8(ref this.bFlag);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Same single-byte read as unpack, but with disableEndian called on srcBuf first.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt8(ref this.bFlag);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints only the labelled bFlag line. There is no count or nested record to recurse into.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFlag]", "{0:"+"d"+"}", this.bFlag);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || ((size) > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// As with the other records, returns the fixed error code and never sets sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    };


}

/*
 * Serializes one target entry: an action type, three byte flags and two fields added in version 5,
 * in one field order shared by pack, unpack and load. Each byte-array entry point validates the
 * array, wraps it in a buffer object and calls the buffer overload. That overload clamps cutVer
 * into 1..5, then writes or reads the fields in sequence, stopping at the first error. Fields
 * tagged with version 5 appear only when the clamped cutVer reaches 5; on read, a lower version
 * zeroes them instead. GameTargetData calls the buffer overloads once per node on a shared buffer,
 * so the byte count of each node shifts every following node.
 */
using System;

namespace net
{
    /// <summary>
    /// Plain value record; it has no constructor, so every field starts at zero.
    /// </summary>
    public class GameTargetInfoNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// After clamping, cutVer is always at least 1, so the base-version check never fails in
        /// this class.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 5;
        /// <summary>
        /// Minimum cutVer at which iFinishedIdentity appears in the stream; below it the field is
        /// neither written nor read.
        /// </summary>
        public static readonly uint VERSION_iFinishedIdentity = 5;
        /// <summary>
        /// Same gate for bFinishedFirstFlag; both gates are 5, so the two fields appear or
        /// disappear together.
        /// </summary>
        public static readonly uint VERSION_bFinishedFirstFlag = 5;
        public Int32 iActType;
        public byte bIsLevelReached;
        public byte bIsFinished;
        public byte bIsAwarded;
        public Int32 iFinishedIdentity;
        public byte bFinishedFirstFlag;


        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size beyond its length, before a write buffer is
            // created.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // The caller's buffer and usedSize change only when every field was written without
            // error.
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

            // Version clamp example: cutVer 0 or 7 becomes 5, so both version-5 fields are
            // written; cutVer 3 stays 3 and they are skipped.
            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            //write members

            iRet = destBuf.writeInt32((Int32)(iActType));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Each flag is cast to byte and written as a single unsigned byte.
            iRet = destBuf.writeUInt8((byte)(bIsLevelReached));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt8((byte)(bIsFinished));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt8((byte)(bIsAwarded));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // With cutVer 1–4 the record ends after bIsAwarded. If each value takes its type's
            // width, that is 7 bytes, against 12 bytes at version 5.
            if (VERSION_iFinishedIdentity <= cutVer)
            {

                iRet = destBuf.writeInt32((Int32)(iFinishedIdentity));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }

            if (VERSION_bFinishedFirstFlag <= cutVer)
            {

                iRet = destBuf.writeUInt8((byte)(bFinishedFirstFlag));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }


            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize reflects the read position even when unpack returns an error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The reader must use the same cutVer as the writer. For example, data packed at 5 but
            // read at 3 leaves the five version-5 bytes unread, which shifts every following node
            // in a GameTargetData list.
            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            //read members


            iRet = srcBuf.readInt32(ref iActType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt8(ref bIsLevelReached);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt8(ref bIsFinished);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt8(ref bIsAwarded);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // For data older than version 5, the field is set to 0 rather than left holding a
            // value from an earlier read into this object.
            if (VERSION_iFinishedIdentity <= cutVer)
            {

                iRet = srcBuf.readInt32(ref iFinishedIdentity);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            else
            {
                iFinishedIdentity = 0;

            }

            // Same reset for the flag, so a reused node never keeps stale version-5 data.
            if (VERSION_bFinishedFirstFlag <= cutVer)
            {

                iRet = srcBuf.readUInt8(ref bFinishedFirstFlag);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            else
            {
                bFinishedFirstFlag = (byte)(0);

            }


            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref destBuf, cutVer);

            usedSize = destBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load first calls disableEndian on the read buffer; field order and
            // version gates are otherwise the same.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            //load members


            iRet = srcBuf.readInt32(ref iActType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt8(ref bIsLevelReached);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt8(ref bIsFinished);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt8(ref bIsAwarded);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same rule as unpack: below version 5 the field is zeroed instead of read.
            if (VERSION_iFinishedIdentity <= cutVer)
            {

                iRet = srcBuf.readInt32(ref iFinishedIdentity);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            else
            {
                iFinishedIdentity = 0;

            }

            if (VERSION_bFinishedFirstFlag <= cutVer)
            {

                iRet = srcBuf.readUInt8(ref bFinishedFirstFlag);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            else
            {
                bFinishedFirstFlag = (byte)(0);

            }


            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints every field, including the version-5 ones, whatever version the data came
            // from; after reading older data those show 0.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActType]", "{0:d}", iActType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsLevelReached]", "{0:d}", bIsLevelReached);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsFinished]", "{0:d}", bIsFinished);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsAwarded]", "{0:d}", bIsAwarded);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishedIdentity]", "{0:d}", iFinishedIdentity);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFinishedFirstFlag]", "{0:d}", bFinishedFirstFlag);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates length and size only, then delegates to the overload below.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed in.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

/*
 * Serializes three per-season counters in a versioned binary layout, where each field carries the
 * version that introduced it and is written or read only when the requested cut version reaches
 * it. The byte[] overloads of pack, unpack and load check the array, wrap it in a TDR read or
 * write buffer and delegate to the buffer overloads. Those overloads clamp cutVer and then walk
 * the fields in declaration order. unpack and load mirror pack field for field, so all three must
 * change together; visualize renders the current values as text, and getSizeInfo is not supported.
 */
namespace net
{
    public class DBFamilyCupBattleStat : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Newest layout this type knows; a cutVer of 0, or any value above this, is treated as
        /// this value.
        /// </summary>
        public static readonly uint CURRVERSION = 4;
        /// <summary>
        /// All three fields were introduced at version 4, so for cutVer 1 to 3 pack writes nothing,
        /// and unpack and load read nothing and reset all three fields to 0.
        /// </summary>
        public static readonly uint VERSION_ullSeasonGID = 4;
        public ulong ullSeasonGID;  //所属赛季id
        public static readonly uint VERSION_iGroupCount = 4;
        public int iGroupCount;     //小组赛资格赛积分。
        public static readonly uint VERSION_iKnockoutCount = 4;
        public int iKnockoutCount;  //淘汰赛资格赛积分
        public DBFamilyCupBattleStat()
        {
        }

        /// <summary>
        /// Reports success without touching any field; the fields keep whatever values they already
        /// hold.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or for a size larger
        /// than the array. buffer and usedSize are updated only when packing succeeds, so on error
        /// usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBf.getBeginPtr();
                usedSize = destBf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalises the requested version: 0 means current, and anything newer than this type
            // knows is capped. For example, cutVer 9 becomes 4, while cutVer 2 stays 2.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // With cutVer 4 the output is the 64-bit season id followed by the two 32-bit counts.
            // Each write returns early on error, by which time the earlier fields have already
            // been written.
            if (VERSION_ullSeasonGID <= cutVer)
            {
                iRet = destBuf.writeUInt64(ullSeasonGID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_iGroupCount <= cutVer)
            {
                iRet = destBuf.writeInt32(iGroupCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_iKnockoutCount <= cutVer)
            {
                iRet = destBuf.writeInt32(iKnockoutCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }


        /// <summary>
        /// Unlike pack, this sets usedSize from the read buffer even when decoding fails, so it
        /// reports how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBf, cutVer);
            usedSize = srcBf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same clamp as pack, so a stream packed with cutVer N must be unpacked with the same
            // N for the fields to line up.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (VERSION_ullSeasonGID <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullSeasonGID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                // A field absent at this version is reset to 0 rather than left holding an earlier
                // value. For example, cutVer 3 yields all three fields as 0 with no bytes read.
                this.ullSeasonGID = 0;
            }

            if (VERSION_iGroupCount <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iGroupCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                this.iGroupCount = 0;
            }

            if (VERSION_iKnockoutCount <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iKnockoutCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                this.iKnockoutCount = 0;
            }

            return iRet;
        }

        /// <summary>
        /// Same validation and usedSize behaviour as the unpack wrapper, but it delegates to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBf, cutVer);
            usedSize = srcBf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the caller's read buffer before anything is read. This call is the only
            // difference between load and unpack, whose field logic is otherwise identical.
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

            // Same version gating as unpack: with cutVer 4 the season id and both counts are read
            // in that order, and a failed read returns before the later fields are touched.
            if (VERSION_ullSeasonGID <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullSeasonGID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                this.ullSeasonGID = 0;
            }

            if (VERSION_iGroupCount <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iGroupCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                this.iGroupCount = 0;
            }

            if (VERSION_iKnockoutCount <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iKnockoutCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                this.iKnockoutCount = 0;
            }

            return iRet;
        }


        /// <summary>
        /// buffer receives the rendered text even when rendering stops on an error, so it may hold
        /// only the fields printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBf, indent, separator);
            buffer = destBf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Fields are printed with the "{0:d}" format in declaration order, whatever version
            // they were loaded with. The first print that fails ends the method.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSeasonGID]", "{0:d}", ullSeasonGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupCount]", "{0:d}", iGroupCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKnockoutCount]", "{0:d}", iKnockoutCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks size against the array and wraps it, but the result always comes from the buffer
        /// overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}

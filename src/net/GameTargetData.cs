/*
 * Holds a counted list of up to 20 GameTargetInfoNode records. It converts the list to and from a
 * byte buffer in two forms: a counted stream (pack/unpack) or a fixed 20-slot layout (load). It
 * can also render the list as indented text (visualize). Each byte-array entry point validates the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf and calls the buffer-based overload. That
 * overload writes or reads iInfoNum, then passes the same buffer and the clamped version to each
 * node in index order, so the order of these calls fixes the wire layout.
 */
using System;

namespace net
{
    /// <summary>
    /// Serializable container whose count iInfoNum and array astInfo must agree: every path that
    /// touches nodes first requires 0 &lt;= iInfoNum &lt;= 20 before indexing astInfo.
    /// </summary>
    public class GameTargetData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Lowest version accepted after clamping; because cutVer is clamped to at least 1 before
        /// the check, the too-small error cannot be returned by this class.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Version used when the caller passes 0 or a value above it; for example cutVer 0 and
        /// cutVer 9 both become 5 and are passed on to each node.
        /// </summary>
        public static readonly uint CURRVERSION = 5;
        /// <summary>
        /// Number of leading astInfo entries that pack, unpack and visualize process; must stay in
        /// the range 0 to 20.
        /// </summary>
        public Int32 iInfoNum;
        /// <summary>
        /// Preallocated to 20 nodes by the constructor; unpack replaces it with an array of exactly
        /// iInfoNum nodes only when the current one is too short.
        /// </summary>
        public GameTargetInfoNode[] astInfo;


        public GameTargetData()
        {
            // Every slot gets a node up front, so pack, unpack and load can call into astInfo[i]
            // without creating objects first.
            astInfo = new GameTargetInfoNode[20];
            for (int i = 0; i < 20; ++i)
            {
                astInfo[i] = new GameTargetInfoNode();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer
            // object is built.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // buffer and usedSize are updated only on success; on any error the caller's values
            // stay as they were.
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

            // Version clamp: 0 means current, and anything newer than CURRVERSION is lowered to
            // it.
            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            //write members

            iRet = destBuf.writeInt32((Int32)(iInfoNum));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count has already been written when these range checks run. The outer pack
            // updates buffer and usedSize only on success, so a rejected count never reaches the
            // caller's usedSize.
            if (0 > iInfoNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20 < iInfoNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Covers an astInfo array that was replaced by a shorter one. For example, iInfoNum 5
            // with a 3-element array returns TDR_ERR_VAR_ARRAY_CONFLICT instead of throwing an
            // index exception.
            if (astInfo.Length < iInfoNum)
            {

                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iInfoNum nodes are written, each with the same clamped cutVer; the
            // first error from a node stops the loop and is returned.
            for (Int32 i = 0; i < iInfoNum; ++i)
            {

                iRet = astInfo[i].pack(ref destBuf, cutVer);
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

            // usedSize is set whether or not unpack succeeded, so on failure it holds whatever the
            // read buffer reports as used when reading stopped.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            //read members

            iRet = srcBuf.readInt32(ref iInfoNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative or over-20 count read from the stream is rejected before any node is
            // touched, and iInfoNum keeps the rejected value.
            if (0 > iInfoNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20 < iInfoNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is reallocated only when it is shorter than the count. Otherwise existing
            // nodes are reused, and slots past iInfoNum keep their earlier contents.
            if (astInfo.Length < iInfoNum)
            {
                astInfo = new GameTargetInfoNode[iInfoNum];
                for (int i = 0; i < iInfoNum; ++i)
                {
                    astInfo[i] = new GameTargetInfoNode();
                }
            }
            for (Int32 i = 0; i < iInfoNum; ++i)
            {

                iRet = astInfo[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;

                }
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
            // Unlike unpack, load first calls disableEndian on the read buffer, then reads the
            // count and a fixed set of nodes.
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

            iRet = srcBuf.readInt32(ref iInfoNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // load does not use iInfoNum to size its loop. It makes sure at least 20 nodes exist
            // and reads all 20, so its layout is the count plus 20 node records whatever the count
            // holds.
            if (astInfo.Length < 20)
            {
                astInfo = new GameTargetInfoNode[20];
                for (int i = 0; i < 20; ++i)
                {
                    astInfo[i] = new GameTargetInfoNode();
                }
            }
            for (int i = 0; i < 20; ++i)
            {

                iRet = astInfo[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;

                }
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

            // The count is printed first; a count outside 0..20 stops output after that line and
            // returns an error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInfoNum]", "{0:d}", iInfoNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > iInfoNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20 < iInfoNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (Int32 i = 0; i < iInfoNum; ++i)
            {
                // Null slots are skipped without printing anything for them.
                if (null == astInfo[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInfo]", i, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }


                // A negative indent is passed to nodes unchanged; otherwise nodes print one level
                // deeper, so indent 2 puts node fields at indent 3.
                if (0 > indent)
                {
                    iRet = astInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astInfo[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }


            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks the array length and the size, then defers to the buffer overload below.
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
            // No size information is defined for this type, so every call returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

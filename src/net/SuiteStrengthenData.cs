/*
 * Serializes one entry made of two Int32 values and a byte, iStrengthenID, iStartTime and bType,
 * always in that order. Byte-array overloads validate the array, wrap it in a buffer object and
 * delegate. The buffer overloads clamp cutVer to 8 and reject 1 through 7, then process the three
 * fields in sequence and stop at the first error. PlayerSuiteStrengthenData calls these overloads
 * once per entry on its shared buffer, so this record's length decides where the next entry
 * begins.
 */
using System;

namespace net
{
    /// <summary>
    /// No constructor; all three fields start at zero.
    /// </summary>
    public class SuiteStrengthenData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Only version 8 gets through the clamp and base check below.
        /// </summary>
        public static readonly uint BASEVERSION = 8;
        public static readonly uint CURRVERSION = 8;
        public Int32 iStrengthenID;
        public Int32 iStartTime;
        public byte bType;


        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer is
            // created.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // The caller's buffer and usedSize change only on success.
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

            // cutVer 0 or anything above 8 becomes 8, and any value from 1 to 7 then fails the
            // base check. No field here is version-gated, so an accepted cutVer never changes the
            // layout.
            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            //write members

            iRet = destBuf.writeInt32((Int32)(iStrengthenID));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32((Int32)(iStartTime));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // bType is written last as one unsigned byte; if each value takes its type's width,
            // the record is 9 bytes.
            iRet = destBuf.writeUInt8((byte)(bType));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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

            // usedSize is set whether or not unpack succeeded.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same clamp as pack; with only one accepted version, reader and writer always agree
            // on the layout.
            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            //read members


            iRet = srcBuf.readInt32(ref iStrengthenID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt8(ref bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
            // Unlike unpack, load calls disableEndian on the read buffer before reading; field
            // order is the same.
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


            iRet = srcBuf.readInt32(ref iStrengthenID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt8(ref bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
            // Prints the three fields in wire order at the given indent; with no nested members,
            // the indent is passed through unchanged.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStrengthenID]", "{0:d}", iStrengthenID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "{0:d}", bType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates length and size, then delegates.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}


/*
 * Holds a byte count of actors and their int values, and converts them to and from a binary buffer
 * or a text dump. The byte-array overloads of pack, unpack and load check the buffer and wrap it
 * in a TdrWriteBuf or TdrReadBuf. They then call the buffer overloads, which handle the count byte
 * first and then the values. pack and unpack move only the first bActorNum values, while load
 * reads a fixed block of 255 values after the count. unpack and load overwrite bActorNum and the
 * contents of aiActor in place.
 */
namespace net
{
    public class CSNotifyActorLeaveMap : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyActorLeaveMap ()
        {
            // Preallocates 255 slots, the largest count a byte can hold and the number of values
            // load reads. While this array is kept, pack's length check passes for any bActorNum.
            aiActor = new int [255] ;
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Number of leading aiActor entries that pack, unpack and visualize use; as a byte it
        /// ranges from 0 to 255.
        /// </summary>
        public byte bActorNum;
        /// <summary>
        /// Only the first bActorNum entries matter to pack and unpack; later entries keep whatever
        /// they held before.
        /// </summary>
        public int[] aiActor;

        /// <summary>
        /// Does no setup and leaves the fields untouched; it only reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        /// <summary>
        /// Packs into a caller's byte array; buffer and usedSize are updated only when the whole
        /// message was written, so on error usedSize keeps its prior value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, and a size larger than the array, such as size 20
            // with a 16-byte array.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Hands the writer's array back through the caller's reference and the number of
                // bytes written through usedSize.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes the requested version: 0 or anything above CURRVERSION becomes
            // CURRVERSION, so with both constants at 1 a cutVer of 0 or 7 is packed as version 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before the length check, so a failing check still leaves this
            // byte in destBuf.
            iRet = destBuf.writeUInt8(bActorNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Fails if aiActor was replaced by an array shorter than the count, such as a
            // 2-element array with bActorNum 3.
            if (aiActor.Length < bActorNum )
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Writes values in index order after the count, so bActorNum 3 writes aiActor[0], [1]
            // and [2]; the first write error stops packing and is returned.
            for (int i1 = 0 ; i1 < bActorNum ; ++i1 )
            {
                iRet = destBuf.writeInt32(aiActor[i1]);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, reporting how far the reader got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is read first because it decides how many values follow.
            iRet = srcBuf.readUInt8(ref bActorNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Grows the array only when it cannot hold the count; a larger array is reused and
            // never shrunk, so stale values beyond bActorNum remain.
            if (aiActor.Length < bActorNum)
            {
                aiActor = new int[bActorNum];
            }
            for (int i1 = 0 ; i1 < bActorNum ; ++i1 )
            {
                iRet = srcBuf.readInt32(ref aiActor[i1]);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads a fixed-size layout: the count byte followed by all 255 values, however many
        /// bActorNum says are in use.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches the reader's endian handling off before any field is read; this and the
            // fixed count set load apart from unpack.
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

            iRet = srcBuf.readUInt8(ref bActorNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Ensures room for 255 values, since the loop reads that many whatever bActorNum
            // holds.
            if(aiActor.Length < 255)
            {
                aiActor = new int[255];
            }
            for (int i1 = 0 ; i1 < 255; ++i1 )
            {
                iRet = srcBuf.readInt32(ref aiActor[i1]);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        /// <summary>
        /// Renders into a fresh TdrVisualBuf and returns its text through buffer, even when
        /// rendering stopped on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActorNum]", "{0:d}", bActorNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Emits the array heading for bActorNum elements; the loop then appends each value as
            // a decimal plus a space, and the separator ends the entry, so values 4 and 9 add "4 9
            // " before it.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiActor]", bActorNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            for (int i1 = 0; i1 < bActorNum; i1++)
            {
                iRet = destBuf.sprintf("{0:d} ", aiActor[i1]);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }



        /// <summary>
        /// Checks only that the array is non-empty and large enough for size, then returns whatever
        /// the reader overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every reader and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			// do nothing for metalib that has no macro TDR_METALIB_ENTRY_SIZEINFO_ELEMENTS
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

/*
 * Sends a count and up to four signed 32-bit NPC ids between this object and a byte stream. pack
 * and unpack treat bNpcNum as the number of valid entries in aiNpcID: they check it is between 0
 * and 4 and then handle only that many ids. load reads the count and then always reads four ids,
 * so for counts below 4 its layout differs from what pack writes. The byte-array overloads check
 * the array and size, wrap it in a TDR reader or writer, and delegate. visualize prints the count
 * and then the used ids on one line.
 */
namespace net
{
    /// <summary>
    /// The three reading and writing paths share the rule that bNpcNum precedes the ids, but only
    /// pack and unpack make the number of ids depend on it.
    /// </summary>
    public class CSReqUseBiaoshiSkill : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Signed byte count of valid aiNpcID entries. A negative value gives
        /// TDR_ERR_MINUS_REFER_VALUE, and a value above 4 gives TDR_ERR_REFER_SURPASS_COUNT in
        /// pack, unpack and visualize.
        /// </summary>
        public sbyte bNpcNum;
        /// <summary>
        /// Starts with four slots. unpack replaces it with an array of exactly bNpcNum entries only
        /// when it is shorter than the count, and load replaces it with four slots when it is
        /// shorter than four.
        /// </summary>
        public int[] aiNpcID = new int[4];
        /// <summary>
        /// After clamping, a cutVer under this stops every buffer overload with
        /// TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Any cutVer of 0, or above this value, is replaced by it before the version check.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success without clearing bNpcNum or the ids.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            TdrError.ErrorType tdr_error;
            // An empty array or a size beyond its length is rejected before a reader is made.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrReadBuf buff = new TdrReadBuf(ref buffer, size);
            // The result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO after the checks, because the
            // buffer overload returns that code directly.
            tdr_error = this.getSizeInfo(buff, ref sizeInfo);
            return tdr_error;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType tdr_error;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            if (size > buffer.GetLength(0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrReadBuf buff = new TdrReadBuf(ref buffer, size);
            tdr_error = this.load(ref buff, cutVer);
            // Reported even when load stopped on an error.
            usedSize = buff.getUsedSize();
            return tdr_error;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian before reading; unpack does not.
            srcBuf.disableEndian();
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                return tdr_error;
            }
            // load does not range-check this count and does not use it to size the loop below.
            tdr_error = srcBuf.readInt8(ref this.bNpcNum);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            // Ensures all four slots exist before the fixed loop indexes them.
            if (this.aiNpcID.Length < 4)
            {
                this.aiNpcID = new int[4];
            }
            int i = 0;
            // Always reads four ids whatever bNpcNum says, so load consumes 1 + 16 = 17 bytes. By
            // contrast, pack with bNpcNum = 2 writes only 1 + 8 = 9 bytes.
            while (i < 4)
            {
                tdr_error = srcBuf.readInt32(ref this.aiNpcID[i]);
                if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdr_error;
                }
                i++;
            }
            return tdr_error;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType tdr_error;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            if (size > buffer.GetLength(0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrWriteBuf buff = new TdrWriteBuf(ref buffer, size);
            tdr_error = this.pack(ref buff, cutVer);
            if (tdr_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Only on success are the caller's array reference and usedSize updated; with
                // three ids usedSize would be 13.
                buffer = buff.getBeginPtr();
                usedSize = buff.getUsedSize();
            }
            return tdr_error;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                return tdr_error;
            }
            // The count byte is written before its range is checked, so a bad count leaves one
            // byte in the writer when the error returns. The wrapper then leaves buffer and
            // usedSize untouched.
            tdr_error = destBuf.writeInt8(this.bNpcNum);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            if (0 > this.bNpcNum)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                return tdr_error;
            }
            if (4 < this.bNpcNum)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                return tdr_error;
            }
            // Stops the loop from indexing past a shorter array, for example one assigned with two
            // entries while bNpcNum is 3.
            if (this.aiNpcID.Length < this.bNpcNum)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                return tdr_error;
            }
            int i = 0;
            // Writes only the first bNpcNum ids, 4 bytes each; slots past the count are not sent.
            while (i < this.bNpcNum)
            {
                tdr_error = destBuf.writeInt32(this.aiNpcID[i]);
                if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdr_error;
                }
                i++;
            }
            return tdr_error;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType tdr_error;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            if (size > buffer.GetLength(0))
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return tdr_error;
            }
            TdrReadBuf buff = new TdrReadBuf(ref buffer, size);
            tdr_error = this.unpack(ref buff, cutVer);
            // Set whether or not unpack succeeded.
            usedSize = buff.getUsedSize();
            return tdr_error;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                return tdr_error;
            }
            // The count is read first and overwrites bNpcNum even if the range checks below then
            // fail, and the ids are left untouched in that case.
            tdr_error = srcBuf.readInt8(ref this.bNpcNum);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            if (0 > this.bNpcNum)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                return tdr_error;
            }
            if (4 < this.bNpcNum)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                return tdr_error;
            }
            // Reallocates only when the array is too small. Otherwise the array is reused, so
            // slots past bNpcNum keep their old values.
            if (this.aiNpcID.Length < this.bNpcNum)
            {
                this.aiNpcID = new int[this.bNpcNum];
            }
            int i = 0;
            // Reads exactly bNpcNum ids; a count of 0 reads none and leaves the array as it was.
            while (i < this.bNpcNum)
            {
                tdr_error = srcBuf.readInt32(ref this.aiNpcID[i]);
                if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdr_error;
                }
                i++;
            }
            return tdr_error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType tdr_error = this.visualize(ref visualBuf, indent, separator);
            // The text is assigned even if an error stopped visualize part way.
            buffer = visualBuf.getVisualBuf();
            return tdr_error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            // The count is printed in two-digit hex, for example 3 as 0x03.
            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNpcNum]", "0x{0:x2}", new object[] { this.bNpcNum });
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            // Re-checks the count range so the loop below stays within the four slots.
            if (0 > this.bNpcNum)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                return tdr_error;
            }
            if (4 < this.bNpcNum)
            {
                tdr_error = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                return tdr_error;
            }
            // printArray writes the array label for bNpcNum entries. The loop then appends each id
            // in decimal followed by a space, so ids 7 and 9 give 7, a space, 9, a space.
            tdr_error = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiNpcID]", this.bNpcNum);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            int i = 0;
            while (i < this.bNpcNum)
            {
                tdr_error = destBuf.sprintf("{0:d} ", new object[] { this.aiNpcID[i] });
                if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdr_error;
                }
                i++;
            }
            // Closes the array line with the separator character.
            tdr_error = destBuf.sprintf("{0}", new object[] { separator });
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            return tdr_error;
        }
    }
}

/*
 * Encodes and decodes a response made of a signed 32-bit result code, iResult, followed by a
 * nested CSBenefitEntryInfo, stAwardEntry, in the TDR format. The byte-array methods validate
 * their arguments, wrap the array in a TdrWriteBuf or TdrReadBuf, and call the buffer overloads.
 * Those overloads write or read iResult and then pass the same buffer and the clamped cutVer on to
 * stAwardEntry's matching method, so the entry is handled right after iResult. visualize prints
 * iResult, a header line for the entry, and then the entry itself one indent level deeper.
 */
using System;

namespace net
{
    public class CSResGetXsgiftAward : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Here cutVer can range from 1 to 10, and whatever value results from clamping is
        /// forwarded to stAwardEntry.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 10;
        /// <summary>
        /// Written and read first, before any part of stAwardEntry.
        /// </summary>
        public Int32 iResult;
        /// <summary>
        /// Created in the constructor, so pack, unpack, load and visualize call into it without
        /// allocating one.
        /// </summary>
        public CSBenefitEntryInfo stAwardEntry;

        public CSResGetXsgiftAward()
        {
            this.stAwardEntry = new CSBenefitEntryInfo();
        }

        /// <summary>
        /// Does no work and returns TDR_NO_ERROR; stAwardEntry is not reset here.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }

        /// <summary>
        /// Null, empty or oversized-size input is refused; buffer and usedSize change only when the
        /// whole message, nested entry included, packs without error.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return _error;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: cutVer 0 or 12 becomes 10, while cutVer 4 is kept, so stAwardEntry is
            // packed at version 4.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = destBuf.writeInt32(iResult);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // Uses the same writer and the already clamped cutVer; a failure inside the entry
            // stops the pack, and its error code is returned unchanged.
            _error = stAwardEntry.pack(ref destBuf, cutVer);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Same argument checks as pack; usedSize is taken from the reader after unpack even if it
        /// failed partway.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return _error;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readInt32(ref iResult);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // Reads the entry from the same reader right after iResult; if this step fails,
            // iResult has already been overwritten.
            _error = stAwardEntry.unpack(ref srcBuf, cutVer);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Mirrors the unpack wrapper, forwarding to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return _error;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Called before the cutVer check, and stAwardEntry.load later receives this same
            // reader.
            srcBuf.disableEndian();

            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readInt32(ref iResult);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // Uses the entry's load rather than its unpack, keeping the whole message on the load
            // path.
            _error = stAwardEntry.load(ref srcBuf, cutVer);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Renders into a new TdrVisualBuf and returns its text even if a print step failed.
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return _error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // Prints the [stAwardEntry] label as a header line; the entry's own fields follow from
            // its visualize call.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAwardEntry]", true);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // A negative indent is passed through unchanged; otherwise the entry is nested one
            // level deeper, so indent 2 prints the entry at 3.
            if (indent < 0)
            {
                _error = stAwardEntry.visualize(ref destBuf, indent, separator);
            }
            else
            {
                _error = stAwardEntry.visualize(ref destBuf, indent + 1, separator);
            }

            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }


            return _error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Rejects an empty array or a size past its end, then builds a reader for the overload
            // below.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);

            return _error;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, without reading srcBuf or setting
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}

/*
 * Holds one operation-counter record: integer type, start time, recent time, times and max times,
 * plus a one-byte clean type. It moves this record between object form, a binary buffer and
 * readable text. The byte-array overloads validate the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf and delegate to the buffer overloads. pack, unpack, load and visualize all step
 * through the six fields in one fixed order and stop at the first error, so adding, removing or
 * reordering a field must be done in every one of them at once.
 */
namespace net
{
    //   OperateTimesData
    
    public class OperateTimesData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// No field checks cutVer against these values, so every accepted cut version serializes
        /// the same six fields.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Leaves all six fields as they are and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            return _error;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // An invalid array, or a size past its end, is refused before a TdrWriteBuf is
            // created, so nothing is written.
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType _error = pack(ref destBuf, cutVer); 
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Only a successful pack updates buffer and usedSize; on error both keep the
                // caller's values.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return _error;
        } 

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps the cut version: 0 or anything above CURRVERSION becomes CURRVERSION, so
            // cutVer 0 and cutVer 3 both pack as version 1.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Five 32-bit integers go first, then iCleanType as a single unsigned byte, so the
            // record ends on a one-byte field.
            _error = destBuf.writeInt32(this.iType);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = destBuf.writeInt32(this.iStartTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = destBuf.writeInt32(this.iRecentTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = destBuf.writeInt32(this.iTimes);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = destBuf.writeInt32(this.iMaxTimes);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            // writeUInt8 takes the byte field directly, so its range is 0 to 255 and no cast is
            // needed.
            _error = destBuf.writeUInt8(this.iCleanType);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            return _error;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {  
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer); 
            // usedSize is reported even when unpack fails, showing how much of the buffer was
            // consumed before the error.
            usedSize = srcBuf.getUsedSize();

            return _error;
        } 

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads follow exactly the write order in pack; a read error leaves earlier fields
            // updated and later ones holding their old values.
            _error = srcBuf.readInt32(ref this.iType);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iStartTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iRecentTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iTimes);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iMaxTimes);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            // This one-byte read must match the writeUInt8 in pack; a width mismatch would shift
            // the position of everything read after this record.
            _error = srcBuf.readUInt8(ref this.iCleanType);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            return _error;
        }

        public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = load(ref srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize();

            return _error;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is the only step load has that unpack lacks; after it, the same six reads
            // follow in the same order.
            srcBuf.disableEndian();

            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readInt32(ref this.iType);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iStartTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iRecentTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iTimes);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iMaxTimes);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = srcBuf.readUInt8(ref this.iCleanType);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            return _error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);
            // The string is assigned even after a print error, so a failed call can still return
            // the fields printed up to that point.
            buffer = destBuf.getVisualBuf(); 

            return _error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field is printed with its bracketed name and a {0:d} decimal format, using the
            // caller's indent and separator unchanged.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecentTime]", "{0:d}", iRecentTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTimes]", "{0:d}", iTimes);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxTimes]", "{0:d}", iMaxTimes);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            // iCleanType is printed with the same decimal format even though it is a byte, so it
            // shows as a number from 0 to 255.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCleanType]", "{0:d}", iCleanType);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            return _error;
        }

        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
        {
            // Only the length and size are checked here; a valid buffer then gets the same fixed
            // answer as the overload below.
            if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo); 

            return _error;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This type defines no size field, so the result is always
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is never written.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Declaration order matches the serialized order of pack and unpack.
        /// </summary>
        public
        int iType;
        public
        int iStartTime;
        public
        int iRecentTime;
        public
        int iTimes;
        public
        int iMaxTimes;
        public
        byte iCleanType;
    }
}

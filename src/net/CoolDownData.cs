/*
 * Holds one cooldown record of three integers, iType, iStartTime and iLastTime, and converts it
 * between object form, a binary buffer and readable text. The byte-array overloads of pack,
 * unpack, load and getSizeInfo check the array, wrap it in a TdrWriteBuf or TdrReadBuf and hand
 * off to the buffer overloads, which do the field work. pack, unpack and load all visit the fields
 * in the same fixed order, so a change to one must be made in all three. Each step returns a
 * TdrError code and stops at the first failure.
 */
namespace net
{
    //   CoolDownData
    
    public class CoolDownData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cut version accepted by pack, unpack and load;
        /// with both at 1, every call serializes the same three fields.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Sets nothing; the fields keep whatever values they hold and the call always reports
        /// TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            return _error;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array before any write
            // happens, so the output parameters stay as they were.
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType _error = pack(ref destBuf, cutVer); 
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are assigned only on success; after a failed pack the
                // caller's values are left untouched.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return _error;
        } 

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // A cut version of 0, or one newer than CURRVERSION, falls back to CURRVERSION; for
            // example, cutVer 0 or 7 becomes 1 here.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are written as 32-bit integers in the order iType, iStartTime, iLastTime;
            // unpack and load read them back in the same order.
            _error = destBuf.writeInt32(this.iType);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = destBuf.writeInt32(this.iStartTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = destBuf.writeInt32(this.iLastTime);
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
            // usedSize is set whether or not the read succeeded, so after an error it tells how
            // far the read got.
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

            _error = srcBuf.readInt32(ref this.iType);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iStartTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iLastTime);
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
            // load matches unpack field for field; the only difference is this call on the read
            // buffer before anything is read.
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
            _error = srcBuf.readInt32(ref this.iLastTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            return _error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);
            // The text is handed back even when a field fails to print, so the caller may get
            // partial output along with the error code.
            buffer = destBuf.getVisualBuf(); 

            return _error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field prints as its bracketed name and a decimal value, using the caller's
            // indent and separator.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastTime]", "{0:d}", iLastTime);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }
            return _error;
        }

        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
        {
            // Checks only the array length and size; with valid arguments the result comes from
            // the overload below.
            if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo); 

            return _error;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined for this type, so this always reports
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Public fields hold the record; their declaration order matches the serialized order.
        /// </summary>
        public
        int iType;
        public
        int iStartTime;
        public
        int iLastTime;
    }
}

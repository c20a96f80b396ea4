/*
 * Serializes a two-field request, unPlayerID followed by unSpellID, both as 32-bit unsigned
 * values, through the Tdr buffer types. The byte[] overloads of pack, unpack and load check the
 * array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those
 * overloads normalize cutVer and then move the fields in declaration order. load differs from
 * unpack only by calling disableEndian on the read buffer first. visualize renders both fields as
 * decimal text, and getSizeInfo never yields a size.
 */
using System.IO.Compression;

namespace net
{
    public class RequestCancelSkill: IPackable, IUnpackable , tsf4g_csharp_interface 
    {
        public RequestCancelSkill ()
        {
        }

        /// <summary>
        /// Both version constants are 1, so every cutVer normalizes to 1 and the fields have a
        /// single layout.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no work and always reports TDR_NO_ERROR; fields keep whatever the constructor or an
        /// earlier read left in them.
        /// </summary>
        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array and a size larger than the array. On success the caller's
        /// buffer is replaced with the write buffer's start array and usedSize gets the bytes
        /// written; on any error usedSize is left untouched.
        /// </summary>
        public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.pack (ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr ();
                usedSize = destBuf.getUsedSize ();
            }

            return iRet;
        }

        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION falls back to CURRVERSION; for example 0 or 7
            // both become 1, and 1 stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            // After that normalization cutVer is at least 1, so with BASEVERSION at 1 this branch
            // is not taken for any input.
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Each write is checked and the first failure is returned at once, so a failed
            // unSpellID write returns after unPlayerID has already gone into destBuf.
            iRet = destBuf.writeUInt32 (this.unPlayerID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        

            iRet = destBuf.writeUInt32 (this.unSpellID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            return iRet;
        }

        /// <summary>
        /// Same array checks as pack, but usedSize is copied from the read buffer even when unpack
        /// fails.
        /// </summary>
        public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.unpack (ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize ();

            return iRet;
        }

        /// <summary>
        /// Reads fields in the order pack writes them; any read error is returned at once, and
        /// fields after the failing one keep their previous values.
        /// </summary>
        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readUInt32 (ref this.unPlayerID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        

            iRet = srcBuf.readUInt32 (ref this.unSpellID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            return iRet;
        }

        public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.load (ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize ();

            return iRet;
        }

        /// <summary>
        /// disableEndian runs on the caller's read buffer before anything else, including the
        /// version check; past that call, load reads the same two fields in the same order as
        /// unpack.
        /// </summary>
        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian ();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readUInt32 (ref this.unPlayerID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            iRet = srcBuf.readUInt32 (ref this.unSpellID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            return iRet;
        }

        /// <summary>
        /// A fresh TdrVisualBuf is used, so the string holds only this object's text; buffer is
        /// assigned even when a field fails to print.
        /// </summary>
        public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf ();
            TdrError.ErrorType iRet = this.visualize (ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf ();

            return iRet;
        }

        /// <summary>
        /// Each field is printed with its bracketed name in decimal format, and the first
        /// printVariable failure stops output.
        /// </summary>
        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[unPlayerID]", "{0:d}", unPlayerID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

        

            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[unSpellID]", "{0:d}", unSpellID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

        
            return iRet;
        }

        // retrieve size info from buffer(given by param size) 
        public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // Getting past the array check only reaches the overload below, which still returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);

            return iRet;
        }

        // retrieve size info from srcBuf
        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so callers
            // cannot learn a record length from it.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// Serialized first, ahead of unSpellID, in pack, unpack and load alike.
        /// </summary>
        public uint unPlayerID;
        public uint unSpellID;///< 技能ID 
    }
}

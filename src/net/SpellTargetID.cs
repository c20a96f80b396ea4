/*
 * Serializes a single 32-bit unsigned unImpactID using the same pack, unpack, load and visualize
 * pattern as the other message types. The byte[] overloads validate and wrap the array, and the
 * buffer overloads normalize cutVer and move the one field. With no nested or optional parts, the
 * encoded record is always just that one value. load differs from unpack only in first calling
 * disableEndian on the read buffer.
 */
using System.IO.Compression;

namespace net
{
    public class SpellTargetID: IPackable, IUnpackable , tsf4g_csharp_interface 
    {
        public SpellTargetID ()
        {
        }

        /// <summary>
        /// Both constants are 1, so every cutVer normalizes to 1 and there is one layout.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does nothing and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects null, empty or too-small arrays; buffer and usedSize are updated only when the
        /// write succeeded.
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

            // Example: cutVer 0 and cutVer 3 both become 1, and the BASEVERSION check below then
            // passes.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = destBuf.writeUInt32 (this.unImpactID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            return iRet;
        }

        /// <summary>
        /// usedSize is copied from the read buffer whatever unpack returns.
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

        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // The single read's result is returned as it stands, since no later field depends on
            // it.
            iRet = srcBuf.readUInt32 (ref this.unImpactID);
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

        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the caller's buffer before anything else; the read that
            // follows matches unpack.
            srcBuf.disableEndian ();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readUInt32 (ref this.unImpactID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            return iRet;
        }

        public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
        {
            // A new visual buffer per call means the returned string contains only this field.
            TdrVisualBuf destBuf = new TdrVisualBuf ();
            TdrError.ErrorType iRet = this.visualize (ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf ();

            return iRet;
        }

        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Printed in decimal under the label [unImpactID]; a print failure is the only
            // possible error.
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[unImpactID]", "{0:d}", unImpactID);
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
            
            // The wrapper ends in an overload that always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
            // and never assigns sizeInfo.
            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);

            return iRet;
        }

        // retrieve size info from srcBuf
        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// The only field, so it alone makes up the packed record.
        /// </summary>
        public uint unImpactID;   ///< 旧的逻辑里面id的类型是DWORD 
    }
}

/*
 * Holds a join request carrying one 64-bit family ID and converts it to and from a byte stream and
 * to text. The byte-array methods check the array, wrap it in a TdrWriteBuf or TdrReadBuf and call
 * the buffer overloads, which clamp the cut version and then write or read ullFamilyGID as a
 * uint64. load matches unpack apart from calling disableEndian on the source buffer first. Every
 * path reports failure as a TdrError code.
 */
namespace net
{
    public class CSReqJoinFamily : IPackable, IUnpackable, tsf4g_csharp_interface{
        
        /// <summary>
        /// Both versions are 1, so cutVer always resolves to 1 and the version error is reached
        /// only if these values change.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public ulong ullFamilyGID;
        public CSReqJoinFamily (){
        }

        /// <summary>
        /// Returns success without touching ullFamilyGID, which keeps its default of 0.
        /// </summary>
        public TdrError.ErrorType construct(){
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
    
        /// <summary>
        /// Invalid arrays are rejected up front. The caller's buffer and usedSize change only when
        /// packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer,  int size ,ref int usedSize,  uint cutVer=0){
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))){
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = pack(ref hostBuf,cutVer);  
            if (TdrError.ErrorType.TDR_NO_ERROR == ret){
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return ret;
        }
    
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer = 0){	
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 0 becomes 1, and cutVer 7 is clamped to 1.
            if ((0 == cutVer)||(CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            do
            {
                // A single uint64, eight bytes of field data, makes up the whole message; a failed
                // write returns that write's error code.
                ret = destBuf.writeUInt64(ullFamilyGID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {break;}
            }while(false);
            return ret;  
        }
    
        /// <summary>
        /// The array rules are the same as for pack, but usedSize is written here whether or not
        /// the read succeeds.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size ,ref int usedSize, uint cutVer = 0) {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))){
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref hostBuf,cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer = 0) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer)||(CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            do
            {
                // A failed read returns the reader's error code, and the field may or may not have
                // been updated.
                ret = srcBuf.readUInt64(ref ullFamilyGID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {break;}
            }while(false);
            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer = 0)
        {
            // disableEndian is called on the caller's buffer before anything else, even if the
            // version check then fails.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            do
            {
                ret = srcBuf.readUInt64(ref ullFamilyGID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                { break; }
            } while (false);
            return ret;
        }

        /// <summary>
        /// The text is gathered in a new TdrVisualBuf and copied to buffer even when printing
        /// reports an error.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer, int indent = 0, char separator = ',') {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent = 0, char separator = ',') {	
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                // Printed in decimal with "{0:d}" under the label "[ullFamilyGID]".
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]","{0:d}",ullFamilyGID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    break; 
            }while (false);
            return ret;
        }

        /// <summary>
        /// Checks the array's length and size, then defers to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }   
}

/*
 * Holds a list request carrying one type byte and converts it between a byte stream, its field and
 * a text dump. The byte-array methods validate the array, wrap it in a TdrWriteBuf or TdrReadBuf
 * and hand it to the buffer overloads, which clamp the cut version and then write or read bType.
 * load reads the same byte as unpack after calling disableEndian on the buffer. getSizeInfo always
 * reports that no size information is set.
 */
namespace net
{
    public class CSReqGetRecruitList : IPackable, IUnpackable, tsf4g_csharp_interface{
        
        /// <summary>
        /// With both versions at 1, any requested cutVer ends up as 1 after the clamp in each
        /// method.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bType;
        public CSReqGetRecruitList (){
        }

        /// <summary>
        /// No fields need setup, so this simply returns success.
        /// </summary>
        public TdrError.ErrorType construct(){
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
    
        /// <summary>
        /// Size must not exceed the array's length and the array must be non-empty; otherwise
        /// TDR_ERR_INVALID_BUFFER_PARAMETER is returned and nothing is written. usedSize changes
        /// only on success.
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
            // cutVer 0 selects the newest layout; larger values are clamped down, so cutVer 2
            // becomes 1.
            if ((0 == cutVer)||(CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // do/while(false) gives a single exit point that returns the write's error code.
            do
            {
                // The message on the wire is just this uint8.
                ret = destBuf.writeUInt8(bType);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {break;}
            }while(false);
            return ret;  
        }
    
        /// <summary>
        /// usedSize is set from the read buffer after the call, even when unpacking failed.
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
                // bType is overwritten directly from the stream; no range check is applied to the
                // value read.
                ret = srcBuf.readUInt8(ref bType);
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
            // Calling disableEndian before reading is what distinguishes load from unpack here.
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
                ret = srcBuf.readUInt8(ref bType);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                { break; }
            } while (false);
            return ret;
        }

        /// <summary>
        /// Each call builds its own TdrVisualBuf, and buffer receives its text regardless of the
        /// returned code.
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
                // The "{0:d}" format prints bType as a decimal number after the label "[bType]".
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]","{0:d}",bType);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    break; 
            }while (false);
            return ret;
        }

        /// <summary>
        /// Array checks match pack, except that null is not among them; the result is whatever the
        /// overload below returns.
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
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally, so sizeInfo is never filled in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }   
}

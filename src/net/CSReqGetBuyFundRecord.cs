/*
 * Holds a request made of one reserved byte and moves it between a byte stream, its fields and
 * readable text. The byte-array overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf
 * and pass it to the buffer overloads, which settle the cut version before touching bReserve.
 * unpack and load read the same single byte, and load also calls disableEndian on the buffer
 * first. Every method returns a TdrError code rather than throwing for a bad buffer or version.
 */
namespace net
{
    public class CSReqGetBuyFundRecord : IPackable, IUnpackable, tsf4g_csharp_interface{
        
        /// <summary>
        /// Both versions are 1, so any cutVer, including 0 or a larger number, resolves to 1, and
        /// the too-small branch needs different constants to be reached.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bReserve;
        public CSReqGetBuyFundRecord (){
        }

        /// <summary>
        /// Always returns success and changes no state.
        /// </summary>
        public TdrError.ErrorType construct(){
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
    
        /// <summary>
        /// A null or empty array, or a size past the array's end, fails before a TdrWriteBuf is
        /// made. The caller's buffer and usedSize change only on success.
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
            // Zero means "use the newest", and values above CURRVERSION are clamped to it: cutVer
            // 3 becomes 1.
            if ((0 == cutVer)||(CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The single write sits in do/while(false) so the pattern matches the larger messages;
            // a failure leaves ret holding the write's error code.
            do
            {
                // One uint8 is the whole wire form of this message.
                ret = destBuf.writeUInt8(bReserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {break;}
            }while(false);
            return ret;  
        }
    
        /// <summary>
        /// Same array checks as pack. Unlike pack, usedSize is assigned after the read whether or
        /// not it succeeded.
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
                // Reads straight into the field, so bReserve may already have been overwritten by
                // the time any later check fails.
                ret = srcBuf.readUInt8(ref bReserve);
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
            // The disableEndian call is the only difference between load and unpack for this
            // message.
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
                ret = srcBuf.readUInt8(ref bReserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                { break; }
            } while (false);
            return ret;
        }

        /// <summary>
        /// A new TdrVisualBuf is made per call, and its text is copied into buffer even if printing
        /// returned an error.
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
                // Prints bReserve in decimal under the label "[bReserve]".
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]","{0:d}",bReserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    break; 
            }while (false);
            return ret;
        }

        /// <summary>
        /// Only the array's length and size are checked; the answer comes from the overload below.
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
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Fixed result: sizeInfo stays as the caller passed it, and the error code says no
            // size information is defined.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }   
}

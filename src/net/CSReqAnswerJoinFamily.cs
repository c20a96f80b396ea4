/*
 * Holds a two-field message, a one-byte result and a 64-bit role ID, and converts it to and from a
 * byte stream and to readable text. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and passes it to the buffer overload, which settles the cut version
 * and then handles bResult before ullRoleID. pack, unpack and load must keep that field order, or
 * values are read from the wrong offsets. load differs from unpack only by calling disableEndian
 * on the source buffer first. Results come back as TdrError codes, and the first failing step ends
 * the work.
 */
namespace net
{
    public class CSReqAnswerJoinFamily : IPackable, IUnpackable, tsf4g_csharp_interface{
        
        /// <summary>
        /// Oldest and newest layout versions. Both are 1, so every cutVer passed in resolves to 1,
        /// and the too-small branches below are reached only if these constants change.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bResult;
        public ulong ullRoleID;
        public CSReqAnswerJoinFamily (){
        }

        /// <summary>
        /// Does nothing and always reports success; the fields keep their C# defaults of zero.
        /// </summary>
        public TdrError.ErrorType construct(){
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
    
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written. buffer and usedSize are reassigned only when packing succeeds, so on error the
        /// caller's usedSize keeps its old value.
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
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; for example, 0 gives 1 and 5
            // gives 1.
            if ((0 == cutVer)||(CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The do/while(false) lets a failed write break to the single return, so the caller
            // sees the first error and later fields are not written.
            do
            {
                ret = destBuf.writeUInt8(bResult);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {break;}
                // Written right after bResult: one uint8 and one uint64, nine bytes of field data
                // in total.
                ret = destBuf.writeUInt64(ullRoleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {break;}
            }while(false);
            return ret;  
        }
    
        public TdrError.ErrorType unpack( ref byte[] buffer, int size ,ref int usedSize, uint cutVer = 0) {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))){
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref hostBuf,cutVer);
            // Set even when unpacking fails, so usedSize then reflects what the read buffer
            // reports at the point of failure.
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
                ret = srcBuf.readUInt8(ref bResult);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {break;}
                ret = srcBuf.readUInt64(ref ullRoleID);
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
            // This call is the only step that sets load apart from unpack; fields are read in the
            // same order and with the same error handling.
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
                ret = srcBuf.readUInt8(ref bResult);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                { break; }
                ret = srcBuf.readUInt64(ref ullRoleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                { break; }
            } while (false);
            return ret;
        }

        /// <summary>
        /// Starts a fresh TdrVisualBuf, so no earlier text carries over. buffer is assigned even
        /// when printing fails, and then holds only the lines printed before the failure.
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
                // The "{0:d}" format prints the value as a decimal integer.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]","{0:d}",bResult);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    break; 
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]","{0:d}",ullRoleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    break; 
            }while (false);
            return ret;
        }

        /// <summary>
        /// The result comes only from the overload below, so a valid buffer still yields
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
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
            // Always returns this code and never writes sizeInfo; this message gives no size
            // information.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }   
}

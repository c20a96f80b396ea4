/*
 * Defines four small records of two values each. Every record is read as a one-byte or 32-bit
 * field followed by a 32-bit signed integer. Each class follows the same flow as the other record
 * classes: a byte-array load checks its arguments, wraps them in a TdrReadBuf and delegates to the
 * reader-based load. That load clamps cutVer to version 1, reads both fields in order and returns
 * the first non-success code.
 */
namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Holds a one-byte MoneyType followed by a 32-bit MoneyNum, read in that order.
    /// </summary>
    public class TaskMoneyType : tsf4g_tdr_csharp.tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
		public byte MoneyType;
		public int MoneyNum;
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, without writing
        /// usedSize. Otherwise it decodes and sets usedSize from the reader, whether the decode
        /// succeeded or failed.
        /// </summary>
        public  tsf4g_tdr_csharp.TdrError.ErrorType load (
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize =  srcBuf.getUsedSize();
 
            return iRet;
        }
        /// <summary>
        /// The reader may be shared with an enclosing record, in which case decoding starts at the
        /// reader's current position.
        /// </summary>
        public  tsf4g_tdr_csharp.TdrError.ErrorType load ( 
            ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
 
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
 
            // With CURRVERSION at 1, a cutVer of 0 or of 2 and above becomes 1, so the BASEVERSION
            // check below accepts it.
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }
 
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
 
            // MoneyType must be read before MoneyNum; if this read fails, MoneyNum is left
            // untouched.
            iRet = srcBuf.readUInt8( ref MoneyType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref MoneyNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            return iRet;
        }
    }
    /// <summary>
    /// Holds two 32-bit signed integers, iItemNo then iItemNum, decoded the same way as
    /// TaskMoneyType but without a byte field.
    /// </summary>
    public class TaskItemType : tsf4g_tdr_csharp.tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
		public int iItemNo;
		public int iItemNum;
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load (
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize =  srcBuf.getUsedSize();
 
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load ( 
            ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
 
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
 
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }
 
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
 
            // A failure on iItemNo returns before iItemNum is read.
            iRet = srcBuf.readInt32( ref iItemNo);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iItemNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            return iRet;
        }
    }
    /// <summary>
    /// Holds a layout like TaskMoneyType's: a one-byte bNumType followed by a 32-bit iNum.
    /// </summary>
    public class AwardNumbricType : tsf4g_tdr_csharp.tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
		public byte bNumType;
		public int iNum;
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load (
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize =  srcBuf.getUsedSize();
 
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load ( 
            ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
 
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
 
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }
 
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
 
            // bNumType is read with readUInt8, and iNum follows with readInt32.
            iRet = srcBuf.readUInt8( ref bNumType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            return iRet;
        }
    }
    /// <summary>
    /// Holds two 32-bit signed integers, iMonsterID then iMonsterNum.
    /// </summary>
    public class KillMonsterType : tsf4g_tdr_csharp.tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
		public int iMonsterID;
		public int iMonsterNum;
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load (
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize =  srcBuf.getUsedSize();
 
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load ( 
            ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
 
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
 
            // Clamped like the other records, so any cutVer decodes both fields.
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }
 
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
 
            iRet = srcBuf.readInt32( ref iMonsterID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iMonsterNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            // Returns TDR_NO_ERROR only when both reads succeeded.
            return iRet;
        }
    }
}

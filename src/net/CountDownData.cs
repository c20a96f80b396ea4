/*
 * Serializes one countdown entry made of two 32-bit signed integers, a type and a number of
 * seconds, taking 8 bytes in either layout. pack and unpack write and read the two values in field
 * order, and load reads the same two values after turning off endian handling on the buffer.
 * Instances are the elements of CSNotifyCountDownTime's entry array. That class calls the buffer
 * overloads directly, so the whole message shares one read or write position, while the byte[]
 * overloads serve standalone use.
 */
using UnityEngine;

namespace net
{
    public class CountDownData: IPackable,IUnpackable,tsf4g_csharp_interface 
    {	
        public int iCountType;	
        public int iCountSec; 
        /// <summary>
        /// Both fields stay at 0 until read or assigned.
        /// </summary>
        public CountDownData()
        {
        }

        /// <summary>
        /// With both versions at 1, pack, unpack and load all end up working at version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// On failure, buffer and usedSize are left as passed; size must not exceed the array
        /// length.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hsPack = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hsPack, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hsPack.getBeginPtr();
                usedSize = hsPack.getUsedSize();
            }
            return iRet;
        }
            
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
            // A cutVer of 0 or above 1 becomes 1, the only version this type has.
            if(0 == cutVer || CountDownData.CURRVERSION < cutVer)
            {
                cutVer = CountDownData.CURRVERSION;
            }
            if(CountDownData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iCountType is written before iCountSec, and unpack and load read them in the same
            // order; changing the order on one side alone shifts every following entry in the
            // parent message.
            iRet = destBuf.writeInt32(this.iCountType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iCountSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // usedSize is assigned even on failure, so a caller can see how many bytes were
            // consumed before the error.
            TdrReadBuf hsUnPack = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hsUnPack, cutVer);
            usedSize = hsUnPack.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
            if(0 == cutVer || CountDownData.CURRVERSION < cutVer)
            {
                cutVer = CountDownData.CURRVERSION;
            }
            if(CountDownData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                
            iRet = srcBuf.readInt32(ref this.iCountType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iCountSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            TdrReadBuf hsLoad = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref hsLoad, cutVer);
            usedSize = hsLoad.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is turned off on the shared srcBuf; when called from
            // CSNotifyCountDownTime.load, this repeats a setting the parent has already made.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
            if(0 == cutVer || CountDownData.CURRVERSION < cutVer)
            {
                cutVer = CountDownData.CURRVERSION;
            }
            if(CountDownData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iCountType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iCountSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer,  int indent, char separator)
        {
            TdrVisualBuf hsVisual = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hsVisual, indent, separator);
            buffer = hsVisual.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each value prints in decimal, and output stops at the first print that fails.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCountType]", "{0:d}",iCountType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCountSec]", "{0:d}",iCountSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hsSizeInfo = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(hsSizeInfo,ref sizeInfo);
            return iRet;	
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; srcBuf is not read and sizeInfo is never
        /// assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

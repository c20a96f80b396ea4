/*
 * Holds a record of an Int32 sequence value and a one-byte status, and moves it to and from TDR
 * byte buffers. The byte[] overloads validate the caller's array, wrap it in a read or write
 * buffer, and forward to the buffer overloads. pack, unpack and load all use the same five-byte
 * layout, iSeq then bAwardStat; load first calls disableEndian on the read buffer. visualize
 * prints both fields in decimal, and getSizeInfo is not supported.
 */
using System;
using tsf4g_tdr_csharp;

namespace net
{
    public class CashAwardRecord : IPackable, IUnpackable, tsf4g_csharp_interface
    {
    	/// <summary>
    	/// No setup is needed, since both fields are value types that start at zero.
    	/// </summary>
    	public CashAwardRecord()
    	{
    	}
        /// <summary>
        /// Both bounds are 1, so any cutVer normalizes to 1 and the too-small branch is not
        /// reached.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public Int32 iSeq;
        public byte bAwardStat;
    
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;  
            
            return iRet;
        }
    
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. On success, buffer takes
        /// the write buffer's begin pointer and usedSize the byte count, which is 5 for this
        /// record.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            // Field order here is the wire order; unpack and load read the fields back in the same
            // order, so any change here must be mirrored there.
            iRet = destBuf.writeInt32(this.iSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // The status is written as one unsigned byte, which makes each record 4 + 1 = 5 bytes.
            iRet = destBuf.writeUInt8(this.bAwardStat);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            return iRet;
        }
        
        /// <summary>
        /// usedSize is copied from the read buffer whether or not unpack succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize  = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Reads back the layout that pack writes. If fewer than five bytes remain, whichever read
        /// runs out fails, and any field read before it has already been overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            iRet = srcBuf.readInt32(ref this.iSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref this.bAwardStat);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize  = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Reads the fields in the same order as unpack; the only difference is the disableEndian
        /// call on the read buffer beforehand.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            iRet = srcBuf.readInt32(ref this.iSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref this.bAwardStat);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            return iRet;
        }
        
        /// <summary>
        /// Text is taken from the new visual buffer even after an error, so it may be partial.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {            
            TdrVisualBuf destBufReference = new TdrVisualBuf();
            
            TdrError.ErrorType ret = this.visualize(ref destBufReference, indent, separator);
            
            buffer = destBufReference.getVisualBuf();
            
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeq]", "{0:d}", this.iSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
        
            // The status byte is printed in decimal, like the sequence value.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardStat]", "{0:d}", this.bAwardStat);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
        
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }
        
        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;;
        }
    };
}

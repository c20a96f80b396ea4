/*
 * Converts one response message, an Int32 result followed by a byte flag, to and from byte buffers
 * and to readable text. The byte[] overloads check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf and delegate to the buffer overloads. Those overloads clamp cutVer to the supported
 * range, then write or read the two fields in a fixed order and return the first error code. load
 * matches unpack except that it calls disableEndian on the reader first.
 */
using System;

namespace net
{
    /// <summary>
    /// Has no nested members or constructor, so both fields start at 0; construct() returns success
    /// without changing them.
    /// </summary>
    public class CSResDismantleEquip : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
          TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
          
          return terr_;
        }

        /// <summary>
        /// Rejects a null or empty array or a size above its length; buffer and usedSize are
        /// written back only when encoding succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terr_ = pack(ref writeBuf,cutVer);
            
            if(TdrError.ErrorType.TDR_NO_ERROR == terr_)
            {      
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            }

            return terr_;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            // cutVer 0 or anything above 1 becomes 1, so 0 and 3 both become 1, and passing 0 has
            // the same effect as passing CURRVERSION.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iResult comes first, then bSucc; unpack and load must keep this order for the values
            // to line up.
            terr_ = destBuf.writeInt32(iResult);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }

            terr_ = destBuf.writeUInt8(bSucc);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }
            
            return terr_;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr_ = unpack(ref readBuf,cutVer);
            
            // Set on success and on failure alike, unlike usedSize in pack.
            usedSize = readBuf.getUsedSize();
            
            return terr_;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terr_ = srcBuf.readInt32(ref iResult);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }

            terr_ = srcBuf.readUInt8(ref bSucc);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }
            
            return terr_;
        }

        /// <summary>
        /// Same array checks as unpack; only the overload called afterwards differs.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr_ = load(ref readBuf,cutVer);
            
            usedSize = readBuf.getUsedSize();

            return terr_;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // The only difference from unpack. Since srcBuf is passed by ref, the caller's reader
            // keeps this setting after load returns, including when the version check fails.
            srcBuf.disableEndian();

            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terr_ = srcBuf.readInt32(ref iResult);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }

            terr_ = srcBuf.readUInt8(ref bSucc);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }
            
            return terr_;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf dstVisualBuf = new TdrVisualBuf();

            TdrError.ErrorType terr_ = visualize(ref dstVisualBuf, indent, separator);
            
            buffer = dstVisualBuf.getVisualBuf();
            
            return terr_;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {       
            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;

            // Both fields are printed with the "{0:d}" decimal format at the caller's indent;
            // there is no nested member to indent further.
            terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]","{0:d}", iResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
                return terr_;
            }
            terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSucc]","{0:d}", bSucc);

            if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
                return terr_;
            }

            return terr_;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType terr_ = getSizeInfo(srcBuf, ref sizeInfo);

            return terr_;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// bSucc is a byte, so values other than 0 and 1 pass through encoding unchanged; iResult
        /// is signed and can carry negative values.
        /// </summary>
        public Int32 iResult;		/* 拆卸结果 */
        public byte bSucc;		/* 是否拆卸成功 */
      
    }
}

/*
 * Holds one skill entry of seven numeric fields and copies it between a byte buffer and those
 * fields. pack writes the fields in declaration order, and unpack and load read them back into
 * this object in the same order. That order is therefore the byte layout, and both sides must
 * agree on it. Each step stops at the first result other than TDR_NO_ERROR and returns it.
 * visualize prints the same fields as labelled decimal lines, and the byte[] overloads only
 * validate the array and wrap it for the buffer overloads.
 */
using System;

namespace net
{
    /// <summary>
    /// There is no constructor, so every field starts at zero until unpack or load fills it or a
    /// caller assigns it.
    /// </summary>
    public class CoupleSkillInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public  uint dwSkillNo;

        
        /// <summary>
        /// A byte, so a level is limited to 0 through 255; nothing in this class compares it with
        /// bMaxLevel or clamps it.
        /// </summary>
        public  byte bSkillLevel;

        
        public  byte bMaxLevel;

        
        /// <summary>
        /// Signed int, so it may hold a negative value; no range check is made before it is
        /// written.
        /// </summary>
        public  int iNeedAffinity;

        public  int iAttrID;

        /// <summary>
        /// iCurrAttrValue and iNextAttrValue are stored and printed independently; nothing here
        /// derives either one from the other or from bSkillLevel.
        /// </summary>
        public  int iCurrAttrValue;

        public  int iNextAttrValue;
        
        
        /// <summary>
        /// Leaves every field as it is and reports success, so calling it does not reset a reused
        /// instance.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        
        public  TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize,  uint cutVer )
        {
            // The null test comes first so GetLength is never called on null; a 10-byte array with
            // size 16, for example, is rejected before any write.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;                
            }
                                    
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // Only on success are buffer and usedSize replaced, so after an error the caller's
            // array reference and count stay as passed.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
               buffer = destBuf.getBeginPtr();
               usedSize = destBuf.getUsedSize();
            }
            return iRet;
        } 
        public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 and any value above CURRVERSION both become CURRVERSION. For example,
            // 0 and 9 both become 1 here, which equals BASEVERSION, so the check below passes.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }                        
            // The seven writes follow declaration order. unpack and load must read the same fields
            // with the same types in the same order, or every field after a mismatch receives
            // bytes meant for another field.
            iRet = destBuf.writeUInt32(dwSkillNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeUInt8(bSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeUInt8(bMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iNeedAffinity);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iAttrID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iCurrAttrValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iNextAttrValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		
            return iRet;
        }
        
                
        public  TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;                
            }
                                    
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned even when reading fails, unlike pack, which leaves its count
            // untouched on error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        } 
        public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }                        
            // Reads go straight into the fields, so a failure partway leaves a mix. For example,
            // if reading iAttrID fails, dwSkillNo through iNeedAffinity already hold new values
            // while iCurrAttrValue and iNextAttrValue keep their old ones.
            iRet = srcBuf.readUInt32(ref dwSkillNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readUInt8(ref bSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readUInt8(ref bMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iNeedAffinity);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iAttrID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iCurrAttrValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iNextAttrValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		
            return iRet;
        }
        
        
        public  TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;                
            }
                                    
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        } 
        public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called before the version check, so it has already run on srcBuf
            // when load returns any error. After it, load reads exactly the fields and order that
            // unpack reads.
            srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }                        
            iRet = srcBuf.readUInt32(ref dwSkillNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readUInt8(ref bSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readUInt8(ref bMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iNeedAffinity);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iAttrID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iCurrAttrValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iNextAttrValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		
            return iRet;
        }
        
        
        /// <summary>
        /// The string is replaced even if visualize fails, leaving it with the lines printed before
        /// the failing field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return error;
        }
        /// <summary>
        /// All fields use the same indent; only a containing record such as CSResCouplePanelInfo
        /// raises it for nested content.
        /// </summary>
        public  TdrError.ErrorType visualize(ref TdrVisualBuf  destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        
            // Each field is printed with its bracketed name and the {0:d} pattern, which in .NET
            // composite formatting gives plain decimal digits. A bMaxLevel of 10 shows as 10, and
            // a negative iNeedAffinity keeps its minus sign.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillNo]","{0:d}",this.dwSkillNo );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSkillLevel]","{0:d}",this.bSkillLevel );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMaxLevel]","{0:d}",this.bMaxLevel );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedAffinity]","{0:d}",this.iNeedAffinity );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttrID]","{0:d}",this.iAttrID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurrAttrValue]","{0:d}",this.iCurrAttrValue );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextAttrValue]","{0:d}",this.iNextAttrValue );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;                
            }                                    
             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
             TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
             return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, leaving sizeInfo and srcBuf
			// as they were.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }  
}

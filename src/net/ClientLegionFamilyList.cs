/*
 * Holds a counted list of up to 20 family records and converts it to and from bytes by handing
 * each entry to ClientLegionFamilyInfo's own methods. pack and unpack write or read the 16-bit
 * count first and then exactly that many entries back to back, refusing counts above 20. load
 * reads the count and then always reads all 20 entries with byte-order conversion switched off, so
 * its layout has a fixed entry count whatever the count says. visualize prints the count and then
 * each non-null entry below it, one indent level deeper.
 */
namespace net
{
    using System;
         
    // / <summary>
    // / 本文件为TDR自动生成的C#类型描述代码文件。
    // / </summary>
    public class ClientLegionFamilyList : IPackable, IUnpackable, tsf4g_csharp_interface			
    {
        /// <summary>
        /// As in the record type, every cutVer normalizes to 1, so the too-small check never fires.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Number of meaningful entries at the front of astFamilyInfo; pack, unpack and visualize
        /// refuse values above 20, while load reads it without checking.
        /// </summary>
        public System.UInt16 wFamilyNum;
        /// <summary>
        /// The constructor fills all 20 slots, so pack and load can call methods on each entry
        /// without null checks.
        /// </summary>
        public ClientLegionFamilyInfo[] astFamilyInfo; //size:20

        public ClientLegionFamilyList()
        {
            astFamilyInfo = new ClientLegionFamilyInfo[20];
            for (int i = 0; i < 20; ++i)
            {
                astFamilyInfo[i] = new ClientLegionFamilyInfo();
            }
        }

        public TdrError.ErrorType construct() { 
       TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
       return ret;
   }
        
        /// <summary>
        /// On failure buffer and usedSize are left unchanged; on success usedSize is the number of
        /// bytes written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
        {		
            if ((buffer == null)|| buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref srcBuf,cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize(); 
            }
            return ret;
            
         }
        
        /// <summary>
        /// Layout: 2-byte count, then the entries with no per-entry length, so a reader must decode
        /// each entry fully to find the next.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {		
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }
		
            ret = destBuf.writeUInt16(wFamilyNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

      
            // The count is already in the writer when this check fails, so a failed pack has still
            // consumed 2 bytes.
            if (20 < wFamilyNum)			
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
		
            // Catches a caller-assigned array shorter than the count, e.g. 5 slots with wFamilyNum
            // 8, before any entry is written.
            if (astFamilyInfo.Length < wFamilyNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i0 = 0;i0 < wFamilyNum; ++i0)
            {		
                ret = astFamilyInfo[i0].pack(ref destBuf,cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret; 
                }
            }
	
		
            return ret;

        }
        
        /// <summary>
        /// usedSize is set even on failure, showing how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
        {		
            if ((buffer == null)|| buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
         }
        
        /// <summary>
        /// Reads the count, checks it against 20, then decodes exactly that many entries in order.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {		
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }
		
            ret = srcBuf.readUInt16(ref wFamilyNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

      
            if (20 < wFamilyNum)			
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
		
	
		
            // The array is only replaced when shorter than the count, and the new one has exactly
            // count slots; otherwise entries are reused, so with 20 slots and a count of 3, slots
            // 3 to 19 keep their earlier contents.
            if (astFamilyInfo.Length < wFamilyNum)
            {
                astFamilyInfo = new ClientLegionFamilyInfo[wFamilyNum];
                for (int i = 0; i < wFamilyNum; ++i)
                {
                    astFamilyInfo[i] = new ClientLegionFamilyInfo();
                }
            }
            for (int i0=0;i0<wFamilyNum;++i0)
            {	
                ret = astFamilyInfo[i0].unpack(ref srcBuf,cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret; 
                }
            }
	
	
            return ret;

        }
        
        public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
        {		
            if ((buffer == null)|| buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Fixed-layout read: the count is taken as is and then 20 entries follow regardless of its
        /// value.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {	
       srcBuf.disableEndian();	
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }
		
            ret = srcBuf.readUInt16(ref wFamilyNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

      
	
		
            // Guarantees 20 slots, because the loop below reads all 20 even when the count is
            // smaller.
            if (20 > astFamilyInfo.Length)
            {
                astFamilyInfo = new ClientLegionFamilyInfo[20];
                for (int i = 0; i < 20; ++i)
                {
                    astFamilyInfo[i] = new ClientLegionFamilyInfo();
                }
            }
            // Passes the same reader to each entry's load in turn, so each entry starts where the
            // previous one ended.
            for (int i0=0;i0<20;++i0)
            {	
                ret = astFamilyInfo[i0].load(ref srcBuf,cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret; 
                }
            }
	
	
            return ret;

        }
    

        /// <summary>
        /// The collected text is copied into buffer even when visualizing fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )  
        {      
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wFamilyNum]", "{0:d}",wFamilyNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }

	    
            // The count line is already printed when this check fails, so the returned text ends
            // after it.
            if (20 < wFamilyNum)			
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i0=0;i0<wFamilyNum;++i0)
	    {
                // Null slots are skipped without a header, so the printed indices can have gaps.
                if (astFamilyInfo[i0] == null)
                {
                    continue;
                }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilyInfo]",i0,true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
               // A negative indent is passed through unchanged; otherwise entries are printed one
               // level deeper than the list.
               if (0 > indent)
               {
                 ret = astFamilyInfo[i0].visualize(ref destBuf, indent, separator);
               }
               else
               {
                 ret = astFamilyInfo[i0].visualize(ref destBuf, indent+1, separator);
		}
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	    }
		

            return ret;
         } 

       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}

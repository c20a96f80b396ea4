/*
 * Serializes a record holding a count byte bGiftCnt, up to three BackflowGiftData entries and a
 * 32-bit iLastReqPayTime, and renders it as text. The constructor fills stGiftList with three
 * fresh entries so that pack and load can index it directly. pack and unpack treat the list as
 * variable length: they move only the first bGiftCnt entries and refuse counts above 3. load
 * instead reads all three entry slots, whatever the count says. Each entry goes through
 * BackflowGiftData's matching method with the same clamped cutVer, and any entry error stops the
 * whole operation.
 */
using System;

namespace net
{
    public class BackflowSaleActData:IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public BackflowSaleActData()
        {
            // Three slots matches the limit of 3 that pack, unpack and visualize check.
            stGiftList = new BackflowGiftData[3];
            for (int i=0; i<3; ++i )
            {
               stGiftList[i] = new BackflowGiftData();
            }            
        }


        public static readonly UInt32 BASEVERSION = (UInt32)1;
        public static readonly UInt32 CURRVERSION = (UInt32)1;
        public byte  bGiftCnt;
        /// <summary>
        /// Only the first bGiftCnt entries matter to pack, unpack and visualize. The array may be
        /// longer than bGiftCnt.
        /// </summary>
        public BackflowGiftData[] stGiftList;
        public Int32  iLastReqPayTime;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects invalid array parameters, and updates buffer and usedSize only when the nested
        /// pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// The cutVer passed to each gift's pack is the value after clamping here, which with these
        /// versions is always 1.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
    	    TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // The count is written before it is checked. So if either check below fails, this byte
            // is already in destBuf.
            ret =  destBuf.writeUInt8 (bGiftCnt) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            // Layout example: bGiftCnt 2 writes the count byte, then gift records for entries 0
            // and 1, then iLastReqPayTime; entry 2 is not written. A count of 4 returns
            // TDR_ERR_REFER_SURPASS_COUNT.
            if (3 < bGiftCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // This catches a caller that replaced stGiftList with a shorter array, for example one
            // of length 1 while bGiftCnt is 2.
            if ( stGiftList.Length < bGiftCnt )
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for ( int i =  0; i < bGiftCnt; i++)
            {
                ret =  stGiftList[i].pack(ref destBuf, cutVer);
                if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return ret;
                }
            }
            ret =  destBuf.writeInt32 (iLastReqPayTime) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// usedSize is set from the read buffer even when the read fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
    	    TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            ret =  srcBuf.readUInt8 (ref bGiftCnt) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            if (3 < bGiftCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // If the existing array is too short, it is replaced by one of exactly bGiftCnt fresh
            // entries and the old ones are dropped. Otherwise existing entries are reused and
            // overwritten, and entries at or beyond bGiftCnt keep their earlier values.
            if ( stGiftList.Length < bGiftCnt)
            {
                stGiftList = new BackflowGiftData[(int)bGiftCnt];
                for (int j=0; j<bGiftCnt; ++j )
                {
                   stGiftList[j] = new BackflowGiftData();
                }                
            }
            for ( int i =  0; i < bGiftCnt; i++)
            {
                ret =  stGiftList[i].unpack(ref srcBuf, cutVer);
                if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return ret;
                }
            }
            ret =  srcBuf.readInt32 (ref iLastReqPayTime) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Unlike unpack, this reads a fixed layout: the count byte, then all three gift slots,
        /// then iLastReqPayTime. It does not check bGiftCnt against 3.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            ret =  srcBuf.readUInt8 (ref bGiftCnt) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            // Three entries must exist because the loop below always reads three slots. An array
            // of length 3 or more is kept as is.
            if ( stGiftList.Length < 3 )
            {
                stGiftList = new BackflowGiftData[3];
                for (int j=0; j<3; ++j )
                {
                   stGiftList[j] = new BackflowGiftData();
                }                
            }
            for ( int i =  0; i < 3; i++)
            {
                // Each nested load calls disableEndian again on the same buffer before reading its
                // entry.
                ret =  stGiftList[i].load(ref srcBuf, cutVer);
                if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return ret;
                }
            }
            ret =  srcBuf.readInt32 (ref iLastReqPayTime) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
    	    TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR ;
            	
    	
            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bGiftCnt]", "{0:d}", bGiftCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // This returns before printing any entry or iLastReqPayTime, so for a count above 3
            // the count line is the only output.
            if (3 < bGiftCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for ( int i =  0; i < bGiftCnt; i++)
            {
                // Null entries among the first bGiftCnt are skipped, with neither a header nor
                // their fields printed.
                if (stGiftList[i] == null)
                {
                    continue;
                }
                
                // Prints a header line for index i before the entry's own fields.
                ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stGiftList]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                
                // A negative indent is passed through unchanged. Otherwise nested entries print
                // one level deeper, so indent 2 gives entries at indent 3.
                if (0 > indent)
                {
                    ret = stGiftList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = stGiftList[i].visualize(ref destBuf, indent+1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                
            }
            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iLastReqPayTime]", "{0:d}", iLastReqPayTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            	
            return ret;
        }        

        /// <summary>
        /// An empty array or a size beyond the array yields TDR_ERR_INVALID_BUFFER_PARAMETER;
        /// otherwise the overload below decides.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Always fails with TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

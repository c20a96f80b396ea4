/*
 * Serializes a message made of a one-byte count followed by up to 16 countdown entries. Each entry
 * is packed, unpacked, loaded and printed by CountDownData's own methods, while this class handles
 * the count, the bound checks and the entry array. pack and unpack use a variable layout in which
 * only the first iCnt entries follow the count byte. load instead reads a fixed layout of the
 * count plus all 16 entries. The byte[] overloads wrap the caller's array in a TdrWriteBuf or
 * TdrReadBuf and hand off to the buffer overloads, which define the field order; unpack and load
 * may replace the shared entry array, while pack only reads it.
 */
using UnityEngine;

namespace net
{
    public class CSNotifyCountDownTime: IPackable,IUnpackable,tsf4g_csharp_interface 
    {	
        /// <summary>
        /// Number of meaningful entries in astCountDownData; pack, unpack and visualize reject
        /// values above 16.
        /// </summary>
        public byte iCnt;	
        /// <summary>
        /// The constructor fills this with 16 non-null entries; unpack and load replace it only
        /// when it is shorter than they need.
        /// </summary>
        public CountDownData[] astCountDownData; 
        public CSNotifyCountDownTime()
        {
            this.astCountDownData = new CountDownData[16];	
            for(int i = 0; i < this.astCountDownData.Length; i++)
            {
                    this.astCountDownData[i] = new CountDownData();
            }
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; with
        /// both at 1, every cutVer ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no initialization and always returns TDR_NO_ERROR; field defaults come from the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// size is the number of usable bytes and must not exceed the array length. buffer and
        /// usedSize are assigned only when packing succeeds, so on error usedSize keeps the
        /// caller's value.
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
            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION; for example, cutVer 5
            // becomes 1. Because both constants are 1, the BASEVERSION check below cannot fail
            // until BASEVERSION is raised.
            if(0 == cutVer || CSNotifyCountDownTime.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyCountDownTime.CURRVERSION;
            }
            if(CSNotifyCountDownTime.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count byte is written before it is validated, so a rejected count still leaves
            // one byte in destBuf.
            iRet = destBuf.writeUInt8(this.iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // 16 is the wire maximum for the entry list; for example, iCnt 17 fails here.
            if (16 < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Rejects an array shorter than iCnt before the loop indexes into it.
            if (astCountDownData.Length < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the first iCnt entries are written, each as two 32-bit integers by
            // CountDownData.pack; iCnt 2 gives 1 + 2*8 = 17 bytes.
            for (int i=0; i<iCnt;i++)
            {
                iRet = astCountDownData[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // usedSize is assigned even when unpacking fails, reporting how far reading got.
            TdrReadBuf hsUnPack = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hsUnPack, cutVer);
            usedSize = hsUnPack.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
            if(0 == cutVer || CSNotifyCountDownTime.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyCountDownTime.CURRVERSION;
            }
            if(CSNotifyCountDownTime.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                
            iRet = srcBuf.readUInt8(ref this.iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (16 < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // A new array of exactly iCnt entries is allocated only when the current one is too
            // short. Otherwise the existing entries are overwritten in place, and any entries
            // beyond iCnt keep their earlier values.
            if (astCountDownData.Length < iCnt)
            {
                this.astCountDownData = new CountDownData[iCnt];
                for(int i = 0; i < this.astCountDownData.Length; i++)
                {
                        this.astCountDownData[i] = new CountDownData();
                }
            }
            for (int i=0; i<iCnt;i++)
            {
                iRet = astCountDownData[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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
            // Unlike unpack, load turns off endian handling on srcBuf before reading, and the
            // change applies to the buffer the caller passed.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
            if(0 == cutVer || CSNotifyCountDownTime.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyCountDownTime.CURRVERSION;
            }
            if(CSNotifyCountDownTime.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iCnt is not bounded here; the number of entries read below is fixed at 16 whatever
            // iCnt holds.
            iRet = srcBuf.readUInt8(ref this.iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Ensures at least 16 entries exist, because load always reads all 16 slots, consuming
            // 1 + 16*8 = 129 bytes on success.
            if (16 > astCountDownData.Length)
            {
                this.astCountDownData = new CountDownData[16];
                for(int i = 0; i < this.astCountDownData.Length; i++)
                {
                        this.astCountDownData[i] = new CountDownData();
                }
            }
            for (int i=0; i<16;i++)
            {
                iRet = astCountDownData[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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

            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCnt]", "{0:d}",iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count line is emitted before this check, so a count above 16 returns an error
            // with that line already in destBuf.
            if (16 < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i=0; i<iCnt; i++)
            {
                // Null entries are skipped without output or error.
                if (null == astCountDownData[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astCountDownData]",i,true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed to nested entries unchanged; otherwise each entry is
                // printed one level deeper.
                if ( 0 > indent )
                {
                    iRet = astCountDownData[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astCountDownData[i].visualize(ref destBuf, indent+1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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

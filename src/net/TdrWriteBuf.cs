/*
 * Collects outgoing bytes in a circular buffer inherited from TdrBuf, appending at wendpos while
 * wbeginpos marks the oldest byte still held. append_to_buff works like the read buffer's version
 * but with unsigned lengths. It refuses a block that does not fit, and otherwise copies it in one
 * or two pieces around the end of data. The set_ writers turn a value into BitConverter bytes and
 * append them, mapping a refused append to TDR_ERR_SHORT_BUF_FOR_WRITE.
 */
using System;
using System.Text;

namespace net   
{
    public partial class TdrWriteBuf : TdrBuf
    {
        #region construct/destruct
        public TdrWriteBuf(UInt32 buf_size) : base(buf_size)
        {
            wbeginpos = 0;
            wendpos = 0;
        }

        #endregion

        #region field function
        public override uint getDataLen()
        {
            // The same wrap-aware count as on the read side: buff_len 16, wbeginpos 12, wendpos 4
            // gives 16 + 4 - 12 = 8 bytes held.
            return (wendpos >= wbeginpos) ? (wendpos - wbeginpos) : (buff_len + wendpos - wbeginpos);
        }

        public override uint getFreeLen()
        {
            // One slot stays empty so that equal positions mean empty; a fresh buffer of size 16
            // reports 15 free bytes.
            return (wbeginpos > wendpos) ? (wbeginpos - wendpos - 1) : (buff_len + wbeginpos - wendpos - 1);
        }

        /// <summary>
        /// This and the next two getters expose the ring's size and bounds; because held bytes may
        /// wrap past the end of data, all three are needed to locate them.
        /// </summary>
        public UInt32 getBuffLen()
        {
            return buff_len;
        }
        public UInt32 getWbeginpos()
        {
            return wbeginpos;
        }

        public UInt32 getWendpos()
        {
            return wendpos;
        }

        #endregion

        #region buffer将数据添加到尾部
        public bool append_to_buff(byte[] src,uint src_pos,uint len,bool bSwapWhenBigEndian)
        {
            if(getFreeLen()>=len)
            {
                // A single copy is enough when the block ends at or before the physical end;
                // wendpos then wraps to 0 if it lands exactly on buff_len.
                if((buff_len-wendpos )>=len)
                {
                    if(bSwapWhenBigEndian)
                    {
                        ByteOrder.Swap(src, (int)src_pos, data, (int)wendpos, (int)len);
                    }
                    else
                    {
                        Array.Copy(src, src_pos, data, wendpos, len);
                    }

                    wendpos += len;
                    if (wendpos == buff_len)
                    {
                        wendpos = 0;
                    }
                }
                else
                {
                    // Split copy: buff_len 16, wendpos 14, len 4 puts 2 bytes at 14-15 and 2 at
                    // 0-1, leaving wendpos at 2.
                    uint freeLen = buff_len - wendpos;
                    if (bSwapWhenBigEndian)
                    {
                        ByteOrder.Swap(src, (int)src_pos, data,(int) wendpos, (int)freeLen);
                        if (freeLen < len)
                        {
                            ByteOrder.Swap(src,(int)( src_pos + freeLen), data, 0, (int)(len - freeLen));
                        }
                    }
                    else
                    {
                        Array.Copy(src, src_pos, data, wendpos, freeLen);
                        if (freeLen < len)
                        {
                            Array.Copy(src, src_pos + freeLen, data, 0, len - freeLen);
                        }
                    }

                    wendpos = len - freeLen;
                }
                return true;
            }
            return false;
        }
        #endregion

        #region 操作数据
        /// <summary>
        /// A value that does not fit in the free space is not written and gives the short-buffer error.
        /// </summary>
        public TdrError.ErrorType set_uint8(Byte value)
        {
            return append_to_buff(new byte[] { value }, 0, sizeof(Byte), true) ? TdrError.ErrorType.TDR_NO_ERROR : TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
        }

        public TdrError.ErrorType set_int8(sbyte value)
        {
            return set_uint8((Byte)value);
        }

        public TdrError.ErrorType set_uint16(UInt16 value, bool swapWhenBigEndian = true)
        {
            // BitConverter.GetBytes gives the value in the machine's byte order. The swap flag
            // chooses between the ByteOrder.Swap path and a plain copy for those two bytes.
            return append_to_buff(BitConverter.GetBytes(value), 0, sizeof(UInt16), swapWhenBigEndian) ? TdrError.ErrorType.TDR_NO_ERROR : TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
        }

        public TdrError.ErrorType set_int16(Int16 value, bool swapWhenBigEndian = true)
        {
            // The cast keeps the bit pattern, so -1 is written as the two bytes of 0xFFFF.
            return set_uint16((UInt16)value, swapWhenBigEndian);
        }

        /// <summary>
        /// This writes the four BitConverter bytes, or nothing and the short-buffer error when they
        /// do not fit.
        /// </summary>
        public TdrError.ErrorType set_uint32(UInt32 value, bool swapWhenBigEndian = true)
        {
            return append_to_buff(BitConverter.GetBytes(value), 0, sizeof(UInt32), swapWhenBigEndian) ? TdrError.ErrorType.TDR_NO_ERROR : TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
        }

        public TdrError.ErrorType set_int32(Int32 value, bool swapWhenBigEndian = true)
        {
            return set_uint32((UInt32)value, swapWhenBigEndian);
        }

        public TdrError.ErrorType set_uint64(UInt64 value, bool swapWhenBigEndian = true)
        {
            return append_to_buff(BitConverter.GetBytes(value), 0, sizeof(UInt64), swapWhenBigEndian) ? TdrError.ErrorType.TDR_NO_ERROR : TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
        }

        public TdrError.ErrorType set_int64(Int64 value, bool swapWhenBigEndian = true)
        {
            // The same bit-preserving cast at 64 bits; all eight bytes are written, or none if
            // they do not fit.
            return set_uint64((UInt64)value, swapWhenBigEndian);
        }
        #endregion

    }
}

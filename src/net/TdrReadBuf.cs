/*
 * Holds received bytes in a circular buffer inherited from TdrBuf: rendpos marks where incoming
 * data is appended, and rbeginpos marks where the next read starts. append_to_buff copies a block
 * in at rendpos, splitting it in two when it runs past the end of data, and refuses it whole if it
 * does not fit. The get_ readers first check getDataLen against the value size. They then either
 * read at rbeginpos and advance it through move_rbegin, or, in the overloads taking read_pos, peek
 * at an offset without moving anything. Signed readers reuse the unsigned ones and reinterpret the
 * bits.
 */
using System;

namespace net
{
    public partial class TdrReadBuf : TdrBuf
    {
        #region construct/destruct
        /// <summary>
        /// Both positions start equal at zero, which getDataLen reads as an empty buffer.
        /// </summary>
        public TdrReadBuf(uint buf_size) : base(buf_size)
        {
            rbeginpos = 0;
            rendpos = 0;
        }
        #endregion

        #region field function
        public override UInt32 getDataLen()
        {
            // Data runs from rbeginpos up to but not including rendpos; when rendpos has wrapped
            // behind rbeginpos, the count goes across the end. Example: buff_len 8, rbeginpos 6,
            // rendpos 2 gives 8 + 2 - 6 = 4 bytes, at indexes 6, 7, 0 and 1.
            return (rendpos >= rbeginpos) ? (rendpos - rbeginpos) : (buff_len + rendpos - rbeginpos);
        }
        public override UInt32 getFreeLen()
        {
            // One slot is always left unused, so rbeginpos == rendpos can only mean empty. With
            // buff_len 8 and both positions 0 the free length is 7, so the buffer holds at most
            // buff_len - 1 bytes.
            return (rbeginpos > rendpos) ? (rbeginpos - rendpos - 1) : (buff_len + rbeginpos - rendpos - 1);
        }
        #endregion

        #region buffer将收到的数据添加到尾部
        public bool append_to_buff(byte[] src, int src_pos, int len, bool bSwapWhenBigEndian = true)
        {
            // The whole block must fit or nothing is copied and false is returned, so a caller
            // never gets a partial append.
            if (getFreeLen() >= len)
            {
                // The block fits between rendpos and the physical end of data, so one copy is
                // enough.
                if((buff_len-rendpos )>=len)
                {
                    if(bSwapWhenBigEndian)
                    {
                        ByteOrder.Swap(src, src_pos, data, (int)rendpos, len);
                    }
                    else
                    {
                        Array.Copy(src, src_pos, data, rendpos, len);
                    }
                    rendpos = rendpos + (uint)len;
                    // Landing exactly on the end wraps rendpos to 0, keeping it within
                    // 0..buff_len-1.
                    if (rendpos == buff_len)
                    {
                        rendpos = 0;
                    }
                }
                else
                {
                    // Here free_len bytes fill the tail of data and the rest go to the start.
                    // Example: buff_len 8, rendpos 6, len 4 copies 2 bytes to indexes 6-7 and 2
                    // bytes to 0-1, leaving rendpos at 2.
                    int free_len = (int)(buff_len - rendpos);
                    if (bSwapWhenBigEndian)
                    {
                        ByteOrder.Swap(src, src_pos, data, (int)rendpos, free_len);
                        if (free_len < len)
                        {
                            ByteOrder.Swap(src, src_pos+free_len, data, 0, len - free_len);
                        }
                    }
                    else
                    {
                        Array.Copy(src, src_pos, data, rendpos, free_len);
                        if (free_len < len)
                        {
                            Array.Copy(src, src_pos+free_len, data, 0, len - free_len);
                        }
                    }
                    rendpos = (uint)(len - free_len);

                }
                return true;
            }
            return false;
        }




        #endregion

        #region 操作数据

        public TdrError.ErrorType get_uint8(ref Byte result)
        {
            if (getDataLen() < sizeof(Byte))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_TDRBUF_FOR_READ;
            }
            // The byte at rbeginpos is taken first, then move_rbegin consumes it.
            result = data[rbeginpos];
            move_rbegin(sizeof(Byte));
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
        /// <summary>
        /// Peeks at offset read_pos from rbeginpos without consuming anything; read_pos + 1 bytes
        /// must be present. The modulo wraps the index: rbeginpos 7, read_pos 2, buff_len 8 reads
        /// data[1].
        /// </summary>
        public TdrError.ErrorType get_uint8(ref Byte result, uint read_pos)
        {
            if (getDataLen() < read_pos + sizeof(Byte))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_TDRBUF_FOR_READ;
            }
            result = data[(rbeginpos + read_pos) % buff_len];
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType get_int8(ref Byte result)
        {
            return get_uint8(ref result);
        }

        public TdrError.ErrorType get_uint16(ref UInt16 result, bool swapWhenBigEndian = true)
        {
            if (getDataLen() < sizeof(UInt16))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_TDRBUF_FOR_READ;
            }
            // move_rbegin runs only after data_read and only past the length check, so the read
            // position advances by the value's size only when enough bytes were there.
            data_read(ref result,rbeginpos, swapWhenBigEndian);
            move_rbegin(sizeof(UInt16));
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
        public TdrError.ErrorType get_uint16(ref UInt16 result, uint read_pos, bool swapWhenBigEndian = true)
        {
            if (getDataLen() < read_pos+sizeof(UInt16))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_TDRBUF_FOR_READ;
            }
            // The position rbeginpos + read_pos goes to data_read as it is, without the modulo
            // that the one-byte peek applies, and nothing is consumed.
            data_read(ref result, rbeginpos + read_pos, swapWhenBigEndian);

            return TdrError.ErrorType.TDR_NO_ERROR;
        }
        public TdrError.ErrorType get_int16(ref Int16 result, bool swapWhenBigEndian = true)
        {
            // The current result goes into the unsigned call, so a short buffer that reads nothing
            // gives the caller's original value back after the cast. Otherwise the bits are
            // reinterpreted, e.g. 0xFFFE becomes -2.
            UInt16 value = (UInt16)result;
            TdrError.ErrorType ret = get_uint16(ref value, swapWhenBigEndian);
            result = (Int16)value;
            return ret;
        }

        public TdrError.ErrorType get_uint32(ref UInt32 result, bool swapWhenBigEndian = true)
        {
            if (getDataLen() < sizeof(UInt32))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_TDRBUF_FOR_READ;
            }
            data_read(ref result, rbeginpos, swapWhenBigEndian);
            move_rbegin(sizeof(UInt32));
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
        public TdrError.ErrorType get_uint32(ref UInt32 result, uint read_pos, bool swapWhenBigEndian = true)
        {
            if (getDataLen() < read_pos + sizeof(UInt32))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_TDRBUF_FOR_READ;
            }
            data_read(ref result, rbeginpos + read_pos, swapWhenBigEndian);

            return TdrError.ErrorType.TDR_NO_ERROR;
        }
        public TdrError.ErrorType get_int32(ref Int32 result, bool swapWhenBigEndian = true)
        {
            // The same round trip at 32 bits: 0xFFFFFFFF read from the buffer becomes -1, and a
            // short buffer leaves result as it was.
            UInt32 value = (UInt32)result;
            TdrError.ErrorType ret = get_uint32(ref value, swapWhenBigEndian);
            result = (Int32)value;
            return ret;
        }

        public TdrError.ErrorType get_uint64(ref UInt64 result, bool swapWhenBigEndian = true)
        {
            if (getDataLen() < sizeof(UInt64))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_TDRBUF_FOR_READ;
            }
            data_read(ref result, rbeginpos, swapWhenBigEndian);
            move_rbegin(sizeof(UInt64));
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
        public TdrError.ErrorType get_uint64(ref UInt64 result, uint read_pos, bool swapWhenBigEndian = true)
        {
            if (getDataLen() < read_pos + sizeof(UInt64))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_TDRBUF_FOR_READ;
            }
            data_read(ref result, rbeginpos + read_pos, swapWhenBigEndian);

            return TdrError.ErrorType.TDR_NO_ERROR;
        }
        public TdrError.ErrorType get_int64(ref Int64 result, bool swapWhenBigEndian = true)
        {
            UInt64 value = (UInt64)result;
            TdrError.ErrorType ret = get_uint64(ref value, swapWhenBigEndian);
            result = (Int64)value;
            return ret;
        }
        #endregion
    }
}

using System;

namespace net
{
    /// <summary>
    /// Reading over a caller's array: integers arrive in network byte order (most significant
    /// byte first) unless disableEndian() was called, as the data-file loaders do. A read that
    /// needs more bytes than are left returns TDR_ERR_SHORT_BUF_FOR_READ and consumes nothing.
    /// </summary>
    public partial class TdrReadBuf
    {
        /// <summary>
        /// These are ring positions, used by move_rbegin and the data_read helpers rather than by
        /// the sequential reads.
        /// </summary>
        private UInt32 rbeginpos;
        private UInt32 rendpos;
        private bool isNetEndian = true;

        public TdrReadBuf(ref byte[] buf, int size) : base(buf, size)
        {
        }

        public void disableEndian()
        {
            isNetEndian = false;
        }

        public int getLeftSize()
        {
            // buff_len is cast to int so the difference is signed. A position past the end gives a
            // negative count, which makes every read fail.
            return (int)buff_len - position;
        }

        private TdrError.ErrorType read(int size, out UInt64 value)
        {
            value = 0;
            // The check comes before position moves, so a failed read consumes nothing and leaves
            // value at 0.
            if (getLeftSize() < size)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            for (int i = 0; i < size; i++)
            {
                // Bytes 01 02 03 04 build 0x01020304 in network order. With the endian flag off,
                // they are taken from the far end instead and build 0x04030201.
                int at = isNetEndian ? position + i : position + size - 1 - i;
                value = (value << 8) | data[at];
            }
            position += size;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType readUInt8(ref byte dest)
        {
            UInt64 v;
            TdrError.ErrorType ret = read(1, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (byte)v;
            return ret;
        }

        public TdrError.ErrorType readInt8(ref sbyte dest)
        {
            UInt64 v;
            TdrError.ErrorType ret = read(1, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (sbyte)v;
            return ret;
        }

        public TdrError.ErrorType readUInt16(ref UInt16 dest)
        {
            UInt64 v;
            TdrError.ErrorType ret = read(2, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (UInt16)v;
            return ret;
        }

        public TdrError.ErrorType readInt16(ref Int16 dest)
        {
            UInt64 v;
            TdrError.ErrorType ret = read(2, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (Int16)v;
            return ret;
        }

        public TdrError.ErrorType readUInt32(ref UInt32 dest)
        {
            UInt64 v;
            TdrError.ErrorType ret = read(4, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (UInt32)v;
            return ret;
        }

        public TdrError.ErrorType readInt32(ref Int32 dest)
        {
            UInt64 v;
            TdrError.ErrorType ret = read(4, out v);
            // The cast keeps the low 32 bits in an unchecked context, so 0xFFFFFFFF reads as -1.
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (Int32)v;
            return ret;
        }

        public TdrError.ErrorType readUInt64(ref UInt64 dest)
        {
            UInt64 v;
            TdrError.ErrorType ret = read(8, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = v;
            return ret;
        }

        public TdrError.ErrorType readInt64(ref Int64 dest)
        {
            UInt64 v;
            TdrError.ErrorType ret = read(8, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (Int64)v;
            return ret;
        }

        public TdrError.ErrorType readFloat(ref float dest)
        {
            UInt64 v;
            TdrError.ErrorType ret = read(4, out v);
            // The bits are reinterpreted, not converted: 0x3F800000 reads as 1.0f.
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = BitConverter.Int32BitsToSingle((Int32)v);
            return ret;
        }

        public TdrError.ErrorType readDouble(ref double dest)
        {
            UInt64 v;
            TdrError.ErrorType ret = read(8, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = BitConverter.Int64BitsToDouble((Int64)v);
            return ret;
        }

        /// <summary>
        /// Copies count bytes, the string with its closing zero, to the start of dest.
        /// </summary>
        public TdrError.ErrorType readCString(ref byte[] dest, int count)
        {
            // count includes the closing zero. Both checks run before the copy, so a failure
            // consumes nothing. A negative count is reported as a short buffer.
            if (count < 0 || getLeftSize() < count)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // dest must have room for all count bytes. A null dest is reported as a string that is
            // too long.
            if (null == dest || dest.Length < count)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            Array.Copy(data, position, dest, 0, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private void move_rbegin(UInt32 len)
        {
            // The position wraps modulo buff_len: with a length of 10, position 8 advanced by 5
            // lands on 3.
            rbeginpos = (rbeginpos + len) % buff_len;
        }

        private void data_read(ref UInt16 result, UInt32 pos, bool swapWhenBigEndian)
        {
            result = BitConverter.ToUInt16(ring_bytes(pos, sizeof(UInt16), swapWhenBigEndian), 0);
        }

        private void data_read(ref UInt32 result, UInt32 pos, bool swapWhenBigEndian)
        {
            result = BitConverter.ToUInt32(ring_bytes(pos, sizeof(UInt32), swapWhenBigEndian), 0);
        }

        private void data_read(ref UInt64 result, UInt32 pos, bool swapWhenBigEndian)
        {
            result = BitConverter.ToUInt64(ring_bytes(pos, sizeof(UInt64), swapWhenBigEndian), 0);
        }

        /// <summary>
        /// Gathers len bytes of the ring from pos on, wrapping past the array end.
        /// </summary>
        private byte[] ring_bytes(UInt32 pos, int len, bool swapWhenBigEndian)
        {
            byte[] bytes = new byte[len];
            for (int i = 0; i < len; i++)
            {
                // With a length of 10, pos 9 and len 4 read indices 9, 0, 1 and 2.
                bytes[i] = data[(pos + i) % buff_len];
            }
            if (swapWhenBigEndian)
            {
                // BitConverter reads the result in the machine's own byte order, so any swap has
                // to happen here, before conversion.
                ByteOrder.Swap(bytes, 0, bytes, 0, len);
            }
            return bytes;
        }
    }
}

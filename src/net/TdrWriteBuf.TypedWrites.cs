using System;

namespace net
{
    /// <summary>
    /// Writing into a caller's array, integers in network byte order (most significant byte
    /// first). A write that does not fit returns TDR_ERR_SHORT_BUF_FOR_WRITE and writes nothing.
    /// </summary>
    public partial class TdrWriteBuf
    {
        public const int size_UInt32 = 4;

        private UInt32 wbeginpos;
        private UInt32 wendpos;

        public TdrWriteBuf(ref byte[] buf, int size) : base(buf, size)
        {
        }

        /// <summary>
        /// Starts over on another array (or the same one): nothing written is kept.
        /// </summary>
        public void set(ref byte[] buf, int size)
        {
            data = buf;
            buff_len = (null == buf || size < 0) ? 0 : (UInt32)Math.Min(size, buf.Length);
            position = 0;
        }

        public byte[] getBeginPtr()
        {
            return data;
        }

        /// <summary>
        /// Skips count bytes, to be filled in later with writeUInt32(value, pos).
        /// </summary>
        public TdrError.ErrorType reserve(int count)
        {
            if (count < 0 || (int)buff_len - position < count)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private TdrError.ErrorType write(UInt64 value, int size, int pos)
        {
            if (pos < 0 || (int)buff_len - pos < size)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            for (int i = size - 1; i >= 0; i--)
            {
                data[pos + i] = (byte)value;
                value >>= 8;
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private TdrError.ErrorType write(UInt64 value, int size)
        {
            TdrError.ErrorType ret = write(value, size, position);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                position += size;
            }
            return ret;
        }

        public TdrError.ErrorType writeUInt8(byte src)
        {
            return write(src, 1);
        }

        public TdrError.ErrorType writeInt8(sbyte src)
        {
            return write((byte)src, 1);
        }

        public TdrError.ErrorType writeUInt16(UInt16 src)
        {
            return write(src, 2);
        }

        public TdrError.ErrorType writeInt16(Int16 src)
        {
            return write((UInt16)src, 2);
        }

        public TdrError.ErrorType writeUInt32(UInt32 src)
        {
            return write(src, 4);
        }

        /// <summary>
        /// Writes at pos, a place kept earlier with reserve; the write position does not move.
        /// </summary>
        public TdrError.ErrorType writeUInt32(UInt32 src, int pos)
        {
            return write(src, 4, pos);
        }

        public TdrError.ErrorType writeInt32(Int32 src)
        {
            return write((UInt32)src, 4);
        }

        public TdrError.ErrorType writeUInt64(UInt64 src)
        {
            return write(src, 8);
        }

        public TdrError.ErrorType writeInt64(Int64 src)
        {
            return write((UInt64)src, 8);
        }

        public TdrError.ErrorType writeFloat(float src)
        {
            return write((UInt32)BitConverter.SingleToInt32Bits(src), 4);
        }

        public TdrError.ErrorType writeDouble(double src)
        {
            return write((UInt64)BitConverter.DoubleToInt64Bits(src), 8);
        }

        /// <summary>
        /// Writes the first count bytes of src; the caller writes the closing zero after them.
        /// </summary>
        public TdrError.ErrorType writeCString(byte[] src, int count)
        {
            if (count < 0 || (int)buff_len - position < count)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            if (null == src || src.Length < count)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            Array.Copy(src, 0, data, position, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}

using System;

namespace net
{
    /// <summary>
    /// The byte store shared by TdrReadBuf and TdrWriteBuf. Built with a size, it is a ring of that
    /// many bytes; built over a caller's array, it reads or writes that array from its start.
    /// </summary>
    public abstract class TdrBuf
    {
        protected byte[] data;
        protected UInt32 buff_len;
        protected int position;

        protected TdrBuf(UInt32 buf_size)
        {
            data = new byte[buf_size];
            buff_len = buf_size;
        }

        /// <summary>
        /// A null array or a negative size gives an empty buffer, so every read or write on it
        /// returns the short-buffer error.
        /// </summary>
        protected TdrBuf(byte[] buf, int size)
        {
            data = buf;
            buff_len = (null == buf || size < 0) ? 0 : (UInt32)Math.Min(size, buf.Length);
            position = 0;
        }

        public abstract UInt32 getDataLen();
        public abstract UInt32 getFreeLen();

        public int getUsedSize()
        {
            return position;
        }
    }

    /// <summary>
    /// The ring buffers keep multi-byte values little-endian; bytes are reversed only on a
    /// big-endian machine.
    /// </summary>
    public static class ByteOrder
    {
        public static void Swap(byte[] src, int src_pos, byte[] dst, int dst_pos, int len)
        {
            Array.Copy(src, src_pos, dst, dst_pos, len);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(dst, dst_pos, len);
            }
        }
    }
}

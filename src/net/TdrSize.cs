namespace net
{
    /// <summary>
    /// Byte sizes of the length fields that precede strings and variable parts on the wire.
    /// </summary>
    public class TdrSize
    {
        public const int TDR_SIZE_UINT32 = 4;
        public const int sizeof_byte = 1;
        public const int sizeof_int = 4;
        public const int sizeof_uint32 = 4;
    }

    public class TdrSizeInfo
    {
        public const int size_Byte = 1;
        public const int size_UInt32 = 4;

        public class size_type
        {
            public const int UINT_SIZE = 4;
        }
    }

    public class TdrDef
    {
        public const int TDR_SIZEINFO_SIZE = 4;
    }
}

/*
 * Serializes a 32-bit IP value and a 16-bit port as one record. pack and unpack write and read the
 * two fields in that order, load reads the same two fields after disabling endian handling on the
 * read buffer, and visualize prints both in decimal. The byte-array wrappers check the caller's
 * array and delegate to the buffer overloads, which return the first non-success code.
 */
using tsf4g_tdr_csharp;
namespace net
{
    public class CSVoiceRoomAddressInfo: IPackable,IUnpackable,tsf4g_csharp_interface
    {
        /// <summary>
        /// Written first as 32 bits, followed by wPort as 16 bits; swapping them would change the
        /// layout that unpack and load expect.
        /// </summary>
        public uint dwIP;
        public ushort wPort;

        /// <summary>
        /// There are no arrays or nested records here, so neither the constructor nor construct has
        /// anything to set up.
        /// </summary>
        public CSVoiceRoomAddressInfo()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }

        /// <summary>
        /// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION, and one below BASEVERSION
        /// is rejected.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        /// <summary>
        /// Checks the array, then packs. buffer and usedSize are updated only when packing
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }

            TdrWriteBuf _buffer = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _error = pack(ref _buffer, cutVer);
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = _buffer.getBeginPtr();
                usedSize = _buffer.getUsedSize();
            }
            return _error;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = destBuf.writeUInt32(dwIP);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeUInt16(wPort);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// usedSize is set from the read buffer whether or not unpacking succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }

            TdrReadBuf _buffer = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = unpack(ref _buffer, cutVer);
            usedSize = _buffer.getUsedSize();
            return _error;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt32(ref dwIP);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt16(ref wPort);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }

            TdrReadBuf _buffer = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = load(ref _buffer, cutVer);
            usedSize = _buffer.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Reads the same two fields as unpack, but first calls disableEndian on the read buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {         
            srcBuf.disableEndian();
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt32(ref dwIP);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readUInt16(ref wPort);
            if (_error !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf _visualbuffer = new TdrVisualBuf();
            TdrError.ErrorType _error = visualize(ref _visualbuffer, indent, separator);
            buffer = _visualbuffer.getVisualBuf();
            return _error;
        }

        /// <summary>
        /// Prints both fields in decimal and stops at the first printing error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIP]", "{0:d}",dwIP);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }
      
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPort]", "{0:d}",wPort);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Returns INVALID_BUFFER_PARAMETER for an empty array or a size beyond its length;
        /// otherwise it returns the inner overload's result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf _buffer = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = getSizeInfo(_buffer, ref sizeInfo);
            return _error;
        }

        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

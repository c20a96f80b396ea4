/*
 * Converts one building entry, an 8-bit bBuildType followed by a 16-bit iLevel, to and from TDR
 * buffers, and prints it. The byte-array overloads validate the array, wrap it and call the buffer
 * overloads. These handle the two fields in the same order in pack, unpack and load, and load
 * first turns off endian handling. getSizeInfo is not supported.
 */
namespace net
{
    public class DBSgzOneBuilding : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// First field on the wire, written and read as an unsigned 8-bit value.
        /// </summary>
        public byte bBuildType;	/*ID*/
        /// <summary>
        /// Second field, a signed 16-bit value. Its position after bBuildType must stay the same in
        /// pack, unpack, load and visualize, or the readers will misread what pack wrote.
        /// </summary>
        public short iLevel;	/*LV*/

        /// <summary>
        /// Both versions are 1, so every cutVer, including 0, ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        // default constructor
        public DBSgzOneBuilding()
        {

        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

            return __ret;
        }

        /// <summary>
        /// Checks the buffer and packs into at most size bytes. buffer and usedSize are replaced
        /// only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType __ret = pack(ref destBuf, cutVer);
            if (__ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return __ret;
        }


        /// <summary>
        /// Stops at the first failed write. If there is room for bBuildType but not iLevel, that
        /// byte has been written and the writeInt16 error is returned.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

            if((cutVer == 0) || (CURRVERSION < cutVer))
            {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
            {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        __ret = destBuf.writeUInt8(bBuildType);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = destBuf.writeInt16(iLevel);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        return __ret;
        }


        /// <summary>
        /// usedSize is filled in on both success and failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType __ret = __ret = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return __ret;
        }


        /// <summary>
        /// Reads directly into the fields, so a failure on iLevel leaves a newly read bBuildType in
        /// place.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if((cutVer == 0) || (CURRVERSION < cutVer))
            {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
            {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        __ret = srcBuf.readUInt8(ref bBuildType);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readInt16(ref iLevel);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        return __ret;
        }


        /// <summary>
        /// Same buffer checks as unpack; usedSize is set even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType __ret = __ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return __ret;
        }


        /// <summary>
        /// Same field order as unpack, but the read buffer's endian handling is turned off first.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if((cutVer == 0) || (CURRVERSION < cutVer))
            {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
            {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        __ret = srcBuf.readUInt8(ref bBuildType);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = srcBuf.readInt16(ref iLevel);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        return __ret;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and returns whatever it holds, even after an
        /// error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType __ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return __ret;
        }

        /// <summary>
        /// Prints both fields in decimal, in wire order.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

            __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuildType]", "{0:d}", bBuildType);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        return __ret;
        }

        /// <summary>
        /// After the length checks it delegates, and the delegate always reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType __ret = getSizeInfo(srcBuf, ref sizeInfo);
	        return __ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
};

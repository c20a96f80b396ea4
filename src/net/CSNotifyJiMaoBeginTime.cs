/*
 * Serializes a message made of a count byte followed by up to two TimeStrPair entries, and reads
 * it back. pack and unpack use a variable layout in which only the first bNum entries follow the
 * count. load reads a fixed layout of the count plus both entries, and visualize renders the
 * fields as text. The byte[] overloads validate the array, wrap it in a TdrWriteBuf or TdrReadBuf
 * and delegate to the buffer overloads, which call the same method on each TimeStrPair with the
 * shared buffer and the resolved cutVer. Failures come back as a TdrError.ErrorType, and
 * processing stops at the first one.
 */
using System;
using System.Security;

namespace net
{
	public class CSNotifyJiMaoBeginTime: IPackable , IUnpackable 
, tsf4g_csharp_interface 
	{
	    /// <summary>
	    /// BASEVERSION and CURRVERSION bound the accepted cutVer; each serializer maps a cutVer of
	    /// 0, or one above CURRVERSION, to CURRVERSION before writing or reading.
	    /// </summary>
	    public static readonly UInt32 BASEVERSION = 1; 
	    public static readonly UInt32 CURRVERSION = 1; 

	    /// <summary>
	    /// Number of astTimeInfo entries that pack, unpack and visualize treat as present; each of
	    /// them rejects values above 2 with TDR_ERR_REFER_SURPASS_COUNT.
	    /// </summary>
	    public byte bNum; 
	    /// <summary>
	    /// Holds two entries after construction; unpack replaces it only when it is shorter than
	    /// bNum, so it never shrinks.
	    /// </summary>
	    public TimeStrPair[] astTimeInfo; 

		public CSNotifyJiMaoBeginTime()
		{
			// Preallocating both entries lets pack and load index up to two elements on a fresh
			// object without meeting a null.
			astTimeInfo = new TimeStrPair[2]; 
			for (int i = 0; i < 2; i++)
			{ 
				astTimeInfo[i] = new TimeStrPair();
			}
		}

		public TdrError.ErrorType construct()
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before any
            // buffer object is built.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are updated only on success; on failure the caller's values
                // are left as they were.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        // Example: a cutVer of 0 or 7 becomes 1, and a cutVer of 1 stays 1.
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

            // The count is written before the range checks below, so a call that then fails has
            // already put this byte into destBuf.
            iRet = destBuf.writeUInt8(bNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }

            // Example: bNum 3 fails here, while bNum 2 with a two-element array writes the count
            // and then two TimeStrPair encodings.
            if (2 < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (astTimeInfo.Length < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
	
		    // Only the first bNum entries are written, so with bNum 1 the second entry is left out
		    // of the output entirely.
		    for ( int ind1 = 0; ind1 < bNum; ind1++) 
		    {
                iRet = astTimeInfo[ind1].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking failed, reporting how far reading got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

            iRet = srcBuf.readUInt8(ref bNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }

            // This check runs before any allocation, so a count above 2 in incoming data never
            // drives array growth.
            if (2 < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Example: an array of length 2 with bNum 1 is kept as is, and entries past bNum keep
            // whatever they held before.
            if (astTimeInfo.Length < bNum)
		    {
                astTimeInfo = new TimeStrPair[bNum];
			    for (int i = 0; i < bNum; i++)
			    { 
				    astTimeInfo[i] = new TimeStrPair();
			    }
            }
	
		    for ( int ind1 = 0; ind1 < bNum; ind1++) 
		    {
                iRet = astTimeInfo[ind1].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is applied to the shared read buffer before any field is read, and
            // each nested TimeStrPair.load calls it again on the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

            iRet = srcBuf.readUInt8(ref bNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }

		    {
                // Unlike unpack, load reads both entries whatever bNum says, so the fixed layout
                // is one count byte followed by two TimeStrPair records.
                int buffLen = 2;
                if (astTimeInfo.Length < buffLen)
  		        {
			        astTimeInfo = new TimeStrPair[2];
			        for (int i = 0; i < 2; i++)
			        { 
				        astTimeInfo[i] = new TimeStrPair();
			        }
                }
                for (int ind1 = 0; ind1 < buffLen; ind1++) 
                {
                    iRet = astTimeInfo[ind1].load(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The count is printed first, and the check below then stops before touching any entry
            // if the count exceeds 2.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNum]", "{0:d}", bNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }
            if (2 < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int ind1 = 0; ind1 < bNum; ind1++)
            {
                // Null entries are skipped without any output, so the printed list can be shorter
                // than bNum.
                if (astTimeInfo[ind1] == null) { continue; }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTimeInfo]", ind1, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // A negative indent is passed unchanged to nested entries; otherwise each entry is
                // printed one level deeper than the count.
                if (0 > indent)
                {
                    iRet = astTimeInfo[ind1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astTimeInfo[ind1].visualize(ref destBuf, indent+1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so the
        /// byte[] overload returns the same result once its checks pass.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
}

}

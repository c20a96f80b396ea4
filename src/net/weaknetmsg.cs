/*
 * Converts a selector-driven message to and from byte buffers and renders it as text. Each
 * operation takes the selector from the caller rather than storing it, and only selector 0 maps to
 * a field: a 32-bit Reserve value. construct, load and visualize first ask select for a member
 * object and fall back to the selector test when it gives none. pack and unpack test the selector
 * directly.
 */
using System;


namespace net
{
    public class WeakNetMsg
    {
        /// <summary>
        /// This is the only data field, and it is read or written only when the selector is 0.
        /// </summary>
        public int Reserve;


        public WeakNetMsg()
        {
        }


        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

         
		/// <summary>
		/// Maps a selector to a member object. It returns null for every selector here, so callers
		/// continue with their own selector test.
		/// </summary>
		public tsf4g_csharp_interface select(Int64 selector)
		{
			return null;
		}

        /// <summary>
        /// With no member object, selector 0 sets Reserve to 0. Any other selector changes nothing
        /// and still returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct(Int64 selector)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface realMem = select(selector);
			if (realMem != null)
		    {
			    return realMem.construct();
		    }

            if (0 == selector)
            {
                Reserve = 0;
            }

            return iRet;
        }

        /// <summary>
        /// Checks the buffer length against size and packs through a write buffer. buffer and
        /// usedSize are assigned only on success.
        /// </summary>
        public TdrError.ErrorType pack(Int64 selector,ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return (iRet);
        }


        /// <summary>
        /// cutVer 0 or above 1 becomes 1. Selector 0 writes 4 bytes for Reserve. Any other selector
        /// writes nothing and succeeds, so the receiver must use the same selector to read the
        /// stream correctly.
        /// </summary>
        public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == selector)
            {
                iRet = destBuf.writeInt32(Reserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (iRet);
                }
            }

            return (iRet);
        }

        /// <summary>
        /// usedSize is set from the read buffer whether or not unpacking succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return (iRet);
        }

        /// <summary>
        /// Mirrors pack. Selector 0 reads 4 bytes into Reserve, and any other selector reads
        /// nothing and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == selector)
            {
                iRet = srcBuf.readInt32(ref Reserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (iRet);
                }
            }

            return (iRet);
        }

        public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(selector, ref destBuf, cutVer);

            usedSize = destBuf.getUsedSize();
            return (iRet);
        }

        /// <summary>
        /// disableEndian is applied to srcBuf before the version checks and before any read. After
        /// the select lookup, selector 0 reads Reserve the same way unpack does.
        /// </summary>
        public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface realMem = select(selector);
			if (realMem != null)
		    {
			    return realMem.load(ref srcBuf, cutVer);
    		}

            if (0 == selector)
            {
                iRet = srcBuf.readInt32(ref Reserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (iRet);
                }
            }

            return (iRet);
        }

        public TdrError.ErrorType visualize(Int64 selector,ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return (iRet);
        }

        /// <summary>
        /// Selector 0 prints Reserve in decimal. For any other selector, nothing is printed and the
        /// result is TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType visualize(Int64 selector,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface realMem = select(selector);
			if (realMem != null)
		    {
			    return realMem.visualize(ref destBuf, indent, separator);
		    }

            if (0 == selector)
            {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Reserve]","{0:d}", Reserve);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (iRet);
                }
            }

            return (iRet);
        }
    }
}

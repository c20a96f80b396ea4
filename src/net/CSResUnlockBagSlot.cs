/*
 * Serializes a fixed three-field reply (iResult, iBag, iSlot, each an Int32) to and from TDR
 * binary buffers and renders it as text. Each byte-array entry point validates the buffer, wraps
 * it in a TdrWriteBuf or TdrReadBuf and delegates to the buffer overload, which clamps cutver and
 * then handles the three fields in one fixed order. There is no count or array, so the message
 * always has the same three values.
 */
using System;

namespace net
{
    public class CSResUnlockBagSlot : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fields start at zero, the default for int, until unpack or load fills them.
        /// </summary>
        public CSResUnlockBagSlot()
        {
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        //to be compatible with C interface
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            return nRet;
        }

        public TdrError.ErrorType pack(
            ref byte[] szBuf,
            int iBuff,
            ref int iUsed,
            uint cutver)
        {
            // A null or empty array, or an iBuff larger than the array, is rejected before a
            // writer is built.
            if (null == szBuf || 0 == szBuf.GetLength(0)
            	|| iBuff > szBuf.GetLength(0))
            {
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref szBuf, iBuff);

            TdrError.ErrorType ret = this.pack(ref destBuf, cutver);

            // Only a complete pack replaces szBuf and reports iUsed; on failure both stay as
            // passed.
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
            	szBuf = destBuf.getBeginPtr();
            	iUsed = destBuf.getUsedSize();
            }

            return ret;
        }

        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutver)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutver of 0, or one above CURRVERSION, becomes CURRVERSION; with CURRVERSION 1, 0
            // becomes 1.
            if (cutver == 0 || CURRVERSION < cutver)
            {
            	cutver = CURRVERSION;
            }

            if (BASEVERSION > cutver)
            {
            	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Wire order is iResult, iBag, iSlot; unpack and load read back in exactly this order.
            nRet = destBuf.writeInt32(this.iResult);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            // iBag is written as an Int32 here, whereas the lock-slot notice writes its own iBag
            // as an Int16.
            nRet = destBuf.writeInt32(this.iBag);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = destBuf.writeInt32(this.iSlot);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            return nRet;
        }

        public TdrError.ErrorType unpack(
            ref byte[] szBuf,
            int iBuff,
            ref int iUsed,
            uint cutver)
        {
            if (null == szBuf || 0 == szBuf.GetLength(0)
            	|| iBuff > szBuf.GetLength(0))
            {
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref szBuf, iBuff);

            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutver);
            // iUsed is reported even when unpacking fails, showing how far the reader got.
            iUsed = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutver)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutver == 0 || CURRVERSION < cutver)
            {
            	cutver = CURRVERSION;
            }

            if (BASEVERSION > cutver)
            {
            	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readInt32(ref this.iResult);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iBag);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iSlot);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            return nRet;
        }

        public TdrError.ErrorType load(
            ref byte[] szBuf,
            int iBuff,
            ref int iUsed,
            uint cutver)
        {
            if (null == szBuf || 0 == szBuf.GetLength(0)
            	|| iBuff > szBuf.GetLength(0))
            {
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref szBuf, iBuff);

            TdrError.ErrorType ret = this.load(ref srcBuf, cutver);

            iUsed = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutver)
        {
            // load switches the reader with disableEndian before reading, which unpack never does.
            srcBuf.disableEndian();

            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutver == 0 || CURRVERSION < cutver)
            {
            	cutver = CURRVERSION;
            }

            if (BASEVERSION > cutver)
            {
            	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads the same three fields in the same order as unpack.
            nRet = srcBuf.readInt32(ref this.iResult);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iBag);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iSlot);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            return nRet;
        }

		public TdrError.ErrorType visualize(
			ref string szBuff,
			int indent,
			char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType ret = 
				this.visualize(ref destBuf, indent, separator);

			// szBuff receives the text produced so far, even on failure.
			szBuff = destBuf.getVisualBuf();

            return ret;
		}

        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Fields are printed in wire order, each with the caller's indent and separator.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBag]", "{0:d}", iBag);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSlot]", "{0:d}", iSlot);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            return nRet;
        }

		public TdrError.ErrorType getSizeInfo(
			byte[] szBuf,
			int iBuff,
			ref uint iSize)
		{
			// Same range checks as the other wrappers, but the array is used without a null test.
			if (szBuf.GetLength(0) == 0
				|| iBuff > szBuf.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref szBuf, iBuff);

			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref iSize);

			return ret;
		}

		public TdrError.ErrorType getSizeInfo(
			TdrReadBuf srcBuf,
			ref uint iSize)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves iSize unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public int iResult;	/* 结果 */
		public int iBag;	/* 背包ID */
		public int iSlot;	/* 格子ID */
	}
}

/*
 * Serializes a notice carrying a bag identifier and a variable-length list of locked slot numbers
 * (up to 160 Int16 values) to and from the TDR binary buffers, and renders it as text. Each
 * byte-array entry point validates the buffer, wraps it in a TdrWriteBuf or TdrReadBuf and
 * delegates to its buffer overload. pack and unpack carry only the first iLockSlotNum entries
 * after the count, while load reads a fixed block of 160 entries. iLockSlotNum and aiLockSlot are
 * shared state: the count must stay within 0..160 and within the array's length for pack and
 * visualize to succeed.
 */
using System;

namespace net
{
    public class CSNotifyBagSlotLockInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The array is allocated at the full 160 capacity, so pack accepts any count up to 160 and
        /// load can fill it in place without reallocating.
        /// </summary>
        public CSNotifyBagSlotLockInfo()
        {
            aiLockSlot = new Int16[160];

        }

        /// <summary>
        /// Both versions are 1, and every pack, unpack and load clamps the caller's cutver against
        /// them before touching the buffer.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        //to be compatible with C interface
        public TdrError.ErrorType construct()
        {
            // Returns TDR_NO_ERROR and leaves every field as it is.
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

            // On failure szBuf and iUsed are left as the caller passed them; only a complete pack
            // replaces szBuf with the writer's buffer and reports the bytes used.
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

            // A cutver of 0, or one above CURRVERSION, becomes CURRVERSION; for example 0 and 5
            // both become 1, and 1 stays 1.
            if (cutver == 0 || CURRVERSION < cutver)
            {
            	cutver = CURRVERSION;
            }

            if (BASEVERSION > cutver)
            {
            	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Wire order is iBag, then iLockSlotNum, then the listed entries; unpack reads in
            // exactly this order.
            nRet = destBuf.writeInt16(this.iBag);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = destBuf.writeInt16(this.iLockSlotNum);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            // The count has already been written when these range checks run, so a rejected count
            // still leaves the two header fields in the writer.
            if (0 > this.iLockSlotNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (160 < this.iLockSlotNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // A caller may replace aiLockSlot with a shorter array, in which case a count beyond
            // its length is refused rather than indexed.
            if (this.aiLockSlot.Length < this.iLockSlotNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the listed entries are written; with iLockSlotNum 3 the message is five Int16
            // values in total.
            for (int i0 = 0; i0 < this.iLockSlotNum; i0++)
            {
                nRet = destBuf.writeInt16(this.aiLockSlot[i0]);
                if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return nRet;
            }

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
            // iUsed is set even when unpacking fails, showing how far the reader advanced.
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

            nRet = srcBuf.readInt16(ref this.iBag);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt16(ref this.iLockSlotNum);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            if (0 > this.iLockSlotNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (160 < this.iLockSlotNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array only grows here: a longer existing array is kept, and entries past the new
            // count keep their earlier values.
            if (this.aiLockSlot.Length < this.iLockSlotNum)
            {
                this.aiLockSlot = new Int16[this.iLockSlotNum];
            }

            for (int i0 = 0; i0 < this.iLockSlotNum; i0++)
            {
                nRet = srcBuf.readInt16(ref this.aiLockSlot[i0]);
                if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return nRet;
            }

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
            // load switches the reader with disableEndian before any read, which unpack never
            // does.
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

            nRet = srcBuf.readInt16(ref this.iBag);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            // Unlike unpack, the count read here is not range-checked before the entries are read.
            nRet = srcBuf.readInt16(ref this.iLockSlotNum);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            if (this.aiLockSlot.Length < 160)
            {
                this.aiLockSlot = new Int16[160];
            }

            // All 160 entries are read whatever the count says, so a count of 3 still consumes 162
            // Int16 values in total.
            for (int i0 = 0; i0 < 160; i0++)
            {
                nRet = srcBuf.readInt16(ref this.aiLockSlot[i0]);
                if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return nRet;
            }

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

			// szBuff receives whatever text was produced, even if visualizing stopped early with
			// an error.
			szBuff = destBuf.getVisualBuf();

            return ret;
		}

        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBag]", "{0:d}", iBag);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLockSlotNum]", "{0:d}", iLockSlotNum);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            // The count is printed before it is checked, so an out-of-range count still appears in
            // the text ahead of the error.
            if (0 > this.iLockSlotNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (160 < this.iLockSlotNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // printArray receives the count so the heading for the entries reflects how many
            // follow.
            nRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiLockSlot]", this.iLockSlotNum);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            // Entries are printed one after another, each followed by a space. A single
            // separator follows the whole list.
            for (int i0 = 0; i0 < this.iLockSlotNum; i0++)
            {
                nRet = destBuf.sprintf("{0:d} ",  this.aiLockSlot[i0]);
                if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return nRet;
            }

            nRet = destBuf.sprintf("{0}", separator);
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

		public Int16 iBag;
		/// <summary>
		/// Number of meaningful entries at the front of aiLockSlot; pack, unpack and visualize
		/// require 0..160.
		/// </summary>
		public Int16 iLockSlotNum;
		/// <summary>
		/// Slot values; only indexes below iLockSlotNum are carried by pack and unpack, but load
		/// overwrites all 160.
		/// </summary>
		public Int16[] aiLockSlot;
	}
}

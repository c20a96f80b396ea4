/*
 * Serializes a cool-down list to and from TDR binary buffers and renders it as text, in two
 * classes: CSNotifyCoolDownInfo holds a count and an array of up to 100 CoolDownInfo records, and
 * CoolDownInfo holds four Int32 fields. The outer pack, unpack and load write or read the count
 * and then call the same method on each record in turn, passing the same buffer and cutver so
 * records follow one another in the stream. pack and unpack handle only the first iNum records,
 * while load reads all 100. visualize prints the count and then each record, indenting nested
 * fields one level deeper.
 */
using System;

namespace net
{
    public class CSNotifyCoolDownInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyCoolDownInfo()
        {
            // Every one of the 100 slots gets its own CoolDownInfo up front, so pack and load can
            // call into any record up to the capacity without meeting a null element.
            astCoolDownList = new CoolDownInfo[100];
            for (int i = 0; i < 100; i++)
            {
                astCoolDownList[i] = new CoolDownInfo();
            }
        }

        /// <summary>
        /// Both versions are 1; the outer class and each record clamp cutver against their own
        /// constants.
        /// </summary>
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

            // Only a complete pack replaces szBuf with the writer's buffer and sets iUsed; on
            // failure both are left as passed.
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

            // A cutver of 0, or one above CURRVERSION, becomes CURRVERSION; with CURRVERSION 1, a
            // request for 3 becomes 1.
            if (cutver == 0 || CURRVERSION < cutver)
            {
            	cutver = CURRVERSION;
            }

            if (BASEVERSION > cutver)
            {
            	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written as an Int32 before it is checked, so a rejected count still
            // leaves its value in the writer.
            nRet = destBuf.writeInt32(this.iNum);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            if (0 > this.iNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (100 < this.iNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // A caller may install a shorter array, in which case a count beyond its length is
            // refused instead of indexed.
            if (this.astCoolDownList.Length < this.iNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Each record packs itself into the same writer, so with iNum 2 the stream is the
            // count followed by two four-field records, eight Int32 values after the count.
            for (int i0 = 0; i0 < this.iNum; i0++)
            {
                // The clamped cutver is handed down, so each record applies its own version checks
                // to the same value.
                nRet = this.astCoolDownList[i0].pack(ref destBuf, cutver);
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
            // iUsed is reported even on failure, showing how far the reader got before stopping.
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

            nRet = srcBuf.readInt32(ref this.iNum);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            // The count is validated before any record is read, so an out-of-range count consumes
            // only the count itself.
            if (0 > this.iNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (100 < this.iNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is replaced only when it is too short, and the new array holds exactly
            // iNum fresh records; a longer existing array is kept and records past the count keep
            // their earlier values.
            if (this.astCoolDownList.Length < this.iNum)
            {
                this.astCoolDownList = new CoolDownInfo[this.iNum];
                for (int I = 0; I < this.iNum; I++)
                {
                    this.astCoolDownList[I] = new CoolDownInfo();
                }
            }

            for (int i0 = 0; i0 < this.iNum; i0++)
            {
                // Records are read in place into existing instances, so the array must contain no
                // null element below iNum.
                nRet = this.astCoolDownList[i0].unpack(ref srcBuf, cutver);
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
            // load switches the reader with disableEndian before reading, which unpack never does;
            // each record's load repeats the call on the same reader.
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

            // Unlike unpack, the count read here is not range-checked before the records are read.
            nRet = srcBuf.readInt32(ref this.iNum);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            // The full 100-record capacity is guaranteed here because load always reads that many
            // records.
            if (this.astCoolDownList.Length < 100)
            {
                this.astCoolDownList = new CoolDownInfo[100];
                for (int I = 0; I < 100; I++)
                {
                    this.astCoolDownList[I] = new CoolDownInfo();
                }
            }

            // All 100 records are read whatever iNum says, so a count of 2 still consumes one
            // Int32 plus 100 four-field records.
            for (int i0 = 0; i0 < 100; i0++)
            {
                nRet = this.astCoolDownList[i0].load(ref srcBuf, cutver);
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

			// szBuff receives the text produced so far, even when visualizing stopped with an
			// error.
			szBuff = destBuf.getVisualBuf();

            return ret;
		}

        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNum]", "{0:d}", iNum);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            // The count is printed before it is range-checked, so an out-of-range value still
            // appears ahead of the error.
            if (0 > this.iNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (100 < this.iNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i0 = 0; i0 < this.iNum; i0++)
            {
                // A null element below iNum is skipped without output instead of failing the whole
                // dump.
                if (null == this.astCoolDownList[i0])
                    continue;

                // The label for each record carries its index, which identifies which list
                // position the nested fields that follow belong to.
                nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCoolDownList]", i0, true);
                if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return nRet;

                // A negative indent is passed through unchanged, while zero or above is increased
                // by one for the nested record; for example indent 0 prints record fields at 1,
                // and -1 stays at -1.
                if ( 0 > indent)
                {
                    nRet = astCoolDownList[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    nRet = astCoolDownList[i0].visualize(ref destBuf, indent + 1, separator);
                }
                if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return nRet;
            }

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

		/// <summary>
		/// Number of meaningful records at the front of astCoolDownList; pack, unpack and visualize
		/// require 0..100.
		/// </summary>
		public Int32 iNum;
		/// <summary>
		/// Record storage; pack and unpack use only the first iNum entries, while load fills all
		/// 100.
		/// </summary>
		public CoolDownInfo[] astCoolDownList;
	}

    /// <summary>
    /// One fixed-size record of four Int32 fields with no count or array, so every method reads or
    /// writes the same four values in the same order.
    /// </summary>
    public class CoolDownInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fields start at zero, the default for Int32, until one of the read methods fills them.
        /// </summary>
        public CoolDownInfo()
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

            // On failure the caller's buffer and iUsed stay untouched.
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

            // A cutver of 0, or one above CURRVERSION, becomes CURRVERSION before the base check.
            if (cutver == 0 || CURRVERSION < cutver)
            {
            	cutver = CURRVERSION;
            }

            if (BASEVERSION > cutver)
            {
            	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Field order is iType, iStartTime, iLastTime, iLeftTime; unpack, load and visualize
            // use the same order, and the outer list depends on it to find where the next record
            // starts.
            nRet = destBuf.writeInt32(this.iType);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = destBuf.writeInt32(this.iStartTime);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = destBuf.writeInt32(this.iLastTime);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = destBuf.writeInt32(this.iLeftTime);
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
            // iUsed is set even when a field read fails.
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

            nRet = srcBuf.readInt32(ref this.iType);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iStartTime);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iLastTime);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iLeftTime);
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
            // When reached from the outer load, this repeats the disableEndian call on the shared
            // reader before each record.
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

            // Reads the same four fields in the same order as unpack; the difference between the
            // two is the disableEndian call above.
            nRet = srcBuf.readInt32(ref this.iType);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iStartTime);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iLastTime);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iLeftTime);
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

            // Each field is printed on its own, with the indent and separator passed in by the
            // caller.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastTime]", "{0:d}", iLastTime);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftTime]", "{0:d}", iLeftTime);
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

		public Int32 iType;
		public Int32 iStartTime;
		public Int32 iLastTime;
		public Int32 iLeftTime;
	}
}

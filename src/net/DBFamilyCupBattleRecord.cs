/*
 * Serializes a list of up to 32 DBFamilyCupRecordEntry values as an Int32 count followed by the
 * entries, and hands each entry to the entry type's own pack, unpack, load and visualize. The
 * byte[] overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf and forward to the
 * buffer overloads, which do the field work. pack and unpack follow iCount, while load reads all
 * 32 slots whatever the count, so the two read paths expect different layouts of the same data.
 * visualize prints the count and then each entry one indent level deeper.
 */
using System;

namespace net
{
	public class DBFamilyCupBattleRecord : IPackable, IUnpackable, tsf4g_csharp_interface
	{	
		/// <summary>
		/// There is nothing to set up, so this always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            // Rejects a null or empty array, or a size larger than the array, before anything is
            // written.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size); 
 
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's buffer and usedSize change only on success; on any error both keep
                // the values they had.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Version clamp: 0 or anything above CURRVERSION means the newest layout. With both
            // bounds at 5, a cutVer of 0 or 9 becomes 5, and 1 to 4 fail at the next check.
            if (cutVer == 0 || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION; 
            }

            if (BASEVERSION > cutVer) 
            { 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }


            // The count goes out first so that a reader of this layout knows how many entries
            // follow.
            ret = destBuf.writeInt32((Int32)this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            if( 0 > this.iCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // The list holds at most 32 entries; a count of 33 is refused here.
            if( 32 < this.iCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Trips only if astRecord was replaced by a shorter array; the constructor's 32 slots
            // always pass.
            if( this.astRecord.Length < this.iCount)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the first iCount slots are written. With iCount 3 the output is one Int32 and
            // then three entries of two Int32 each, seven Int32 values in all.
            for (int i = 0; i < this.iCount; ++i)
            {
                ret = this.astRecord[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return  ret;
                }
            }

			
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // usedSize is set even when unpacking fails, so it shows how far reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION; 
            }

            if (BASEVERSION > cutVer) 
            { 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }


            // The count is read into iCount first and must lie in 0 to 32 before any entry is
            // read.
            ret = srcBuf.readInt32(ref this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if( 0 > this.iCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if( 32 < this.iCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is only grown, never shrunk: the constructor's 32 slots are reused as they
            // are, and slots past iCount keep whatever they held before.
            if (this.astRecord.Length < this.iCount)
            {
                // A replacement array is exactly iCount long and filled with new entries, so no
                // slot read below is null.
                this.astRecord = new DBFamilyCupRecordEntry[this.iCount];
                for (int i = 0; i < this.iCount; ++i)
                {
                    this.astRecord[i] = new DBFamilyCupRecordEntry();
                }
            }

            for (int i = 0; i < this.iCount; ++i)
            {
                ret = this.astRecord[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return  ret;
                }
            }

			
			return ret;
		}
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the reader before any read, and it reads
            // a fixed-size block.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION; 
            }

            if (BASEVERSION > cutVer) 
            { 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }


            // Unlike in unpack, this count is not range-checked; it only records how many of the
            // 32 slots are in use.
            ret = srcBuf.readInt32(ref this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // array fields have default initializer anyway..., but obj pointer should be initialized before use
            if (this.astRecord.Length < 32)
            {
                // Always 32 slots, so the loop below can index every one of them, even after an
                // unpack left a shorter array.
                this.astRecord = new DBFamilyCupRecordEntry[32];
                for (int i = 0; i < 32; ++ i)
                {
                    this.astRecord[i] = new DBFamilyCupRecordEntry();
                }
            }

            // Reads every slot whatever iCount says. With iCount 3, all 32 entries are still read,
            // so the input must hold the full block.
            for (int i = 0; i < 32; ++ i)
            {
                ret = this.astRecord[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret; 
                }
            }

            return ret;
        }
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
            TdrVisualBuf visualBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return iRet;

		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]" , "{0:d}", this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // The same 0 to 32 bounds as pack apply; an out-of-range count stops the output after
            // the count line.
            if( 0 > this.iCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if( 32 < this.iCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < this.iCount; ++i)
            {
                // Null slots are skipped without printing a header for them.
                if (null == this.astRecord[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecord]"  , i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed on unchanged, so entries print at the same level;
                // otherwise each nesting level adds one.
                if (0 > indent)
                {
                    iRet = this.astRecord[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astRecord[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return  iRet;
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
            
            // The buffer overload below always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so this does
            // too whenever the array passes the checks.
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

            return ret;
		}
		/// <summary>
		/// The number of leading astRecord slots in use; pack, unpack and visualize accept 0 to 32.
		/// </summary>
		public Int32 iCount;
        
		public DBFamilyCupRecordEntry[] astRecord;


        /// <summary>
        /// Both are 5, so only layout version 5 is accepted; the clamp maps 0 and higher values to
        /// it.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 5;
        public static readonly UInt32 CURRVERSION = 5;

        /// <summary>
        /// Preallocates all 32 entries so that pack, load and visualize can index the slots without
        /// creating them first.
        /// </summary>
        public DBFamilyCupBattleRecord()
        {
            this.astRecord = new DBFamilyCupRecordEntry[32];
            for (int i = 0; i < 32; ++ i)
            {
                this.astRecord[i] = new DBFamilyCupRecordEntry();
            }
        }
	}

} // namespace net

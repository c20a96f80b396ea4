/*
 * Holds two Int32 values, iJoinTime then iMatchType, and writes and reads them in that order.
 * DBFamilyCupBattleRecord packs, unpacks, loads and prints each of its slots through these
 * methods. The byte[] overloads check the array, wrap it in a reader or writer and forward to the
 * buffer overloads. pack, unpack and load share the same two-field layout, and load also calls
 * disableEndian on the reader before reading.
 */
using System;

namespace net
{
	public class DBFamilyCupRecordEntry : IPackable, IUnpackable, tsf4g_csharp_interface
	{	
		/// <summary>
		/// There is nothing to set up, so this always succeeds.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            // Rejects a null or empty array, or a size larger than the array.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size); 
 
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are updated only when packing succeeds.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // With both bounds at 5, a cutVer of 0 or anything above 5 becomes 5, and 1 to 4 fail
            // below.
            if (cutVer == 0 || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION; 
            }

            if (BASEVERSION > cutVer) 
            { 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }


            // The field order is the wire order, so every read path must take iJoinTime before
            // iMatchType.
            ret = destBuf.writeInt32((Int32)this.iJoinTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32((Int32)this.iMatchType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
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

            // usedSize is set even on failure, so it shows how far reading got.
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


            // A failure on the first field returns at once and leaves iMatchType as it was.
            ret = srcBuf.readInt32(ref this.iJoinTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iMatchType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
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
            // When the battle record list loads its entries, this runs again on a reader the list
            // has already switched the same way.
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


            ret = srcBuf.readInt32(ref this.iJoinTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iMatchType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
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

            // Each field is printed under its bracketed name with the "{0:d}" decimal format, at
            // the indent the caller chose.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJoinTime]" , "{0:d}", this.iJoinTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMatchType]" , "{0:d}", this.iMatchType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
            // too once the array passes the checks.
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

            return ret;
		}
		public Int32 iJoinTime;
        
		public Int32 iMatchType;

        /// <summary>
        /// Only layout version 5 is accepted.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 5;
        public static readonly UInt32 CURRVERSION = 5;
	}

} // namespace net

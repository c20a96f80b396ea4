/*
 * Request message with two Int32 values, iType then iAwardIndex, and no arrays or count fields.
 * The byte-array overloads check the array and delegate to the TdrWriteBuf and TdrReadBuf
 * overloads. pack and unpack write and read the two fields in that order and stop at the first
 * error. load reads the same two fields after calling disableEndian on the buffer, and visualize
 * prints each one as a labelled line.
 */
namespace net
{
    public class CSReqGetFightPowerUpgradeAward : IPackable, IUnpackable, tsf4g_csharp_interface 
    { 
		public int iType;
		public int iAwardIndex;

		/// <summary>
		/// Nothing needs allocating; both ints start at 0.
		/// </summary>
		public CSReqGetFightPowerUpgradeAward ()
		{
		}
		public  readonly static uint BASEVERSION = 1;
		public  readonly static uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size beyond its length. buffer and usedSize are
		/// replaced only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((buffer == null) || (buffer.GetLength(0)==0) || size>buffer.GetLength(0))
			{
			  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)  
		{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		 // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both constants at 1, an
		 // input of 0, 1 or 9 resolves to 1.
		 if(cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The two values are written back to back with no labels, so this order must match unpack
		// and load: iType first, then iAwardIndex.
		ret = destBuf.writeInt32(iType);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = destBuf.writeInt32(iAwardIndex);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		 return ret;
		}

		/// <summary>
		/// usedSize is taken from the read buffer whether or not decoding succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((buffer == null) || (buffer.GetLength(0)==0) || size>buffer.GetLength(0))
			{
			  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)  
		{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		 if(cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// If reading iType fails, the method returns at once and iAwardIndex keeps its previous
		// value.
		ret = srcBuf.readInt32(ref iType);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iAwardIndex);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((buffer == null) || (buffer.GetLength(0)==0) || size>buffer.GetLength(0))
			{
			  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads the same layout as unpack; the only difference is the disableEndian call on the
		/// buffer before reading.
		/// </summary>
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)  
		{
		srcBuf.disableEndian();

		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		 if(cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref iType);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iAwardIndex);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		return ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Prints iType and then iAwardIndex, each formatted with "{0:d}", and stops at the first
		/// failing print.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iType]","{0:d}",iType); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iAwardIndex]","{0:d}",iAwardIndex); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}

		 return ret;
		}

		/// <summary>
		/// Checks only the array length and size, then forwards. The inner overload always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
		{
			if((buffer.GetLength(0)==0) || size>buffer.GetLength(0))
			{
			  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}

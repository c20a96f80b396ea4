/*
 * Holds three scalar fields, a step byte, a 32-bit time and an award byte, and moves them to and
 * from a byte stream in that fixed order. There are no arrays or nested records, so pack, unpack
 * and load each handle exactly these three values. load differs from unpack only by calling
 * disableEndian on the buffer first. Each byte[] overload wraps the buffer and delegates to the
 * stream overload, which stops at the first error.
 */
namespace net
{
    public class PlayerLoverTaskData : IPackable, IUnpackable, tsf4g_csharp_interface
    {   
			public byte bCurrTaskStep;

			public int iAcceptTime;

			public byte bAward;




			/// <summary>
			/// BASEVERSION and CURRVERSION are both 6. A cutVer of 0 or above 6 becomes 6, while 1
			/// to 5 fail with TDR_ERR_CUTVER_TOO_SMALL before anything is read or written.
			/// </summary>
			public static readonly uint BASEVERSION = 6;
			public static readonly uint CURRVERSION = 6;
 
      /// <summary>
      /// Returns no error and leaves all three fields unchanged.
      /// </summary>
      public TdrError.ErrorType construct()
      {
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
      }


      /// <summary>
      /// Writes buffer and usedSize back only on success. On failure the caller's values stay as
      /// passed.
      /// </summary>
      public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
          buffer = destBuf.getBeginPtr();
          usedSize = destBuf.getUsedSize();
        }

        return ret;
      }

      /// <summary>
      /// Writes the step, the time and the award in this order. unpack and load read them back in
      /// the same order.
      /// </summary>
      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
      {
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = destBuf.writeUInt8(bCurrTaskStep);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = destBuf.writeInt32(iAcceptTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = destBuf.writeUInt8(bAward);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

		return iRet;
      }




      /// <summary>
      /// usedSize is set even on failure and then shows how far reading got.
      /// </summary>
      public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
      {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
      }

      /// <summary>
      /// If a later read fails, the fields already read keep their new values.
      /// </summary>
      public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
      {
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt8(ref bCurrTaskStep);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iAcceptTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bAward);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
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
        TdrError.ErrorType ret = load(ref srcBuf,cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
      }


      /// <summary>
      /// Same field order as unpack, preceded by disableEndian on the source buffer.
      /// </summary>
      public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
      {
        srcBuf.disableEndian();
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt8(ref bCurrTaskStep);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iAcceptTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bAward);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

		return iRet;
      }

      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
      }

      /// <summary>
      /// Prints each field as a decimal number through the {0:d} format, including the two byte
      /// fields.
      /// </summary>
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			  // Returns on the first print error, so later fields are then missing from the
			  // output.
			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrTaskStep]", "{0:d}", bCurrTaskStep);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAcceptTime]", "{0:d}", iAcceptTime);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAward]", "{0:d}", bAward);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }
		return iRet;
      }

      /// <summary>
      /// Checks the buffer length and size, then delegates. The result is always the not-set error.
      /// </summary>
      public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
      {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret =  getSizeInfo( srcBuf,  ref sizeInfo);
        return ret;
      }

      /// <summary>
      /// Ignores srcBuf, leaves sizeInfo unchanged and always returns
      /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
      {


        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }
    }
}

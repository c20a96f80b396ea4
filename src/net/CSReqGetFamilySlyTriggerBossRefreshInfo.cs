/*
 * Converts a request record holding a single int, iReserve, to and from TDR byte buffers, and
 * renders it as text. The byte-array wrappers check the array and wrap it in a TdrWriteBuf or
 * TdrReadBuf for the overloads that do the work. load differs from unpack only in calling
 * disableEndian on the reader first.
 */
namespace net
{
	public class CSReqGetFamilySlyTriggerBossRefreshInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSReqGetFamilySlyTriggerBossRefreshInfo ()
		{
		}

		/// <summary>
		/// With both versions at 1, a cut version of 0 or anything above 1 is clamped to 1 by pack,
		/// unpack and load.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size above its length. buffer and usedSize change
		/// only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

		    // iReserve is the only field, so the packed form consists of this one value alone.
		    iRet = destBuf.writeInt32(iReserve);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }



			return iRet;
		}

		/// <summary>
		/// usedSize is assigned from the reader whether or not unpacking succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);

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

		    // Reads the single field written by pack. A failed read leaves iReserve with its
		    // previous value.
		    iRet = srcBuf.readInt32(ref iReserve);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }



			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load( ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian runs before the version clamp, so it takes effect on srcBuf even if
			// the version check fails.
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

		    iRet = srcBuf.readInt32(ref iReserve);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }



			return iRet;
		}

		/// <summary>
		/// buffer receives the rendered text even when printing reports an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		    // Prints iReserve in decimal under its bracketed name, at the caller's indent.
		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iReserve]", "{0:d}", iReserve);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }



			return iRet;
		}

		// Unsupport sizeInfo method
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks the array length and size before deferring to the reader overload, which
			// returns one fixed code.
			if ( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		// Unsupport sizeInfo method
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// The sole field. This class only copies it and never checks its value.
		/// </summary>
		public int iReserve;
	}
}

/*
 * Converts a record of eight fields, one of them a nested Point2D, to and from TDR byte buffers,
 * and renders it as text. The byte-array wrappers check the array and wrap it in a TdrWriteBuf or
 * TdrReadBuf for the overloads that do the work. An enclosing record's loops also call those
 * overloads directly for each entry. pack, unpack and load walk the fields in one order and hand
 * the position to nPosition's matching method, passing the same reader or writer and the clamped
 * cut version. As a result, the position's bytes sit between iMapStaticID and iLevel. load differs
 * from unpack only in calling disableEndian on the reader first.
 */
namespace net
{
	public class CSFamilySlyTriggerMonsterRefreshInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// nPosition is created here because pack, unpack, load and visualize all call its methods
		/// directly, without creating it themselves.
		/// </summary>
		public CSFamilySlyTriggerMonsterRefreshInfo ()
		{
				nPosition = new Point2D();

		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Only reports TDR_NO_ERROR. nPosition comes from the constructor, not from here.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size above the array's length. buffer and usedSize
		/// change only when packing succeeds.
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
			// The clamped cutVer, not the caller's value, is what nPosition.pack receives below.
			// For example, a request for version 3 reaches it as 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

		    // The packed order is dwNpcNO, bIsWorldBoss, bCountryID, dwRemainBloodPercent,
		    // dwRefreshTime, iMapStaticID, then the position, then iLevel. unpack and load must
		    // follow the same order.
		    iRet = destBuf.writeUInt32(dwNpcNO);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeUInt8(bIsWorldBoss);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeUInt8(bCountryID);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeUInt32(dwRemainBloodPercent);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeUInt32(dwRefreshTime);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeInt32(iMapStaticID);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

			// The position is packed inline through the same writer, so its bytes follow
			// iMapStaticID directly. Its own checks and error codes apply, and any failure ends
			// this pack with the earlier fields already written.
			iRet = nPosition.pack(ref destBuf,cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		    iRet = destBuf.writeInt32(iLevel);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }



			return iRet;
		}

		/// <summary>
		/// usedSize is assigned from the reader whether or not unpacking succeeded. buffer itself
		/// is never reassigned.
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

		    iRet = srcBuf.readUInt32(ref dwNpcNO);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bIsWorldBoss);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bCountryID);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt32(ref dwRemainBloodPercent);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt32(ref dwRefreshTime);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readInt32(ref iMapStaticID);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

			// Reads the position from the same reader, at the place where pack wrote it. A failure
			// here leaves iLevel unread, with its old value.
			iRet = nPosition.unpack( ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		    iRet = srcBuf.readInt32(ref iLevel);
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

		/// <summary>
		/// disableEndian is applied before the version check, and the nested position below is read
		/// with load, so the whole record stays on the load path.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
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

		    iRet = srcBuf.readUInt32(ref dwNpcNO);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bIsWorldBoss);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bCountryID);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt32(ref dwRemainBloodPercent);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt32(ref dwRefreshTime);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readInt32(ref iMapStaticID);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

			// Calls load, not unpack, on the position, so the nested read follows the same path as
			// this record's own fields.
			iRet = nPosition.load( ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		    iRet = srcBuf.readInt32(ref iLevel);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }



			return iRet;
		}

		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even when printing
		/// fails partway.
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


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwNpcNO]", "{0:d}", dwNpcNO);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    // These two single-byte fields are printed as two-digit hexadecimal with a 0x prefix
		    // instead of in decimal. A value of 10 appears as 0x0a.
		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bIsWorldBoss]", "0x{0:x2}", bIsWorldBoss);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bCountryID]", "0x{0:x2}", bCountryID);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwRemainBloodPercent]", "{0:d}", dwRemainBloodPercent);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwRefreshTime]", "{0:d}", dwRefreshTime);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMapStaticID]", "{0:d}", iMapStaticID);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }

			// Print name info first
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[nPosition]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		    // print current struct info
			// The current struct is nested in a root struct
		    if ( 0 > indent)
		    {
		        // With a negative indent, the position is printed at that same indent. The else
		        // branch nests it one level deeper, so an indent of 2 becomes 3.
		        iRet = nPosition.visualize( ref destBuf, indent, separator);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
		    }
		    else
		    {
		        iRet = nPosition.visualize( ref destBuf, indent + 1, separator);
		        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
		    }



		    // iLevel is printed after the nested block, matching its place in the packed order.
		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel]", "{0:d}", iLevel);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }



			return iRet;
		}

		// Unsupport sizeInfo method
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks the array length and size, then returns whatever the reader overload reports,
			// which is the same code for any reader.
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
		/// Public fields that the methods above read and write directly. None of them is
		/// range-checked here, dwRemainBloodPercent included.
		/// </summary>
		public uint dwNpcNO;
		public byte bIsWorldBoss;
		public byte bCountryID;
		public uint dwRemainBloodPercent;
		public uint dwRefreshTime;
		public int iMapStaticID;
		public Point2D nPosition;
		public int iLevel;
	}
}

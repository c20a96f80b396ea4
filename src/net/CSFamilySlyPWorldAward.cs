/*
 * Converts a record of seven numeric fields to and from TDR byte buffers, and renders it as text.
 * Each operation has a byte-array wrapper that checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and passes it to an overload that does the field-by-field work. An enclosing record
 * can call that overload directly when it nests this one. pack writes the fields in one fixed
 * order, and unpack and load read them back in that order, stopping at the first code other than
 * TDR_NO_ERROR. load differs from unpack only in calling disableEndian on the reader first. The
 * public fields are the whole state: the readers fill them, and pack and visualize read them.
 */
namespace net
{
	public class CSFamilySlyPWorldAward : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSFamilySlyPWorldAward ()
		{
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cut version accepted by pack, unpack and load.
		/// With both set to 1, every requested version ends up as 1 after clamping.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Does no initialization and always reports TDR_NO_ERROR, so the fields keep whatever
		/// values they already held.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array's length, before any
		/// writing starts. buffer and usedSize are changed only when packing succeeds, so after a
		/// failure the caller's usedSize keeps its earlier value.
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
				// Hands back the array the writer reports as its start, along with the count of
				// bytes it wrote.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cut version of 0 means the current one, and any version above CURRVERSION is
			// lowered to it. For example, 0 becomes 1 and 7 becomes 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

		    // The write order here defines the packed layout and must match unpack and load:
		    // dwItemNo, iItemCount, bColor, bQuality, bPrefix, iBindAttr, bBindStatus. The first
		    // failed write is returned, and any earlier fields stay in destBuf.
		    iRet = destBuf.writeUInt32(dwItemNo);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeInt32(iItemCount);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeUInt8(bColor);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeUInt8(bQuality);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeUInt8(bPrefix);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeInt32(iBindAttr);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeUInt8(bBindStatus);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }



			return iRet;
		}

		/// <summary>
		/// Unlike pack, this wrapper assigns usedSize from the reader whether or not unpacking
		/// succeeded.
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

		    // Reads back in the same order pack writes. A failed read returns at once, so the
		    // later fields keep their previous values.
		    iRet = srcBuf.readUInt32(ref dwItemNo);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readInt32(ref iItemCount);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bColor);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bQuality);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bPrefix);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readInt32(ref iBindAttr);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bBindStatus);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }



			return iRet;
		}

		/// <summary>
		/// Applies the same array checks and usedSize handling as unpack, but goes through the load
		/// overload.
		/// </summary>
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
			// disableEndian is called before the version check, so it runs even when
			// TDR_ERR_CUTVER_TOO_SMALL is returned. This call is the only step that sets load
			// apart from unpack.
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

		    // Same field order as pack and unpack, so data shaped for one path lines up field for
		    // field with the other.
		    iRet = srcBuf.readUInt32(ref dwItemNo);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readInt32(ref iItemCount);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bColor);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bQuality);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bPrefix);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readInt32(ref iBindAttr);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readUInt8(ref bBindStatus);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }



			return iRet;
		}

		/// <summary>
		/// Assigns the rendered text to buffer even when a field fails to print, so a partial
		/// rendering can come back together with an error code.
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


		    // Each field is printed in decimal under its bracketed name, using the caller's indent
		    // and separator. Printing stops at the first field that fails.
		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwItemNo]", "{0:d}", dwItemNo);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iItemCount]", "{0:d}", iItemCount);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bColor]", "{0:d}", bColor);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bQuality]", "{0:d}", bQuality);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bPrefix]", "{0:d}", bPrefix);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iBindAttr]", "{0:d}", iBindAttr);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bBindStatus]", "{0:d}", bBindStatus);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }



			return iRet;
		}

		// Unsupport sizeInfo method
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// The byte-array form checks the array length and size, wraps the array, and returns
			// whatever the reader overload gives. That overload returns the same code for any
			// input.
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
		/// Plain public fields that this class never range-checks. Every value of each type is
		/// accepted by pack and visualize.
		/// </summary>
		public uint dwItemNo;
		public int iItemCount;
		public byte bColor;
		public byte bQuality;
		public byte bPrefix;
		public int iBindAttr;
		public byte bBindStatus;
	}
}

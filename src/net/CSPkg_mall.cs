/*
 * Defines four mall messages: a request and reply for buying an item at once, and a request and
 * reply for an item's price. Each keeps its data in public fields and reads or writes them in a
 * fixed order through TdrWriteBuf and TdrReadBuf. Every byte-array overload checks the array,
 * wraps it in a reader or writer, and passes it to the buffer overload that does the work. That
 * overload settles the version number first, then handles the fields one by one and stops at the
 * first error code. The field order used by pack must match the order used by unpack and load, or
 * the other side reads the wrong values.
 */
namespace net
{
	/// <summary>
	/// Request for an instant buy. It carries an item ID and a count, each a 32-bit signed integer.
	/// </summary>
	public class CSReqInstantBuyItem: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public  CSReqInstantBuyItem()
		{
		}
	
		/// <summary>
		/// Both versions are 1, so the version step in every pack, unpack and load always leaves
		/// cutVer at 1. A cutVer of 0 becomes 1, 1 stays 1, and 7 is cut down to 1. The
		/// TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached while the two values stay equal.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
		/// <summary>
		/// Sets nothing and always returns TDR_NO_ERROR. The fields keep the C# default of zero
		/// until they are assigned or read.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		/// <summary>
		/// Wraps the caller's array in a TdrWriteBuf limited to size bytes and passes it to the
		/// writer overload. buffer and usedSize change only when every field was written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    // Rejects a null or empty array, and any size larger than the array, such as size 20
		    // on a 16-byte array. A size equal to the array length passes.
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrWriteBuf writer = new TdrWriteBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = pack(ref writer, cutVer);
		    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
		        // Returns the writer's array and the number of bytes it used, so the caller knows
		        // how much of buffer now holds the message.
		        buffer = writer.getBeginPtr();
		        usedSize = writer.getUsedSize();
		    }
	
		    return iRet;
		} // end of pack
	
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the current version. Any value newer than this class knows is
			// cut down to the current version.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			// iItemID is written first and iCount second. unpack and load read them back in this
			// order, so any change here must be made there too. If a write fails, the error
			// returns at once and fields already written stay in the buffer.
			iRet = destBuf.writeInt32(iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = destBuf.writeInt32(iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of pack
	
	
		/// <summary>
		/// Reads from the first size bytes of buffer through a TdrReadBuf. Unlike pack, this sets
		/// usedSize even when a read fails, so it shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
	
		    return iRet;
		} // end of unpack
	
	
		/// <summary>
		/// Fills iItemID, then iCount, from srcBuf. If the second read fails, iItemID already holds
		/// the new value while iCount keeps its old one, so the object can be left half updated.
		/// </summary>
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
	
			iRet = srcBuf.readInt32(ref iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of unpack
	
	
		/// <summary>
		/// Checks the array and reports usedSize the same way unpack does, but passes the reader to
		/// load instead.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
	
		    return iRet;
		} // end of load
	
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only step that sets load apart from unpack. disableEndian runs on
			// the reader before the version check and before any field is read. After that, field
			// order and error handling match unpack.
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
	
			iRet = srcBuf.readInt32(ref iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of load
	
	
	    /// <summary>
	    /// Builds a new TdrVisualBuf, fills it through the other overload and copies its text into
	    /// buffer. buffer is assigned even when printing stopped on an error, so it may then hold
	    /// only the lines printed before the failure.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        TdrVisualBuf destBuf = new TdrVisualBuf();
	
	        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
	
	        return iRet;
	    } // end of visualize
	
		/// <summary>
		/// Prints each field as a bracketed label with a {0:d} decimal format, passing indent and
		/// separator through to TdrBufUtil.printVariable. Fields print in wire order, and the first
		/// failed print ends the method.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		} // end of visualize
	
	
	    /// <summary>
	    /// Checks the array length like pack, then calls the reader overload. It therefore returns
	    /// either TDR_ERR_INVALID_BUFFER_PARAMETER or the fixed code from that overload, and it
	    /// never writes sizeInfo.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		    return iRet;
		}  // end of getSizeInfo
	
	
		/// <summary>
		/// Ignores srcBuf and sizeInfo and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}  // end of getSizeInfo
	
		//成员变量
		public int iItemID;
		/// <summary>
		/// These public fields are the whole state of the message. pack reads them, unpack and load
		/// overwrite them, and visualize prints them.
		/// </summary>
		public int iCount;
	}
	
	
	/// <summary>
	/// Reply to the instant-buy request. It has the request's item ID and count plus a leading
	/// iResult, and it follows the same steps: check the array, settle the version, then handle
	/// fields one at a time.
	/// </summary>
	public class CSRspInstantBuyItem: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public  CSRspInstantBuyItem()
		{
		}
	
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrWriteBuf writer = new TdrWriteBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = pack(ref writer, cutVer);
		    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
		        buffer = writer.getBeginPtr();
		        usedSize = writer.getUsedSize();
		    }
	
		    return iRet;
		} // end of pack
	
	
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
	
			// iResult goes on the wire first, ahead of iItemID and iCount. A reader that expected
			// the request's layout would read iResult as the item ID and shift every later field.
			iRet = destBuf.writeInt32(iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = destBuf.writeInt32(iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = destBuf.writeInt32(iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of pack
	
	
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		    // usedSize is set whether or not the reads succeeded, as in the request class.
		    usedSize = srcBuf.getUsedSize();
	
		    return iRet;
		} // end of unpack
	
	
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
	
			// Reads iResult, iItemID and iCount in that order. If a read fails partway, the
			// earlier fields hold new values and the later ones keep their old values.
			iRet = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt32(ref iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of unpack
	
	
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
	
		    return iRet;
		} // end of load
	
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// As in the request class, the disableEndian call on the reader is the one step load
			// adds over unpack.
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
	
			iRet = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt32(ref iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of load
	
	
	    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        TdrVisualBuf destBuf = new TdrVisualBuf();
	
	        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
	
	        return iRet;
	    } // end of visualize
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			// The print order matches the wire order, so a printed message lines up field by field
			// with its packed bytes.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		} // end of visualize
	
	
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		    return iRet;
		}  // end of getSizeInfo
	
	
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller passed
		/// it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}  // end of getSizeInfo
	
		//成员变量
		public int iResult;
		/// <summary>
		/// Every serializer and visualize handle iResult first, then iItemID, then iCount.
		/// </summary>
		public int iItemID;
		public int iCount;
	}
	
	
	/// <summary>
	/// Asks for one item's price. It has a single iItemID field, handled the same way as in the
	/// instant-buy messages.
	/// </summary>
	public class CSReqGetMallItemPrice: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public  CSReqGetMallItemPrice()
		{
		}
	
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrWriteBuf writer = new TdrWriteBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = pack(ref writer, cutVer);
		    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
		        buffer = writer.getBeginPtr();
		        usedSize = writer.getUsedSize();
		    }
	
		    return iRet;
		} // end of pack
	
	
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
	
			// With one field, this write is the only place pack can fail once the version step has
			// passed.
			iRet = destBuf.writeInt32(iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of pack
	
	
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
	
		    return iRet;
		} // end of unpack
	
	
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
	
			// If this single read fails, the error goes straight back to the byte-array unpack,
			// which still sets usedSize from the reader.
			iRet = srcBuf.readInt32(ref iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of unpack
	
	
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
	
		    return iRet;
		} // end of load
	
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian runs before the one read, just as in the other load methods.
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
	
			iRet = srcBuf.readInt32(ref iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of load
	
	
	    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        TdrVisualBuf destBuf = new TdrVisualBuf();
	
	        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
	
	        return iRet;
	    } // end of visualize
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			// There is only one line to print, so the string from the other overload holds at most
			// this field.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		} // end of visualize
	
	
	    /// <summary>
	    /// After the length checks this reaches the reader overload, which returns
	    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		    return iRet;
		}  // end of getSizeInfo
	
	
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}  // end of getSizeInfo
	
		//成员变量
		public int iItemID;
	}
	
	
	/// <summary>
	/// Price reply. It repeats iItemID and adds bMoneyType and iPrice, and it is the only one of
	/// the four messages with a field narrower than 32 bits.
	/// </summary>
	public class CSRspGetMallItemPrice: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public  CSRspGetMallItemPrice()
		{
		}
	
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrWriteBuf writer = new TdrWriteBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = pack(ref writer, cutVer);
		    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
		        buffer = writer.getBeginPtr();
		        usedSize = writer.getUsedSize();
		    }
	
		    return iRet;
		} // end of pack
	
	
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
	
			// The wire order is iItemID, then the one-byte bMoneyType through writeUInt8, then
			// iPrice. Readers must read the middle field with readUInt8, because reading it as an
			// int32 would shift iPrice and misread every later byte.
			iRet = destBuf.writeInt32(iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// Writes only one byte for bMoneyType, so the value must stay within the byte range
			// the field already enforces.
			iRet = destBuf.writeUInt8(bMoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = destBuf.writeInt32(iPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of pack
	
	
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
	
		    return iRet;
		} // end of unpack
	
	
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
	
			iRet = srcBuf.readInt32(ref iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// Matches pack: an unsigned byte read between two int32 reads, in the same order.
			iRet = srcBuf.readUInt8(ref bMoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt32(ref iPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of unpack
	
	
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
	
		    return iRet;
		} // end of load
	
	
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
	
			iRet = srcBuf.readInt32(ref iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// The same one-byte read as in unpack. load differs only by the earlier disableEndian
			// call.
			iRet = srcBuf.readUInt8(ref bMoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt32(ref iPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		} // end of load
	
	
	    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        TdrVisualBuf destBuf = new TdrVisualBuf();
	
	        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
	
	        return iRet;
	    } // end of visualize
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			// bMoneyType is a byte but is still printed with {0:d}, so it appears as a decimal
			// number such as 2, not as a character.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMoneyType]", "{0:d}", bMoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice]", "{0:d}", iPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		} // end of visualize
	
	
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
	
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		    return iRet;
		}  // end of getSizeInfo
	
	
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}  // end of getSizeInfo
	
		//成员变量
		public int iItemID;
		/// <summary>
		/// Because the field is a byte, it holds 0 to 255, and writeUInt8 and readUInt8 carry it as
		/// one unsigned byte.
		/// </summary>
		public byte bMoneyType;
		/// <summary>
		/// iPrice is the last field on the wire, so any read failure before it leaves iPrice
		/// unchanged.
		/// </summary>
		public int iPrice;
	}
	
}

/*
 * Defines four single-field messages that share one serialization scheme. A buy request carries a
 * signed 32-bit quality id, and its response carries a signed 32-bit result. An enter request and
 * a leave request each carry a single byte. Every type writes its field with no length prefix or
 * tag, so a 32-bit message is 4 bytes and a byte message is 1 byte. The caller must know which
 * type to decode, since the enter and leave payloads are byte-for-byte alike. In each class, the
 * byte-array wrappers check the buffer and delegate to the TdrWriteBuf or TdrReadBuf overloads.
 * load differs from unpack only by calling disableEndian first.
 */
namespace net
{
    using System;


    /// <summary>
    /// Request whose whole wire form is iQualityID as one signed 32-bit value, so a packed instance
    /// always occupies 4 bytes of the buffer.
    /// </summary>
    public class CSReqBuyNanManClothes : IPackable , IUnpackable , tsf4g_csharp_interface 
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public CSReqBuyNanManClothes()
        {
        }

        /// <summary>
        /// Does no work and always reports success; iQualityID keeps whatever value it already
        /// holds.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
        
            return _ret;
        }

        /// <summary>
        /// A null or empty buffer, or a size beyond the buffer's length, returns an error with
        /// buffer and usedSize untouched. After a successful pack, usedSize is 4 for this type.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType _ret = this.pack(ref destBuf, cutVer);

            if(TdrError.ErrorType.TDR_NO_ERROR == _ret) 
            {
            	buffer = destBuf.getBeginPtr();
            	usedSize = destBuf.getUsedSize();
            }
        
            return _ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            // BASEVERSION and CURRVERSION are both 1, so every cutVer, including 0, becomes 1.
            // cutVer then plays no part in what is written.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // Writes the value as-is with no range check; negative quality ids are packed the same
            // as positive ones.
            _ret = destBuf.writeInt32(this.iQualityID);

            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            // The reader is bounded by size, not by the array length. A size under 4 leaves too
            // few bytes for the Int32 read, and readInt32 reports that error.
            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            
            // usedSize is assigned whether or not unpack succeeded.
            usedSize = srcBuf.getUsedSize();
            
            return _ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
              

            // Reads exactly 4 bytes, matching the single writeInt32 in pack. Bytes after them stay
            // unread for the caller.
            _ret = srcBuf.readInt32(ref this.iQualityID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return _ret;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // The reader's endian handling is switched off before the read. load and unpack
            // therefore share a byte count but not necessarily a byte order.
            srcBuf.disableEndian();
            
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            _ret = srcBuf.readInt32(ref this.iQualityID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        } 

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = this.visualize(ref destBuf, indent, separator); 

            buffer = destBuf.getVisualBuf();
            return _ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Renders the field as a decimal under the label [iQualityID], e.g. 3 prints as 3,
            // using the indent and separator given.
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQualityID]", "{0:d}", this.iQualityID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
 
            return _ret;
        } 
        
        public Int32 iQualityID;
    	/// <summary>
    	/// Checks only that the buffer is non-empty and holds at least size bytes, then delegates.
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0)
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			  TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
			  TdrError.ErrorType _ret = this.getSizeInfo(srcBuf, ref sizeInfo);
		
			  return _ret;
		 }
		
		  /// <summary>
		  /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
		  /// sizeInfo, so no size can be derived this way for this type.
		  /// </summary>
		  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		  {

		      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		  }

    }
    /// <summary>
    /// Response paired with the buy request; its sole field iResult is packed as one signed 32-bit
    /// value, so the encoded form is 4 bytes.
    /// </summary>
    public class CSResBuyNanManClothes : IPackable , IUnpackable , tsf4g_csharp_interface 
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public CSResBuyNanManClothes()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
        
            return _ret;
        }

        /// <summary>
        /// Same checks and update rules as the request wrapper: buffer and usedSize change only on
        /// success, and usedSize then equals 4.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType _ret = this.pack(ref destBuf, cutVer);

            if(TdrError.ErrorType.TDR_NO_ERROR == _ret) 
            {
            	buffer = destBuf.getBeginPtr();
            	usedSize = destBuf.getUsedSize();
            }
        
            return _ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalizes cutVer to 1 from any input; only the TdrWriteBuf write can fail after
            // this.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // Any Int32 is packed unchanged; no value of iResult is treated specially here.
            _ret = destBuf.writeInt32(this.iResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            // Delegates to the reader overload; usedSize below reflects the reader's position even
            // if the read failed.
            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return _ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
              

            // Overwrites iResult only through readInt32; whether the field changes on a failed
            // read depends on that reader call.
            _ret = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return _ret;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Calls disableEndian on srcBuf and leaves it in that state, which affects any later
            // reads made by the caller on the same reader.
            srcBuf.disableEndian();
            
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            _ret = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        } 

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = this.visualize(ref destBuf, indent, separator); 

            buffer = destBuf.getVisualBuf();
            return _ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints iResult in decimal under the label [iResult].
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
 
            return _ret;
        } 
        
        public Int32 iResult;
    	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0)
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			  TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
			  TdrError.ErrorType _ret = this.getSizeInfo(srcBuf, ref sizeInfo);
		
			  return _ret;
		 }
		
		  /// <summary>
		  /// Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call; sizeInfo is left as passed in.
		  /// </summary>
		  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		  {

		      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		  }

    }
    /// <summary>
    /// Request whose payload is the single byte Reverse. Its encoding is identical to the leave
    /// request's, so a 1-byte message cannot be told apart from one without outside context.
    /// </summary>
    public class CSReqNanManEnterBattleField : IPackable , IUnpackable , tsf4g_csharp_interface 
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public CSReqNanManEnterBattleField()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
        
            return _ret;
        }

        /// <summary>
        /// Validates the buffer as in the other types. On success, usedSize is 1, since only one
        /// byte is written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType _ret = this.pack(ref destBuf, cutVer);

            if(TdrError.ErrorType.TDR_NO_ERROR == _ret) 
            {
            	buffer = destBuf.getBeginPtr();
            	usedSize = destBuf.getUsedSize();
            }
        
            return _ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // Writes Reverse as one unsigned byte, so the value range is 0 to 255 with no
            // endianness involved.
            _ret = destBuf.writeUInt8(this.Reverse);

            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            // Runs the reader overload over the first size bytes; a size of at least 1 is enough
            // for a successful read.
            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return _ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
              

            // Consumes one byte from the reader.
            _ret = srcBuf.readUInt8(ref this.Reverse);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return _ret;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // A single byte has no byte order, so load and unpack read the same layout here even
            // though disableEndian is called.
            srcBuf.disableEndian();
            
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            _ret = srcBuf.readUInt8(ref this.Reverse);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        } 

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = this.visualize(ref destBuf, indent, separator); 

            buffer = destBuf.getVisualBuf();
            return _ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Uses a hex format, so a Reverse of 5 prints as 0x05 and 255 as 0xff.
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Reverse]", "0x{0:x2}", this.Reverse);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
 
            return _ret;
        } 
        
        /// <summary>
        /// The only field; defaults to 0 until set or read.
        /// </summary>
        public byte Reverse;
    	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0)
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			  TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
			  TdrError.ErrorType _ret = this.getSizeInfo(srcBuf, ref sizeInfo);
		
			  return _ret;
		 }
		
		  /// <summary>
		  /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		  /// </summary>
		  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		  {

		      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		  }

    }
    /// <summary>
    /// Leave request with the same one-byte Reverse layout as the enter request. Only the type
    /// chosen by the caller separates the two.
    /// </summary>
    public class CSReqNanManLeaveBattleField : IPackable , IUnpackable , tsf4g_csharp_interface 
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public CSReqNanManLeaveBattleField()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
        
            return _ret;
        }

        /// <summary>
        /// A successful pack writes one byte and sets usedSize to 1. On an invalid buffer, neither
        /// buffer nor usedSize is changed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType _ret = this.pack(ref destBuf, cutVer);

            if(TdrError.ErrorType.TDR_NO_ERROR == _ret) 
            {
            	buffer = destBuf.getBeginPtr();
            	usedSize = destBuf.getUsedSize();
            }
        
            return _ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Any cutVer, including 0, is normalized to 1 before the write.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // Emits Reverse as a single unsigned byte; the result is the same for any cutVer.
            _ret = destBuf.writeUInt8(this.Reverse);

            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            // The reader covers only the first size bytes of buffer; usedSize afterwards is the
            // reader's position, 1 after a successful read.
            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return _ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
              

            // Reads one byte into Reverse, mirroring the single write in pack.
            _ret = srcBuf.readUInt8(ref this.Reverse);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return _ret;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is called on srcBuf even though only one byte follows; the reader
            // keeps that setting after load returns.
            srcBuf.disableEndian();
            
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            _ret = srcBuf.readUInt8(ref this.Reverse);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        } 

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = this.visualize(ref destBuf, indent, separator); 

            buffer = destBuf.getVisualBuf();
            return _ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints Reverse as two hex digits with a 0x prefix under the label [Reverse].
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Reverse]", "0x{0:x2}", this.Reverse);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
 
            return _ret;
        } 
        
        public byte Reverse;
    	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0)
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			  TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
			  TdrError.ErrorType _ret = this.getSizeInfo(srcBuf, ref sizeInfo);
		
			  return _ret;
		 }
		
		  /// <summary>
		  /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer.
		  /// </summary>
		  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		  {

		      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		  }

    }
}

/*
 * Serializes five small records field by field into a TdrWriteBuf, reads them back from a
 * TdrReadBuf, and renders them as indented text. In each class, the byte[] overloads check the
 * array, wrap it in a TDR buffer object and delegate to the buffer-based overload. That overload
 * clamps the requested cut version, handles the fields in one fixed order, and returns at the
 * first result other than TDR_NO_ERROR. pack, unpack and load must walk the fields in the same
 * order, because nothing in the written data marks which field is which. Two of the classes embed
 * an ItemPos, and its own pack, unpack, load and visualize run where a primitive read or write
 * would otherwise go.
 */
using System;

namespace net
{
    /// <summary>
    /// Holds three fields, handled in this order: an Int32 iCharacterType, a nested ItemPos, then a
    /// UInt64 ullItemGID.
    /// </summary>
    public class CSReqChangeGender: IPackable, IUnpackable, tsf4g_csharp_interface
    {
	    public int iCharacterType;
	    public ItemPos stItemPos;
	    public UInt64 ullItemGID;    
	    /// <summary>
	    /// Creates the nested ItemPos up front, so the serializing and visualizing methods can call
	    /// into it without a null test. unpack and load fill this same instance rather than
	    /// replacing it.
	    /// </summary>
	    public CSReqChangeGender()
	    {
	        stItemPos = new ItemPos();
	    }
	    /// <summary>
	    /// Both version constants are 1, so every method in this class ends up working with cut
	    /// version 1.
	    /// </summary>
	    public static readonly UInt32 BASEVERSION= 1;
        public static readonly UInt32 CURRVERSION=1;
        /// <summary>
        /// Returns success without touching any field, so the values stay as the constructor and
        /// the field defaults left them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        return iRet;
 
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array; a size smaller than the
        /// array is accepted and bounds the write. On success, buffer is reassigned from the write
        /// buffer and usedSize receives the bytes written. On any error, both ref arguments keep
        /// what the caller passed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,size);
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

            // A cut version of 0 means "current", and anything newer than CURRVERSION is lowered
            // to it. For example, 0 becomes 1, 7 becomes 1, and 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        // With BASEVERSION and CURRVERSION both 1, the clamp above always leaves cutVer at 1,
	        // so this branch can only return TDR_ERR_CUTVER_TOO_SMALL if BASEVERSION is raised.
	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

            // Fields go out in declaration order. A failing write returns at once, so later fields
            // are not written and the caller sees the first error.
            iRet = destBuf.writeInt32((Int32)(iCharacterType));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };
	        // The nested record writes itself with the same cut version, so its bytes sit between
	        // the Int32 and the UInt64.
	        iRet = stItemPos.pack(ref destBuf,cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };
	        iRet = destBuf.writeUInt64((UInt64)(ullItemGID));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };

        	
	        return iRet;

        }
        /// <summary>
        /// Unlike pack, this sets usedSize whatever the result, so after a failure it shows how far
        /// reading got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf= new TdrReadBuf(ref buffer,size);
	
	        TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
	        usedSize = srcBuf.getUsedSize();
	
	        return iRet;

        }
        /// <summary>
        /// Reads into this instance's fields in the order pack wrote them. On a failure, fields
        /// read before it already hold new values, while the rest keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        iRet = srcBuf.readInt32(ref iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }
	        iRet = stItemPos.unpack(ref srcBuf,cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }
	        iRet = srcBuf.readUInt64(ref ullItemGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }

	        return iRet;

        }
        /// <summary>
        /// Applies the same array checks and usedSize reporting as the unpack array overload, but
        /// delegates to the load path.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer     , int size,	ref int usedSize, uint cutVer)
        {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

	        usedSize = srcBuf.getUsedSize();
	        return iRet;

        }
        /// <summary>
        /// Follows the same field sequence as unpack, with two differences: disableEndian is called
        /// on the source buffer first, and the nested ItemPos is read with its own load rather than
        /// unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This runs before the version check, so the call on srcBuf has already happened even
            // when the method returns TDR_ERR_CUTVER_TOO_SMALL.
            srcBuf.disableEndian();

	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        iRet = srcBuf.readInt32(ref iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	        iRet = stItemPos.load(ref srcBuf,cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	        iRet = srcBuf.readUInt64(ref ullItemGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

	        return iRet;
        }
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it out even when the inner call
        /// fails, so buffer may then hold a partial listing.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        TdrVisualBuf visualBuf =  new TdrVisualBuf();

	        TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

	        buffer = visualBuf.getVisualBuf();
	        return iRet;
	
	    }
	    /// <summary>
	    /// Prints each field under its bracketed name at the given indent and separator, stopping
	    /// at the first print error.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", iCharacterType );
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	        // The true argument prints a header entry for the nested record; its own fields
	        // follow, written by ItemPos.visualize.
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItemPos]", true);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	        // A negative indent is passed through unchanged. Otherwise the nested fields go one
	        // level deeper; for example, indent 2 prints ItemPos's fields at 3.
	        if(0> indent)
	        {
		        iRet = stItemPos.visualize(ref destBuf,indent,separator);
	        }
	        else
	        {
		        iRet = stItemPos.visualize(ref destBuf,indent+1,separator);
	        }
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullItemGID]", "{0:d}", ullItemGID );
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	
	
	        
	        return iRet;

        }
        /// <summary>
        /// Checks only for an empty array or an oversized size, then hands a TdrReadBuf to the
        /// overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int       size,  ref UInt32 sizeInfo)
	    {
		    if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf =new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType iRet= getSizeInfo(srcBuf,ref sizeInfo);
	        return iRet;

        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so a caller's
        /// value passes through unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }

    /// <summary>
    /// Holds two Int32 fields, iResult then iCharacterType, and no nested record, so it needs no
    /// constructor to allocate members.
    /// </summary>
    public class CSResChangeGender: IPackable, IUnpackable, tsf4g_csharp_interface
    {
	    public int iResult;
	    public int iCharacterType;
	
	    public static readonly UInt32 BASEVERSION= 1;
        public static readonly UInt32 CURRVERSION=1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        return iRet;
 
        }
        /// <summary>
        /// Writes into the caller's array only after the null, empty and size checks pass; buffer
        /// and usedSize change only when pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,size);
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

            // Uses the same version handling as the other records: 0, or anything above 1, becomes
            // 1, so the BASEVERSION test below cannot fail with the current constants.
            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

            // iResult is written before iCharacterType. Swapping these writes without changing
            // unpack and load would make the reading side put each value in the other's field.
            iRet = destBuf.writeInt32((Int32)(iResult));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };
            iRet = destBuf.writeInt32((Int32)(iCharacterType));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };

        	
	        return iRet;

        }
        /// <summary>
        /// usedSize is updated after the inner unpack regardless of its result.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf= new TdrReadBuf(ref buffer,size);
	
	        TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
	        usedSize = srcBuf.getUsedSize();
	
	        return iRet;

        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // Reads the two Int32 values back in the order pack wrote them. If the second read
	        // fails, iResult already holds its new value.
	        iRet = srcBuf.readInt32(ref iResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }
	        iRet = srcBuf.readInt32(ref iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }

	        return iRet;

        }
        public TdrError.ErrorType load(ref byte[] buffer     , int size,	ref int usedSize, uint cutVer)
        {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

	        usedSize = srcBuf.getUsedSize();
	        return iRet;

        }
        /// <summary>
        /// Calls disableEndian before the version check, as every load here does; after that, the
        /// fields follow unpack's order.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        iRet = srcBuf.readInt32(ref iResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	        iRet = srcBuf.readInt32(ref iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

	        return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        TdrVisualBuf visualBuf =  new TdrVisualBuf();

	        TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

	        buffer = visualBuf.getVisualBuf();
	        return iRet;
	
	    }
	    /// <summary>
	    /// Lists both fields as decimal integers through the {0:d} format, iResult first.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult );
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", iCharacterType );
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	
	
	        
	        return iRet;

        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int       size,  ref UInt32 sizeInfo)
	    {
		    if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf =new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType iRet= getSizeInfo(srcBuf,ref sizeInfo);
	        return iRet;

        }
        /// <summary>
        /// Size information is not provided for this record; the result code is fixed whatever
        /// srcBuf holds.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }

    /// <summary>
    /// Begins with a nested ItemPos, then a UInt64 and a single byte. Unlike CSReqChangeGender, the
    /// nested record comes first in the written sequence.
    /// </summary>
    public class CSReqDismantleGoods: IPackable, IUnpackable, tsf4g_csharp_interface
    {
	    public ItemPos stGoodsPos;
	    public UInt64 ullGoodsGID;
	    public byte bDismantleType;
	    /// <summary>
	    /// The ItemPos is allocated here because pack, unpack, load and visualize all call into it
	    /// directly.
	    /// </summary>
	    public CSReqDismantleGoods()
	    {
	        stGoodsPos = new ItemPos();
	    }
	    public static readonly UInt32 BASEVERSION= 1;
        public static readonly UInt32 CURRVERSION=1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        return iRet;
 
        }
        /// <summary>
        /// Wraps the array in a TdrWriteBuf limited to size bytes and hands off to the buffer
        /// overload. buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,size);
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

            // Clamps as elsewhere: 0 or any value above CURRVERSION becomes 1 before the
            // BASEVERSION test.
            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // The nested record is packed first. If that fails, neither ullGoodsGID nor
	        // bDismantleType is written.
	        iRet = stGoodsPos.pack(ref destBuf,cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };
	        iRet = destBuf.writeUInt64((UInt64)(ullGoodsGID));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };
	        // bDismantleType is a byte and is written as one UInt8, the last value in the record.
	        iRet = destBuf.writeUInt8((byte)(bDismantleType));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };

        	
	        return iRet;

        }
        /// <summary>
        /// Reports usedSize from the read buffer even when the inner unpack fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf= new TdrReadBuf(ref buffer,size);
	
	        TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
	        usedSize = srcBuf.getUsedSize();
	
	        return iRet;

        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // A failure inside ItemPos.unpack returns before the UInt64 and the byte are read,
	        // leaving those two fields unchanged.
	        iRet = stGoodsPos.unpack(ref srcBuf,cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }
	        iRet = srcBuf.readUInt64(ref ullGoodsGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref bDismantleType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }

	        return iRet;

        }
        public TdrError.ErrorType load(ref byte[] buffer     , int size,	ref int usedSize, uint cutVer)
        {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

	        usedSize = srcBuf.getUsedSize();
	        return iRet;

        }
        /// <summary>
        /// Differs from unpack only in the disableEndian call and in reading the nested record with
        /// ItemPos.load.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        iRet = stGoodsPos.load(ref srcBuf,cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	        iRet = srcBuf.readUInt64(ref ullGoodsGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	        iRet = srcBuf.readUInt8(ref bDismantleType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

	        return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        TdrVisualBuf visualBuf =  new TdrVisualBuf();

	        TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

	        buffer = visualBuf.getVisualBuf();
	        return iRet;
	
	    }
	    /// <summary>
	    /// No scalar comes before the nested record here, so the output starts with its header
	    /// entry.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGoodsPos]", true);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	        // Indentation for the nested fields follows the same rule as in CSReqChangeGender: a
	        // negative indent stays as given, otherwise it goes one level deeper.
	        if(0> indent)
	        {
		        iRet = stGoodsPos.visualize(ref destBuf,indent,separator);
	        }
	        else
	        {
		        iRet = stGoodsPos.visualize(ref destBuf,indent+1,separator);
	        }
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGoodsGID]", "{0:d}", ullGoodsGID );
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	        // The byte is printed with {0:d}, so it appears as a decimal number from 0 to 255.
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDismantleType]", "{0:d}", bDismantleType );
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	
	
	        
	        return iRet;

        }
        /// <summary>
        /// Validates the array for emptiness and size, then defers to the TdrReadBuf overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int       size,  ref UInt32 sizeInfo)
	    {
		    if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf =new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType iRet= getSizeInfo(srcBuf,ref sizeInfo);
	        return iRet;

        }
        /// <summary>
        /// Returns the fixed not-set code and leaves sizeInfo as it was.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }

    /// <summary>
    /// Holds an Int32 followed by one byte. Because bSucc is a byte, pack writes it as a UInt8 and
    /// visualize prints it as a decimal number.
    /// </summary>
    public class CSResDismantleGoods: IPackable, IUnpackable, tsf4g_csharp_interface
    {
	    public int iResult;
	    public byte bSucc;
	
	    public static readonly UInt32 BASEVERSION= 1;
        public static readonly UInt32 CURRVERSION=1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        return iRet;
 
        }
        /// <summary>
        /// Applies the same argument checks as the other pack overloads; usedSize is set only when
        /// every field has been written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,size);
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

            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

            // iResult is written before bSucc, and unpack and load read them back in that same
            // order.
            iRet = destBuf.writeInt32((Int32)(iResult));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };
	        iRet = destBuf.writeUInt8((byte)(bSucc));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };

        	
	        return iRet;

        }
        /// <summary>
        /// As in the other records, usedSize reflects what was consumed even if unpack fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf= new TdrReadBuf(ref buffer,size);
	
	        TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
	        usedSize = srcBuf.getUsedSize();
	
	        return iRet;

        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // A failed read of iResult returns before bSucc is touched, so bSucc keeps its
	        // previous value.
	        iRet = srcBuf.readInt32(ref iResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref bSucc);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }

	        return iRet;

        }
        public TdrError.ErrorType load(ref byte[] buffer     , int size,	ref int usedSize, uint cutVer)
        {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

	        usedSize = srcBuf.getUsedSize();
	        return iRet;

        }
        /// <summary>
        /// Calls disableEndian first, then reads the same two fields as unpack, in the same order.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        iRet = srcBuf.readInt32(ref iResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	        iRet = srcBuf.readUInt8(ref bSucc);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

	        return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        TdrVisualBuf visualBuf =  new TdrVisualBuf();

	        TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

	        buffer = visualBuf.getVisualBuf();
	        return iRet;
	
	    }
	    /// <summary>
	    /// Prints iResult and then bSucc, each as a decimal value under its bracketed name.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult );
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSucc]", "{0:d}", bSucc );
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	
	
	        
	        return iRet;

        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int       size,  ref UInt32 sizeInfo)
	    {
		    if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf =new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType iRet= getSizeInfo(srcBuf,ref sizeInfo);
	        return iRet;

        }
        /// <summary>
        /// Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }

    /// <summary>
    /// Holds a byte bType followed by two Int32 counts, iTimes and iMaxTimes. No method here
    /// compares iTimes with iMaxTimes; all three values are written and read exactly as stored.
    /// </summary>
    public class EquipOpTimes: IPackable, IUnpackable, tsf4g_csharp_interface
    {
	    public byte bType;
	    public int iTimes;
	    public int iMaxTimes;
	
	    public static readonly UInt32 BASEVERSION= 1;
        public static readonly UInt32 CURRVERSION=1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        return iRet;
 
        }
        /// <summary>
        /// Wraps the caller's array and delegates to the buffer overload, copying back buffer and
        /// usedSize only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,size);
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

            // A cut version of 0 or above 1 is treated as 1, so any request reaches the field
            // writes.
            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

            // The byte comes first, so the two Int32 values follow it directly in the written
            // sequence.
            iRet = destBuf.writeUInt8((byte)(bType));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };
            iRet = destBuf.writeInt32((Int32)(iTimes));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };
            iRet = destBuf.writeInt32((Int32)(iMaxTimes));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        };

        	
	        return iRet;

        }
        /// <summary>
        /// usedSize is taken from the read buffer after unpack, whether or not it succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf= new TdrReadBuf(ref buffer,size);
	
	        TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
	        usedSize = srcBuf.getUsedSize();
	
	        return iRet;

        }
        /// <summary>
        /// Each read overwrites the matching field. A failure on iMaxTimes still leaves the new
        /// bType and iTimes in place.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        iRet = srcBuf.readUInt8(ref bType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }
	        iRet = srcBuf.readInt32(ref iTimes);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }
	        iRet = srcBuf.readInt32(ref iMaxTimes);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return iRet;
	        }

	        return iRet;

        }
        public TdrError.ErrorType load(ref byte[] buffer     , int size,	ref int usedSize, uint cutVer)
        {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

	        usedSize = srcBuf.getUsedSize();
	        return iRet;

        }
        /// <summary>
        /// Calls disableEndian before anything else, then reads bType, iTimes and iMaxTimes in
        /// pack's order.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if ( BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        iRet = srcBuf.readUInt8(ref bType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	        iRet = srcBuf.readInt32(ref iTimes);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	        iRet = srcBuf.readInt32(ref iMaxTimes);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

	        return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        TdrVisualBuf visualBuf =  new TdrVisualBuf();

	        TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

	        buffer = visualBuf.getVisualBuf();
	        return iRet;
	
	    }
	    /// <summary>
	    /// Prints the three fields in order as decimal values, stopping at the first error from
	    /// TdrBufUtil.printVariable.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "{0:d}", bType );
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTimes]", "{0:d}", iTimes );
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxTimes]", "{0:d}", iMaxTimes );
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		         return iRet;
	        }
	
	
	        
	        return iRet;

        }
        /// <summary>
        /// Checks only that the array is non-empty and at least size long before building the read
        /// buffer.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int       size,  ref UInt32 sizeInfo)
	    {
		    if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        };
	
	        TdrReadBuf srcBuf =new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType iRet= getSizeInfo(srcBuf,ref sizeInfo);
	        return iRet;

        }
        /// <summary>
        /// Size information is not set for this record, so the fixed error code is the only
        /// possible result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }

}

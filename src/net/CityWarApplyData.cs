/*
 * Defines two wire records for city war data, a family entry and an application entry, which share
 * a name field and use the same codec steps. In each record, pack and unpack write and read the
 * fields in a fixed order, with the name sent as a 32-bit length followed by zero-terminated
 * bytes. The load method reads the same fields, but takes the name as a fixed 48-byte slot. The
 * byte-array overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and call the
 * buffer overloads, which stop at the first failing read or write and return its error code.
 * Fields are read straight into the object, so a failed unpack or load can leave some fields new
 * and others old.
 */
using System;

namespace net
{
    /// <summary>
    /// Family entry holding a GID, name, bid amount, camp byte, master family GID and bIsTaiChang;
    /// pack, unpack and load all handle them in that order.
    /// </summary>
    public class CityWarFamily : IPackable, IUnpackable, tsf4g_csharp_interface
    {
	    public UInt64 ullFamilyGID;
	    /// <summary>
	    /// Zero-terminated name bytes; pack accepts at most 47 bytes before the first zero, and
	    /// unpack replaces the array only when the received length exceeds its current size.
	    /// </summary>
	    public byte[] szFamilyName;
	    public Int32 iBidMoney;
	    public byte bCamp;
	    public UInt64 ullMasterFamilyGID;
	    public SByte bIsTaiChang;

	    /// <summary>
	    /// Both versions are 1, so the cutVer clamp in pack, unpack and load turns every input,
	    /// including 0, into 1.
	    /// </summary>
	    public static readonly UInt32 BASEVERSION = 1;
	    public static readonly UInt32 CURRVERSION = 1;

	    /// <summary>
	    /// Upper bound on the received name length, counting the terminating zero; it is also the
	    /// slot size load allocates.
	    /// </summary>
	    public static readonly UInt32 LENGTH_szFamilyName = 48;

	    public CityWarFamily()
	    {
		    szFamilyName = new byte[48];
	    }

	    /// <summary>
	    /// Does no initialization and always returns TDR_NO_ERROR; fields keep their defaults and
	    /// the zeroed 48-byte name from the constructor.
	    /// </summary>
	    public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType ret =  TdrError.ErrorType.TDR_NO_ERROR;
		
		    return ret;
	    } 

	    /// <summary>
	    /// Rejects a null or empty buffer, or a size larger than the array; buffer and usedSize are
	    /// updated only on success, so after a failure usedSize keeps the caller's value.
	    /// </summary>
	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	    {      
		    if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		
		    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		    if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }

		    return iRet;
	    }
      
        /// <summary>
        /// Output layout is an 8-byte GID, a 4-byte name length, the name bytes plus a zero, a
        /// 4-byte bid, a 1-byte camp, an 8-byte master GID and a 1-byte bIsTaiChang; a name "Abc"
        /// gives 8+4+4+4+1+8+1 = 30 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	    {
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 

		    // Zero means the current version, and a version newer than this type knows is clamped
		    // down to it.
		    if ((cutVer == 0) || (CURRVERSION < cutVer))
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    ret = destBuf.writeUInt64(ullFamilyGID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    // The length is not known until the name is written, so four bytes are reserved here
		    // and pos0 records where they sit; pos1 marks where the name starts.
		    int pos0 = destBuf.getUsedSize();
		    ret = destBuf.reserve(4);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }
		    int pos1 = destBuf.getUsedSize();

		    Int32 strLenpack0 =  TdrTypeUtil.cstrlen(szFamilyName);
		    // A length of 48 or more would leave no room for the terminating zero within
		    // LENGTH_szFamilyName.
		    if (strLenpack0 >= 48)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    ret = destBuf.writeCString(szFamilyName, strLenpack0);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }
		
		    // The terminator is written separately because writeCString is given only the
		    // characters before it.
		    ret = destBuf.writeUInt8(0);    
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    // Counts the name bytes plus the terminator, for example 4 for "Abc", and writes that
		    // count into the slot reserved at pos0.
		    UInt32 strLenpack1 = (UInt32)(destBuf.getUsedSize()-pos1);
		    ret = destBuf.writeUInt32(strLenpack1, pos0);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = destBuf.writeInt32(iBidMoney);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = destBuf.writeUInt8(bCamp);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = destBuf.writeUInt64(ullMasterFamilyGID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = destBuf.writeInt8(bIsTaiChang);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    return ret;
	    }
     
        /// <summary>
        /// Unlike pack, usedSize is set from the reader whether or not unpacking succeeded, so on
        /// failure it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	    {         
		    if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		
		    return iRet;
	    }
      
        /// <summary>
        /// Reads fields in pack's order and validates the name length prefix before reading any
        /// name bytes.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	    {
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 

		    if ((cutVer == 0) || (CURRVERSION < cutVer))
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    ret = srcBuf.readUInt64(ref ullFamilyGID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    UInt32 strLenunpack1 = 0;
		    ret = srcBuf.readUInt32(ref strLenunpack1);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }
		    // The declared length must fit in what is left of the input.
		    if (strLenunpack1 > srcBuf.getLeftSize())
		    {
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }
		    // The array grows to exactly the received length only when it is currently too small
		    // and the length is within 48; a shorter name is read into the existing array.
		    if (strLenunpack1 > szFamilyName.GetLength(0))
		    {
			    if (strLenunpack1 <= LENGTH_szFamilyName)
			    {
				    szFamilyName = new byte[strLenunpack1];
			    }
			    else
			    {
				    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }
		    }
		    // A length of zero cannot hold even the terminator; because this check follows the
		    // size check, a zero length arrives here with the array unchanged.
		    if (1 > strLenunpack1)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
		    ret = srcBuf.readCString(ref szFamilyName, (Int32)strLenunpack1);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }
		    // The last received byte, at the declared length minus one, must be the terminator.
		    if (szFamilyName[strLenunpack1-1] != 0)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    // cstrlen plus one must equal the declared length, which rejects an embedded zero:
		    // length 4 with "Abc\0" passes, while "A\0c\0" gives 1+1 = 2 and fails with
		    // STR_LEN_CONFLICT.
		    Int32 strLenRealunpack1 = (TdrTypeUtil.cstrlen(szFamilyName)+1);
		    if (strLenunpack1 != strLenRealunpack1)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }

		    ret = srcBuf.readInt32(ref iBidMoney);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readUInt8(ref bCamp);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readUInt64(ref ullMasterFamilyGID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readInt8(ref bIsTaiChang);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    return ret;
	    }

        /// <summary>
        /// Applies the same buffer checks and usedSize handling as the unpack wrapper, but calls
        /// load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	    {       
		    if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
			
			return iRet;
        }

        /// <summary>
        /// Calls disableEndian on the reader before anything else, so every field below is read
        /// with that setting. The fields are the same as in unpack, but the name is a fixed 48-byte
        /// slot with no length prefix, giving 8+48+4+1+8+1 = 70 bytes, a layout that differs from
        /// what pack writes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	    {   
		    srcBuf.disableEndian();
		    
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 

		    if ((cutVer == 0) || (CURRVERSION < cutVer))
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    ret = srcBuf.readUInt64(ref ullFamilyGID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    // An array shorter than the slot is replaced by a new 48-byte one so that the whole
		    // slot fits. No terminator or length check follows, unlike in unpack.
		    int strLenload0 = 48;
		    if (szFamilyName.GetLength(0) < strLenload0)
		    {
			    szFamilyName = new byte[LENGTH_szFamilyName];
		    }
		    ret = srcBuf.readCString(ref szFamilyName, strLenload0);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readInt32(ref iBidMoney);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readUInt8(ref bCamp);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readUInt64(ref ullMasterFamilyGID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readInt8(ref bIsTaiChang);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    return ret;
	    }
      
        /// <summary>
        /// Builds the text in a new TdrVisualBuf and hands it back through buffer even when a field
        /// fails to print, so a partial dump can come back with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
	    {
		    TdrVisualBuf destBuf = new TdrVisualBuf();
		    TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
		
		    buffer = destBuf.getVisualBuf();
		
		    return iRet;
	    }
	
	    /// <summary>
	    /// Prints one entry per field in wire order: integers in decimal, camp and bIsTaiChang as
	    /// two-digit hex, and the name through printString.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	    {
		    TdrError.ErrorType  ret = TdrError.ErrorType.TDR_NO_ERROR;

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBidMoney]", "{0:d}", iBidMoney);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCamp]", "0x{0:x2}", bCamp);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMasterFamilyGID]", "{0:d}", ullMasterFamilyGID);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsTaiChang]", "0x{0:x2}", bIsTaiChang);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    return ret;
	    }

	    /// <summary>
	    /// The only possible results are the buffer-parameter error or
	    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	    {
		    if( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
		    return iRet;
	    }
      
        /// <summary>
        /// Ignores the reader, leaves sizeInfo unchanged and always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	    {
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }
    }

    /// <summary>
    /// Application entry with the same name rules and codec steps as CityWarFamily; in place of the
    /// camp byte and master GID it carries a bidder role ID and a 32-bit bid time.
    /// </summary>
    public class CityWarApplyInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
	    public UInt64 ullFamilyGID;
	    public byte[] szFamilyName;
	    public Int32 iBidMoney;
	    /// <summary>
	    /// Sits after iBidMoney and before iBidTime in pack, unpack and load alike.
	    /// </summary>
	    public UInt64 ullBidRoleID;
	    public Int32 iBidTime;
	    public SByte bIsTaiChang;

	    public static readonly UInt32 BASEVERSION = 1;
	    public static readonly UInt32 CURRVERSION = 1;

	    public static readonly UInt32 LENGTH_szFamilyName = 48;

	    public CityWarApplyInfo()
	    {
		    szFamilyName = new byte[48];
	    }

	    public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType ret =  TdrError.ErrorType.TDR_NO_ERROR;
		
		    return ret;
	    } 

	    /// <summary>
	    /// Works as the CityWarFamily.pack wrapper does: buffer and usedSize change only when
	    /// packing succeeds.
	    /// </summary>
	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	    {      
		    if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		
		    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		    if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }

		    return iRet;
	    }
      
        /// <summary>
        /// Layout is an 8-byte GID, a 4-byte length, the name plus a zero, a 4-byte bid, an 8-byte
        /// role ID, a 4-byte bid time and a 1-byte bIsTaiChang; "Abc" gives 8+4+4+4+8+4+1 = 33
        /// bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	    {
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 

		    if ((cutVer == 0) || (CURRVERSION < cutVer))
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    ret = destBuf.writeUInt64(ullFamilyGID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    // Reserves the length prefix and fills it in later, as in CityWarFamily.pack: pos0 is
		    // the slot and pos1 the first name byte.
		    int pos0 = destBuf.getUsedSize();
		    ret = destBuf.reserve(4);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }
		    int pos1 = destBuf.getUsedSize();

		    Int32 strLenpack0 =  TdrTypeUtil.cstrlen(szFamilyName);
		    // At most 47 name bytes are allowed, leaving the 48th for the terminator.
		    if (strLenpack0 >= 48)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    ret = destBuf.writeCString(szFamilyName, strLenpack0);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }
		
		    ret = destBuf.writeUInt8(0);    
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    // For an empty name this count is 1, the terminator alone, which is the smallest
		    // length unpack accepts.
		    UInt32 strLenpack1 = (UInt32)(destBuf.getUsedSize()-pos1);
		    ret = destBuf.writeUInt32(strLenpack1, pos0);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = destBuf.writeInt32(iBidMoney);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = destBuf.writeUInt64(ullBidRoleID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = destBuf.writeInt32(iBidTime);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = destBuf.writeInt8(bIsTaiChang);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    return ret;
	    }
     
        /// <summary>
        /// usedSize is set even on failure and reports the reader's position where unpacking
        /// stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	    {         
		    if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		
		    return iRet;
	    }
      
        /// <summary>
        /// Follows the same validation sequence as CityWarFamily.unpack; on an error, fields read
        /// before the failure keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	    {
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 

		    if ((cutVer == 0) || (CURRVERSION < cutVer))
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    ret = srcBuf.readUInt64(ref ullFamilyGID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    UInt32 strLenunpack1 = 0;
		    ret = srcBuf.readUInt32(ref strLenunpack1);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }
		    if (strLenunpack1 > srcBuf.getLeftSize())
		    {
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }
		    // The array only ever grows: with enough input left, an incoming length of 10 is read
		    // into the existing 48-byte array, while 49 fails with STR_LEN_TOO_BIG.
		    if (strLenunpack1 > szFamilyName.GetLength(0))
		    {
			    if (strLenunpack1 <= LENGTH_szFamilyName)
			    {
				    szFamilyName = new byte[strLenunpack1];
			    }
			    else
			    {
				    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }
		    }
		    if (1 > strLenunpack1)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
		    ret = srcBuf.readCString(ref szFamilyName, (Int32)strLenunpack1);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }
		    // Both terminator checks use the declared length, not the array size, because the
		    // array can be longer than the received name.
		    if (szFamilyName[strLenunpack1-1] != 0)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    Int32 strLenRealunpack1 = (TdrTypeUtil.cstrlen(szFamilyName)+1);
		    if (strLenunpack1 != strLenRealunpack1)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }

		    ret = srcBuf.readInt32(ref iBidMoney);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readUInt64(ref ullBidRoleID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readInt32(ref iBidTime);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readInt8(ref bIsTaiChang);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    return ret;
	    }

        /// <summary>
        /// Checks the buffer, then loads from a reader over it, setting usedSize whether or not
        /// loading succeeded.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	    {       
		    if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
			
			return iRet;
        }

        /// <summary>
        /// After disableEndian, reads a fixed layout of 8+48+4+8+4+1 = 73 bytes; the name slot is
        /// not checked for a terminator.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	    {   
		    srcBuf.disableEndian();
		    
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 

		    if ((cutVer == 0) || (CURRVERSION < cutVer))
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    ret = srcBuf.readUInt64(ref ullFamilyGID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    // Same fixed 48-byte name slot as in CityWarFamily.load, with reallocation only when
		    // the array is shorter.
		    int strLenload0 = 48;
		    if (szFamilyName.GetLength(0) < strLenload0)
		    {
			    szFamilyName = new byte[LENGTH_szFamilyName];
		    }
		    ret = srcBuf.readCString(ref szFamilyName, strLenload0);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readInt32(ref iBidMoney);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readUInt64(ref ullBidRoleID);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readInt32(ref iBidTime);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = srcBuf.readInt8(ref bIsTaiChang);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    return ret;
	    }
      
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
	    {
		    TdrVisualBuf destBuf = new TdrVisualBuf();
		    TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
		
		    buffer = destBuf.getVisualBuf();
		
		    return iRet;
	    }
	
	    /// <summary>
	    /// Prints fields in wire order: bIsTaiChang in hex, the name through printString and the
	    /// other fields in decimal.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	    {
		    TdrError.ErrorType  ret = TdrError.ErrorType.TDR_NO_ERROR;

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBidMoney]", "{0:d}", iBidMoney);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBidRoleID]", "{0:d}", ullBidRoleID);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBidTime]", "{0:d}", iBidTime);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsTaiChang]", "0x{0:x2}", bIsTaiChang);
		    if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return ret;
		    }

		    return ret;
	    }

	    /// <summary>
	    /// Returns before building a reader when the buffer is empty or size exceeds its length.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	    {
		    if( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
		    return iRet;
	    }
      
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the reader or writing
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	    {
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }
    }
}

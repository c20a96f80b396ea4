/*
 * Serializes one record of world ID, family ID, family name, country, prosperity, flags, master
 * role ID and master name into and out of TDR byte buffers, and renders it as text. pack and
 * unpack use a length-prefixed layout: each name is written as its C-string bytes plus a
 * terminating zero, preceded by a 32-bit byte count. load reads the same fields from a fixed
 * layout with 48-byte name slots and no prefixes. Each byte[] overload checks the array, wraps it
 * in a read or write buffer and calls the buffer-based overload, which containing records also
 * call to nest this one. Every step returns the first error code at once, leaving any fields
 * already read or bytes already written in place.
 */
using System;
namespace net{
public class DBGroupKuafuFamilyBriefData: IPackable, IUnpackable, tsf4g_csharp_interface {
	public int iWorldID;
	public ulong ullFamilyGID;
	/// <summary>
	/// Name bytes held as a zero-terminated C string. pack rejects 48 or more bytes before the
	/// first zero, so at most 47 characters plus the terminator go on the wire.
	/// </summary>
	public byte[] szFamilyName;//[48];
	public byte bCountryID;
	public int iProsperityDegree;
	public byte bByeFlag;
	public ulong ullMasterRoleID;
	public byte[] szMasterRolename;//[48];
	public byte bDismissFlag;

	public DBGroupKuafuFamilyBriefData()
	{
		szFamilyName = new byte[48];
		szMasterRolename = new byte[48];
	}
	/// <summary>
	/// Both versions are 1, so the cutVer clamping in pack, unpack and load turns every input into
	/// 1, and the BASEVERSION check cannot fail for this record.
	/// </summary>
	public static readonly System.UInt32 BASEVERSION = 1;
	public static readonly System.UInt32 CURRVERSION = 1;
	/// <summary>
	/// Upper bound on the length prefix that unpack accepts for the name, and the slot size that
	/// load reads it from.
	/// </summary>
	public static readonly System.UInt32 LENGTH_szFamilyName = 48;
	public static readonly System.UInt32 LENGTH_szMasterRolename = 48;
	/// <summary>
	/// Has no fields to set up and reports success unconditionally.
	/// </summary>
	public TdrError.ErrorType construct() {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}

	/// <summary>
	/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or for a size larger than
	/// the array. On success, buffer is replaced by the write buffer's start array and usedSize
	/// receives the bytes written; on failure, neither is assigned.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer ) {
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer );
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) 
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}


	/// <summary>
	/// Writes the fields in declaration order, and unpack must read them in exactly this order.
	/// </summary>
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, System.UInt32 cutVer ) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or one above CURRVERSION means the current version.
		if( 0==cutVer || CURRVERSION<cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = destBuf.writeInt32((System.Int32)(iWorldID)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = destBuf.writeUInt64((System.UInt64)(ullFamilyGID)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// Records where the 4-byte length prefix goes and reserves space for it, because the
		// name's encoded size is known only after the name is written.
		int iBeginPos = destBuf.getUsedSize();
		ret = destBuf.reserve(sizeof(System.UInt32));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		int iCurSize = destBuf.getUsedSize();

		// Counts bytes up to the first zero. For "abc" this gives 3, so 3 bytes plus the zero
		// below are written, and the prefix is later filled in with 4.
		int iLen = TdrTypeUtil.cstrlen(szFamilyName);
		if (iLen >= 48) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;;
		}

		ret = destBuf.writeCString(szFamilyName, iLen);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// Explicit terminator, counted in the prefix; unpack requires the last byte of the string
		// to be this zero.
		ret = destBuf.writeUInt8((byte)0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// Size of the name alone, measured from just after the reserved prefix, written back into
		// the reserved slot at iBeginPos.
		int iLenSize = destBuf.getUsedSize() - iCurSize;
		ret = destBuf.writeUInt32((System.UInt32)iLenSize, iBeginPos);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}


		ret = destBuf.writeUInt8((byte)(bCountryID)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = destBuf.writeInt32((System.Int32)(iProsperityDegree)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = destBuf.writeUInt8((byte)(bByeFlag)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = destBuf.writeUInt64((System.UInt64)(ullMasterRoleID)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// Same reserve, write and fill-in sequence as for the first name.
		int iBeginPosMasterRolename = destBuf.getUsedSize();
		ret = destBuf.reserve(sizeof(System.UInt32));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		int iCurSizeMasterRolename = destBuf.getUsedSize();

		int iLenMasterRolename = TdrTypeUtil.cstrlen(szMasterRolename);
		if (iLenMasterRolename >= 48) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;;
		}

		ret = destBuf.writeCString(szMasterRolename, iLenMasterRolename);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = destBuf.writeUInt8((byte)0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		int iLenSizeMasterRolename = destBuf.getUsedSize() - iCurSizeMasterRolename;
		ret = destBuf.writeUInt32((System.UInt32)iLenSizeMasterRolename, iBeginPosMasterRolename);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}


		ret = destBuf.writeUInt8((byte)(bDismissFlag)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		return ret;
	}


	/// <summary>
	/// Same argument checks as pack. usedSize is set even when unpacking fails, so it shows how far
	/// the reader got.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer ) {
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Reads the fields in the order pack wrote them, overwriting this instance's fields as it
	/// goes.
	/// </summary>
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, System.UInt32 cutVer ) {
	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0==cutVer || CURRVERSION<cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = srcBuf.readInt32(ref iWorldID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readUInt64(ref ullFamilyGID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// Length prefix of the name, which includes the terminating zero.
		System.UInt32 iLenSize = 0;
		ret = srcBuf.readUInt32(ref iLenSize);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// Rejects a prefix larger than the unread bytes before allocating or copying anything.
		if ((int)iLenSize > srcBuf.getLeftSize()) 
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// The array is only grown, never shrunk. A prefix larger than the current array but no
		// more than 48 replaces the array with one of exactly that size; a prefix above 48 is an
		// error.
		if ((int)iLenSize > szFamilyName.GetLength(0))
		{
			if( iLenSize<=LENGTH_szFamilyName)
			{
				szFamilyName = new byte[iLenSize];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		// A prefix of 0 cannot hold even the terminator.
		if (1 > iLenSize) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szFamilyName, (int)iLenSize);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// The prefix must end on a zero byte, and that byte must be the first zero. For prefix 4,
		// "abc\0" passes, but "ab\0\0" fails the second check because cstrlen + 1 is 3.
		if (szFamilyName[iLenSize-1] != '\0') 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iStrLenUsed = TdrTypeUtil.cstrlen(szFamilyName) + 1;

		if (iLenSize != iStrLenUsed) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}


		ret = srcBuf.readUInt8(ref bCountryID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iProsperityDegree	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readUInt8(ref bByeFlag	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readUInt64(ref ullMasterRoleID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// The second name goes through the same prefix checks as the first.
		System.UInt32 iLenSizeMasterRolename = 0;
		ret = srcBuf.readUInt32(ref iLenSizeMasterRolename);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		if ((int)iLenSizeMasterRolename > srcBuf.getLeftSize()) 
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if ((int)iLenSizeMasterRolename > szMasterRolename.GetLength(0))
		{
			if( iLenSizeMasterRolename<=LENGTH_szMasterRolename)
			{
				szMasterRolename = new byte[iLenSizeMasterRolename];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		if (1 > iLenSizeMasterRolename) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szMasterRolename, (int)iLenSizeMasterRolename);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		if (szMasterRolename[iLenSizeMasterRolename-1] != '\0') 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iStrLenMasterRolenameUsed = TdrTypeUtil.cstrlen(szMasterRolename) + 1;

		if (iLenSizeMasterRolename != iStrLenMasterRolenameUsed) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}


		ret = srcBuf.readUInt8(ref bDismissFlag	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		return ret;
	}



	/// <summary>
	/// Same argument checks and usedSize reporting as the byte[] unpack overload, but calls load
	/// instead.
	/// </summary>
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer ) {
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Reads the fixed layout: the same scalar fields as unpack, but each name comes from a 48-byte
	/// slot with no length prefix and no terminator checks.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, System.UInt32 cutVer ) {

		// Called on srcBuf before the first read, so every read below goes through the reader
		// after that call.
		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0==cutVer || CURRVERSION<cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = srcBuf.readInt32(ref iWorldID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readUInt64(ref ullFamilyGID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// Makes sure the array can hold a full 48-byte slot before reading into it.
		int iStrLenszFamilyName = (int)LENGTH_szFamilyName;
		if (szFamilyName.GetLength(0) < iStrLenszFamilyName) 
		{
				szFamilyName = new byte[LENGTH_szFamilyName];
		}

		ret = srcBuf.readCString(ref szFamilyName, iStrLenszFamilyName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}


		ret = srcBuf.readUInt8(ref bCountryID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iProsperityDegree	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readUInt8(ref bByeFlag	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readUInt64(ref ullMasterRoleID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		int iStrLenszMasterRolename = (int)LENGTH_szMasterRolename;
		if (szMasterRolename.GetLength(0) < iStrLenszMasterRolename) 
		{
				szMasterRolename = new byte[LENGTH_szMasterRolename];
		}

		ret = srcBuf.readCString(ref szMasterRolename, iStrLenszMasterRolename);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}


		ret = srcBuf.readUInt8(ref bDismissFlag	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		return ret;
	}

	

	/// <summary>
	/// Builds the text in a new visual buffer and returns it through buffer even when a field fails
	/// to print; in that case it holds the lines printed before the failure.
	/// </summary>
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator ) {

		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}


	/// <summary>
	/// Prints one labelled line per field in declaration order. Names print as strings, bCountryID
	/// as two-digit hex, and the other numbers in decimal.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator ) {

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}",iWorldID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}",ullFamilyGID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}",bCountryID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProsperityDegree]", "{0:d}",iProsperityDegree);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bByeFlag]", "{0:d}",bByeFlag);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMasterRoleID]", "{0:d}",ullMasterRoleID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterRolename]", szMasterRolename);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDismissFlag]", "{0:d}",bDismissFlag);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		return ret;
	}


	/// <summary>
	/// Checks the array, then returns what the buffer-based overload gives, which for this record
	/// is TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written.
	/// </summary>
	public TdrError.ErrorType	getSizeInfo( byte[]  buffer, int size, ref uint sizeInfo ) {
		if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

		return ret;
	}

	public TdrError.ErrorType	getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo ) {

		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}

/*
 * Serializes a city-war notification that carries a one-byte command id, two 32-bit coordinates
 * and a role name stored as a NUL-terminated byte string. pack writes the fields in declaration
 * order. It puts a 4-byte length in front of the name and fills that length in once the string has
 * been written, and unpack reads the same layout and checks that length against the bytes it
 * receives. load reads a different layout, in which the name takes a fixed 48-byte field with no
 * length in front, so data produced by pack must be read back with unpack rather than load. Each
 * byte[] overload wraps the caller's array in a TdrWriteBuf or TdrReadBuf and hands off to the
 * overload that takes a buffer.
 */
using ErrorType = net.TdrError.ErrorType;
namespace net{
public class CSNotifyCityWarCmd : IPackable , IUnpackable , tsf4g_csharp_interface 
{
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public sbyte iCmdID = 0;
	public int iPosX = 0;
	public int iPosZ = 0;
	/// <summary>
	/// Holds the name bytes up to the first NUL. The constructor sizes it to 48, and unpack may
	/// replace it with a shorter array sized to the incoming length prefix.
	/// </summary>
	public byte[] szRoleName;
	public static readonly uint LENGTH_szRoleName = 48; 
	public CSNotifyCityWarCmd()
	{
		szRoleName = new byte[48];		
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// buffer and usedSize are replaced only when packing succeeds; on any error they keep the
	/// caller's values.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref  buffer, size);
		ErrorType ret = pack(ref srcBuf, cutVer);
		if (ret == ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return ret;
		
		
	}	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION means the current version. With both versions at 1,
		// every input ends up as 1 and passes the BASEVERSION check.
		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
        iRet = destBuf.writeInt8(this.iCmdID);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}

		
        iRet = destBuf.writeInt32(this.iPosX);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}

		
        iRet = destBuf.writeInt32(this.iPosZ);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}

		// Saves the offset of a 4-byte slot for the name length. The length is known only after
		// the string is written, and it is filled in below at this saved offset.
		int byteCntForlenszRoleName = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		uint byteCntForszRoleName = (uint)destBuf.getUsedSize();
		int byteNumForszRoleName = TdrTypeUtil.cstrlen(this.szRoleName);
		// The name plus its terminator must fit in 48 bytes, so at most 47 content bytes are
		// accepted.
		if (48 <= byteNumForszRoleName )
		{
			return ErrorType.TDR_ERR_STR_LEN_TOO_BIG;	
		}
		
		iRet = destBuf.writeCString( this.szRoleName, byteNumForszRoleName);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}		
		else
		{
		   iRet = destBuf.writeUInt8((byte)'\0');
			
		   if (iRet != ErrorType.TDR_NO_ERROR)
		   {
			   return iRet;	
		   }
		}
		// The length covers the content plus the NUL: for "Bob" it is 3 + 1 = 4, and the whole
		// message is 1 + 4 + 4 + 4 + 4 = 17 bytes.
		uint byteCntFortdr_size = (uint)destBuf.getUsedSize() - byteCntForszRoleName;
		
		iRet = destBuf.writeUInt32(byteCntFortdr_size, byteCntForlenszRoleName);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}	

		return iRet;
	}
	
	
	/// <summary>
	/// usedSize is set even when unpacking fails, so it reports how far the read got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
		
		
	}	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		iRet = srcBuf.readInt8(ref this.iCmdID);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		iRet = srcBuf.readInt32(ref this.iPosX);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		iRet = srcBuf.readInt32(ref this.iPosZ);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		uint szszRoleName = 0;
		iRet = srcBuf.readUInt32(ref szszRoleName);
		if ( ErrorType.TDR_NO_ERROR != iRet )
		{	
			return iRet;	
			
		}
		
		// A prefix that claims more bytes than remain in the buffer is rejected before any string
		// read.
		if ((int)szszRoleName > srcBuf.getLeftSize())
		{
			return ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		// A prefix longer than the current array is allowed up to 48 and causes a fresh array of
		// exactly that size; anything larger fails.
		if ((int)szszRoleName > this.szRoleName.GetLength(0))
		{
			if (szszRoleName <= LENGTH_szRoleName)
			{
				this.szRoleName = new byte[szszRoleName];	
			}
			else
			{
				return ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// A prefix of zero is refused because even an empty name carries its NUL.
		if (1 > szszRoleName)
		{
			return ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;	
		}
		iRet = srcBuf.readCString(ref this.szRoleName, (int)szszRoleName);		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		// The last byte inside the prefix range must be the terminator, and the first NUL must sit
		// there as well. For example, a prefix of 4 holding B, NUL, b, NUL gives a cstrlen of 1,
		// so 1 + 1 = 2 differs from 4 and the read fails.
		if ('\0' != this.szRoleName[szszRoleName - 1])
		{	
         	return ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int byteLenForszRoleName = TdrTypeUtil.cstrlen(this.szRoleName) + 1;
		if (szszRoleName != byteLenForszRoleName)
		{
			return ErrorType.TDR_ERR_STR_LEN_CONFLICT;	
		}
		return iRet;
	}
	
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	
	
	/// <summary>
	/// Reads the fixed layout of 1 + 4 + 4 + 48 = 57 bytes. The name is always taken as a full
	/// 48-byte field, with no length prefix and no content checks.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
	{
		/* disable the endian attribute */
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		iRet = srcBuf.readInt8(ref this.iCmdID);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		iRet = srcBuf.readInt32(ref this.iPosX);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		iRet = srcBuf.readInt32(ref this.iPosZ);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		// Regrows the array to 48 if unpack had shrunk it, so readCString has room for the whole
		// field.
		int szszRoleName = 48;
		if (this.szRoleName.GetLength ( 0 ) < szszRoleName)
		{
			this.szRoleName = new byte[LENGTH_szRoleName];
		}		
		iRet = srcBuf.readCString(ref this.szRoleName, szszRoleName);		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		ErrorType iRet = visualize(ref visualBuf, indent, separator);
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}
	/// <summary>
	/// Appends each field through TdrBufUtil with the given indent and separator, printing iCmdID
	/// as two-digit hex. The first append that fails stops the rest.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = TdrBufUtil.printVariable	(ref destBuf, indent, separator, "[iCmdID]", "0x{0:x2}", this.iCmdID );
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
				return iRet;	
		}

		iRet = TdrBufUtil.printVariable	(ref destBuf, indent, separator, "[iPosX]", "{0:d}", this.iPosX );
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
				return iRet;	
		}

		iRet = TdrBufUtil.printVariable	(ref destBuf, indent, separator, "[iPosZ]", "{0:d}", this.iPosZ );
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
				return iRet;	
		}				

		iRet = TdrBufUtil.printString	(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
				return iRet;	
		}
		
		return iRet;
	}
	
	
	/// <summary>
	/// Both overloads give the same result: no size information is defined for this message, so
	/// sizeInfo is left as passed.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint  sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
		return ret;
	}	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		
		return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

}

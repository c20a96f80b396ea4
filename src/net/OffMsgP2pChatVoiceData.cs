/*
 * Serializes a voice-message record made of three one-byte speaker fields, a file id string, a
 * 16-bit nFileSec value and a text string. pack and unpack use a length-prefixed layout: each
 * string is written as a 4-byte count, then its characters, then a terminating zero. unpack checks
 * that count against the bytes left, the field capacity and the terminator. load instead reads
 * each string as a fixed block of its full capacity (240 and 1024 bytes) with no prefix, so the
 * two read paths expect different byte streams. The byte[] overloads validate the array and
 * delegate to the TdrWriteBuf/TdrReadBuf overloads, and visualize prints every field in
 * declaration order.
 */
using System;

using tsf4g_tdr_csharp;
namespace net{
public class OffMsgP2pChatVoiceData:IPackable,IUnpackable,tsf4g_csharp_interface
{
	public OffMsgP2pChatVoiceData()
	{
		// Both arrays start at full capacity; unpack and load replace an array only when it is
		// shorter than what they are about to read.
		szFileID = new byte[240];
		szFileText = new byte[1024];
	}
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public byte bSpeakerCountryID;//real_type:tdr_uint8_t

	public byte bSpeakerOfficialID;//real_type:tdr_uint8_t

	public byte bSpeakerGender;//real_type:tdr_uint8_t

	/// <summary>
	/// The capacity includes the terminating zero, so pack accepts at most 239 characters.
	/// </summary>
	public static readonly UInt32 LENGTH_szFileID = 240;
	/// <summary>
	/// Holds a zero-terminated byte string; pack sends the bytes counted by cstrlen plus one zero.
	/// </summary>
	public byte[] szFileID;//tdr_cstr_t:[240]

	public ushort nFileSec;//real_type:tdr_uint16_t

	/// <summary>
	/// Same rule as szFileID: at most 1023 characters plus the terminating zero.
	/// </summary>
	public static readonly UInt32 LENGTH_szFileText = 1024;
	public byte[] szFileText;//tdr_cstr_t:[1024]


	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size,
		ref int usedSize, UInt32 cutVer)
	{
		
		if (buffer == null
			||	(buffer.GetLength(0) == 0)
			|| (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf hostBuffer = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref hostBuffer, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = hostBuffer.getBeginPtr();
			usedSize = hostBuffer.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = destBuf.writeUInt8(bSpeakerCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = destBuf.writeUInt8(bSpeakerOfficialID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = destBuf.writeUInt8(bSpeakerGender);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		
		// Records where the 4-byte length prefix goes and then reserves it, so the string can be
		// written first and its size filled in afterwards.
		int iBeginPos2 = destBuf.getUsedSize();

		iRet = destBuf.reserve(4);
		if ((iRet != TdrError.ErrorType.TDR_NO_ERROR) )
		{
			return iRet;
		}

		int iBeginPos3 = destBuf.getUsedSize();		
		
		// len4 must stay below 240 so that the terminator written below still fits within the
		// field's capacity.
		int len4=TdrTypeUtil.cstrlen(szFileID);
		if (len4 >= LENGTH_szFileID)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szFileID,len4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The terminator is written explicitly and is counted in the prefix; for "ab" the string
		// part is 3 bytes.
		iRet = destBuf.writeUInt8(0);
		if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		// Size of everything written after the reserved prefix; for 2 characters plus the
		// terminator this gives 3.
		int nMetaSize2 = destBuf.getUsedSize() - (int)(iBeginPos3);

		// Fills the 4 bytes reserved at iBeginPos2 with that size, so "ab" occupies 4 + 3 = 7
		// bytes in total.
		iRet = destBuf.writeUInt32((UInt32)nMetaSize2, iBeginPos2);
		if ((iRet != TdrError.ErrorType.TDR_NO_ERROR) )
		{
			return iRet;
		}		
		
		iRet = destBuf.writeUInt16(nFileSec);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		
		// szFileText uses the same prefix-then-string scheme, with its 1024-byte limit.
		int iBeginPos5 = destBuf.getUsedSize();

		iRet = destBuf.reserve(4);
		if ((iRet != TdrError.ErrorType.TDR_NO_ERROR) )
		{
			return iRet;
		}

		int iBeginPos6 = destBuf.getUsedSize();		
		
		int len7=TdrTypeUtil.cstrlen(szFileText);
		if (len7 >= LENGTH_szFileText)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szFileText,len7);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0);
		if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		int nMetaSize5 = destBuf.getUsedSize() - (int)(iBeginPos6);

		iRet = destBuf.writeUInt32((UInt32)nMetaSize5, iBeginPos5);
		if ((iRet != TdrError.ErrorType.TDR_NO_ERROR) )
		{
			return iRet;
		}			
	
		return iRet;		
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size,
		ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null
			||	(buffer.GetLength(0) == 0)
			|| (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostBuffer = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref hostBuffer, cutVer);
		usedSize = hostBuffer.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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
		
		iRet = srcBuf.readUInt8(ref bSpeakerCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = srcBuf.readUInt8(ref bSpeakerOfficialID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = srcBuf.readUInt8(ref bSpeakerGender);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		
		// Reads the prefix written by pack and validates it before the array is touched.
		uint nMetaSize2 =0;
		iRet = srcBuf.readUInt32(ref nMetaSize2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// A count larger than the bytes left in the reader fails here rather than during the
		// string read.
		if (nMetaSize2 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// An array shorter than the count is replaced by one of exactly that size, as long as the
		// count is within the 240-byte capacity; a larger count is rejected.
		if (nMetaSize2 > szFileID.GetLength(0))
		{
			if (nMetaSize2 <= LENGTH_szFileID)
			{
				szFileID = new byte [nMetaSize2];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// A count of 0 is refused because even an empty string carries its terminating zero.
		if (1 > nMetaSize2)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szFileID,(int)nMetaSize2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The last byte covered by the count must be the terminator.
		if (szFileID[nMetaSize2- 1] != '\0')
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Rejects embedded zeros: the counted length plus one must equal the prefix. For "ab" the
		// prefix is 3 and this passes, but a prefix of 5 holding "ab", a zero, "c" and a zero
		// fails because the length stops at 2.
		int iStrLenCheck3 = TdrTypeUtil.cstrlen(szFileID) + 1;
		if (nMetaSize2 != iStrLenCheck3)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt16(ref nFileSec);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		
		// szFileText goes through the same checks, against its 1024-byte capacity.
		uint nMetaSize5 =0;
		iRet = srcBuf.readUInt32(ref nMetaSize5);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (nMetaSize5 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if (nMetaSize5 > szFileText.GetLength(0))
		{
			if (nMetaSize5 <= LENGTH_szFileText)
			{
				szFileText = new byte [nMetaSize5];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		if (1 > nMetaSize5)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szFileText,(int)nMetaSize5);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (szFileText[nMetaSize5- 1] != '\0')
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iStrLenCheck6 = TdrTypeUtil.cstrlen(szFileText) + 1;
		if (nMetaSize5 != iStrLenCheck6)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	
		return iRet;		
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size,
		ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null
			||	(buffer.GetLength(0) == 0)
			|| (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref hostReadBuf, cutVer);
		usedSize = hostReadBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// load reads a fixed-width layout with no length prefixes, which differs from what pack
		// writes; disableEndian is called before any field is read.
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
		
		iRet = srcBuf.readUInt8(ref bSpeakerCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = srcBuf.readUInt8(ref bSpeakerOfficialID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		iRet = srcBuf.readUInt8(ref bSpeakerGender);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		// Exactly 240 bytes are read whatever the string length; an array shorter than that is
		// first replaced with a full-capacity one.
		Int32 len3 = 240;
		if(szFileID.GetLength(0) < len3)
		{
			szFileID = new byte[LENGTH_szFileID];
		}
		iRet = srcBuf.readCString(ref szFileID, len3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref nFileSec);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
		// Likewise 1024 bytes for the text, so a whole record in this layout is 3 + 240 + 2 + 1024
		// = 1269 bytes.
		Int32 len6 = 1024;
		if(szFileText.GetLength(0) < len6)
		{
			szFileText = new byte[LENGTH_szFileText];
		}
		iRet = srcBuf.readCString(ref szFileText, len6);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
	
		return iRet;		
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref hostVisualBuf,indent, separator);
		buffer = hostVisualBuf.getVisualBuf();
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent,
				separator, "[bSpeakerCountryID]","0x{0:x2}",bSpeakerCountryID);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent,
				separator, "[bSpeakerOfficialID]","0x{0:x2}",bSpeakerOfficialID);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent,
				separator, "[bSpeakerGender]","0x{0:x2}",bSpeakerGender);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		// printString prints the byte array as text rather than as a number.
		iRet = TdrBufUtil.printString(ref destBuf, indent,
				  separator, "[szFileID]", szFileID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		// nFileSec is printed in decimal, while the byte fields use two hex digits.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent,
				separator, "[nFileSec]","{0:d}",nFileSec);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printString(ref destBuf, indent,
				  separator, "[szFileText]", szFileText);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;	
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostReadBuffer = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(hostReadBuffer, ref sizeInfo);

		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		// Always reports that no size info is defined for this type.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}

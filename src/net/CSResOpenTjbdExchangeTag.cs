/*
 * Holds a record made of an integer id, three byte-array C strings, two unsigned 32-bit values, a
 * count byte and an array of up to 100 TjbdExchangeInfo entries, and converts it to and from the
 * TDR byte format and to readable text. pack and unpack use a variable layout: each string is
 * preceded by a four-byte length that counts its terminating zero, and only bCnt entries follow
 * the count. load reads a fixed layout instead, with each string as a 200-byte block and all 100
 * entries. Nested entries receive the same buffer and cutVer, so their bytes follow directly after
 * bCnt.
 */
using System;
namespace net
{
public class CSResOpenTjbdExchangeTag : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Sizes each string buffer to its LENGTH_ limit and fills all 100 slots, so a new object can
	/// be packed or loaded without first allocating entries.
	/// </summary>
	public CSResOpenTjbdExchangeTag()
	{
		MainTitle = new byte[200];
		SubTitle = new byte[200];
		Url = new byte[200];

		this.astExcInfo = new TjbdExchangeInfo[100];
		for (int i = 0; i < 100; ++i)
		{
			this.astExcInfo[i] = new TjbdExchangeInfo();
		}
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Each LENGTH_ value caps a string including its terminator: pack rejects a string of 200 or
	/// more characters, and unpack rejects a length prefix above 200.
	/// </summary>
	public static readonly uint LENGTH_MainTitle = 200;
	public static readonly uint LENGTH_SubTitle = 200;
	public static readonly uint LENGTH_Url = 200;
	public Int32 iExcActID;
	public byte[] MainTitle;
	public byte[] SubTitle;
	public byte[] Url;
	public UInt32 dwStartTime;
	public UInt32 dwEndTime;
	/// <summary>
	/// In the pack and unpack layout, bCnt gives how many leading astExcInfo entries are encoded;
	/// values above 100 are rejected.
	/// </summary>
	public byte bCnt;
	public TjbdExchangeInfo[] astExcInfo;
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

		// On success the caller's array is replaced by destBuf's and usedSize is set; on failure
		// both keep their earlier values.
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or one above CURRVERSION becomes CURRVERSION, here 1, and that value is
		// passed to every nested entry.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeInt32(iExcActID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The string length is known only after it is written, so four bytes are reserved here and
		// filled in at DyMainTitleSizePos once the string and its zero byte are out.
		int DyMainTitleSizePos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		int DyMainTitleStartPos = destBuf.getUsedSize();
		int MainTitleStrLen = TdrTypeUtil.cstrlen(this.MainTitle);
		// A length of 200 or more would leave no room for the terminator inside LENGTH_MainTitle.
		if (MainTitleStrLen >= 200)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.MainTitle, MainTitleStrLen);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8(0);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// Example: for MainTitle "abc", the 3 characters plus the zero make 4. The prefix written
		// back is therefore 4, and the field takes 8 bytes in all.
		UInt32 DyMainTitleSize = (uint)(destBuf.getUsedSize() - DyMainTitleStartPos);
		iRet = destBuf.writeUInt32(DyMainTitleSize, DyMainTitleSizePos);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		// SubTitle and then Url follow the same steps as MainTitle: reserve, write, terminate and
		// back-fill.
		int DySubTitleSizePos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		int DySubTitleStartPos = destBuf.getUsedSize();
		int SubTitleStrLen = TdrTypeUtil.cstrlen(this.SubTitle);
		if (SubTitleStrLen >= 200)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.SubTitle, SubTitleStrLen);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8(0);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		UInt32 DySubTitleSize = (uint)(destBuf.getUsedSize() - DySubTitleStartPos);
		iRet = destBuf.writeUInt32(DySubTitleSize, DySubTitleSizePos);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		int DyUrlSizePos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		int DyUrlStartPos = destBuf.getUsedSize();
		int UrlStrLen = TdrTypeUtil.cstrlen(this.Url);
		if (UrlStrLen >= 200)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.Url, UrlStrLen);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8(0);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		UInt32 DyUrlSize = (uint)(destBuf.getUsedSize() - DyUrlStartPos);
		iRet = destBuf.writeUInt32(DyUrlSize, DyUrlSizePos);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwStartTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwEndTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8(bCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// A bCnt from 101 to 255 ends pack with TDR_ERR_REFER_SURPASS_COUNT.
		if (100 < this.bCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Example: with bCnt 20 but astExcInfo replaced by a 10-element array, the missing entries
		// cannot be supplied, and pack reports a conflict.
		if (this.astExcInfo.Length < this.bCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

		// Only the first bCnt entries are packed; later slots are not written.
		for (int i = 0; i < this.bCnt; ++i)
		{
			iRet = this.astExcInfo[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcbuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.unpack(ref srcbuf, cutVer);

		// usedSize is set even on failure, giving the bytes consumed before the error.
		usedSize = srcbuf.getUsedSize();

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

		iRet = srcBuf.readInt32(ref this.iExcActID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Each string is read as a four-byte length followed by that many bytes, terminator
		// included.
		UInt32 MainTitledyclen = 0;
		iRet = srcBuf.readUInt32(ref MainTitledyclen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// The prefix is compared with the bytes remaining before any allocation, so a prefix
		// larger than the rest of the input fails here.
		if ((int)MainTitledyclen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// An existing array that is large enough is reused. Otherwise it is replaced by one of
		// exactly the prefix size, provided that is at most 200. Example: a prefix of 50 reuses
		// the 200-byte array, while a prefix of 250 against that array returns
		// TDR_ERR_STR_LEN_TOO_BIG.
		if ((int)MainTitledyclen > this.MainTitle.GetLength(0))
		{
			if ((int)MainTitledyclen <= LENGTH_MainTitle)
			{
				this.MainTitle = new byte[MainTitledyclen];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		// A zero prefix is refused because even an empty string carries its terminating zero.
		if (1 > MainTitledyclen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref this.MainTitle, (int)MainTitledyclen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// The last byte read must be zero, and cstrlen plus one must equal the prefix: a prefix of
		// 4 requires cstrlen to report 3.
		if (this.MainTitle[MainTitledyclen-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int MainTitleStrLen = TdrTypeUtil.cstrlen(this.MainTitle) + 1;
		if (MainTitledyclen != MainTitleStrLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// SubTitle and then Url repeat the MainTitle sequence, each checked against its own buffer
		// and LENGTH_ limit.
		UInt32 SubTitledyclen = 0;
		iRet = srcBuf.readUInt32(ref SubTitledyclen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		if ((int)SubTitledyclen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if ((int)SubTitledyclen > this.SubTitle.GetLength(0))
		{
			if ((int)SubTitledyclen <= LENGTH_SubTitle)
			{
				this.SubTitle = new byte[SubTitledyclen];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		if (1 > SubTitledyclen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref this.SubTitle, (int)SubTitledyclen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		if (this.SubTitle[SubTitledyclen-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int SubTitleStrLen = TdrTypeUtil.cstrlen(this.SubTitle) + 1;
		if (SubTitledyclen != SubTitleStrLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		UInt32 Urldyclen = 0;
		iRet = srcBuf.readUInt32(ref Urldyclen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		if ((int)Urldyclen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if ((int)Urldyclen > this.Url.GetLength(0))
		{
			if ((int)Urldyclen <= LENGTH_Url)
			{
				this.Url = new byte[Urldyclen];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		if (1 > Urldyclen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref this.Url, (int)Urldyclen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		if (this.Url[Urldyclen-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int UrlStrLen = TdrTypeUtil.cstrlen(this.Url) + 1;
		if (Urldyclen != UrlStrLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		iRet = srcBuf.readUInt32(ref this.dwStartTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref this.dwEndTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.bCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// A count above 100 is refused before the array is touched.
		if (100 < this.bCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array grows only when it is shorter than bCnt, and then to exactly bCnt new entries.
		// A longer array keeps its extra slots, and unpack does not change them.
		if (this.astExcInfo.Length < this.bCnt)
		{
			this.astExcInfo = new TjbdExchangeInfo[this.bCnt];
			for (int i = 0; i < this.bCnt; ++i)
			{
				this.astExcInfo[i] = new TjbdExchangeInfo();
			}
		}

		// Each entry reads its bytes from the same srcBuf in order, so the first failing entry
		// stops the whole unpack.
		for (int i = 0; i < this.bCnt; ++i)
		{
			iRet = astExcInfo[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcbuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.load(ref srcbuf, cutVer);

		usedSize = srcbuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Calls disableEndian on srcBuf, then reads the fixed layout, in which no string carries a
	/// length prefix.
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

		iRet = srcBuf.readInt32(ref this.iExcActID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// An array shorter than 200 bytes is replaced with a full-length one so the fixed 200-byte
		// read fits.
		int MainTitledyclen200 = 200;
		if (this.MainTitle.GetLength(0) < MainTitledyclen200)
		{
			this.MainTitle = new byte[LENGTH_MainTitle];
		}

		iRet = srcBuf.readCString(ref this.MainTitle, MainTitledyclen200);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		int SubTitledyclen200 = 200;
		if (this.SubTitle.GetLength(0) < SubTitledyclen200)
		{
			this.SubTitle = new byte[LENGTH_SubTitle];
		}

		iRet = srcBuf.readCString(ref this.SubTitle, SubTitledyclen200);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		int Urldyclen200 = 200;
		if (this.Url.GetLength(0) < Urldyclen200)
		{
			this.Url = new byte[LENGTH_Url];
		}

		iRet = srcBuf.readCString(ref this.Url, Urldyclen200);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		iRet = srcBuf.readUInt32(ref this.dwStartTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref this.dwEndTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.bCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// Unlike unpack, the array is raised to 100 slots and every slot is loaded; bCnt is read
		// but does not limit this loop.
		if (this.astExcInfo.Length < 100)
		{
			this.astExcInfo = new TjbdExchangeInfo[100];
			for (int i = 0; i < 100; ++i)
			{
				this.astExcInfo[i] = new TjbdExchangeInfo();
			}
		}

		for (int i = 0; i < 100; ++i)
		{
			iRet = astExcInfo[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	/// <summary>
	/// Scalars and strings print first. Then only the first bCnt entries are printed, and a bCnt
	/// above 100 stops the output with TDR_ERR_REFER_SURPASS_COUNT after the scalars are already
	/// written.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExcActID]", "{0:d}", this.iExcActID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[MainTitle]", this.MainTitle);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[SubTitle]", this.SubTitle);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[Url]", this.Url);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartTime]", "{0:d}", this.dwStartTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEndTime]", "{0:d}", this.dwEndTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "{0:d}", this.bCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (100 < this.bCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < this.bCnt; ++i)
		{
			// A null slot is skipped rather than treated as an error.
			if (this.astExcInfo[i] == null)
			{
				continue;
			}
			// Writes the header for entry i before that entry's own fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astExcInfo]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A negative indent is passed through unchanged, while a non-negative one grows by one
			// so nested fields sit a level deeper: for example, indent 2 becomes 3.
			if (0 > indent)
			{
				iRet = astExcInfo[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astExcInfo[i].visualize(ref destBuf, indent + 1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// No size field exists in this type, so the call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
	/// leaves sizeInfo as it was.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}

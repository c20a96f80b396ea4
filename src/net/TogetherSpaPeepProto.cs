/*
 * Serializes three network messages to and from byte buffers in three ways. pack writes a
 * length-prefixed layout, unpack reads that layout back and checks each string, load reads a
 * fixed-width layout after calling disableEndian, and visualize renders each field as text. Each
 * overload that takes a byte[] validates the array and size, wraps them in a TdrWriteBuf or
 * TdrReadBuf, and hands off to the buffer overload. That overload walks the fields in declaration
 * order and returns the first error code it meets. Both notify classes share one field list and
 * identical code, while the request class carries a single role ID.
 */
namespace net {
  /// <summary>
  /// Wire order for pack and unpack is: inviter ID (8 bytes), uint32 name length, name bytes plus a
  /// zero, gender (1), country (1), target ID (8), uint32 name length, name bytes plus a zero,
  /// gender (1), country (1). With names "Ann" and "Bo" that comes to 8+4+4+1+1+8+4+3+1+1 = 35
  /// bytes.
  /// </summary>
  public class CSNotifyTogetherSpaStart
    : IPackable,IUnpackable,tsf4g_csharp_interface
  {
    public ulong ullInviterRoleID;
    /// <summary>
    /// Holds a zero-terminated byte string. pack sends only the bytes up to the terminator, while
    /// load fills the whole 48-byte width.
    /// </summary>
    public byte[] szInviterRolename;
    public byte bInviterGender;
    public byte bInviterCountryID;
    public ulong ullTargetRoleID;
    public byte[] szTargetRolename;
    public byte bTargetGender;
    public byte bTargetCountryID;

    /// <summary>
    /// Sizes both name arrays to 48, the same value as the LENGTH_ constants, so pack's length
    /// check and load's fixed read line up with the arrays from the start.
    /// </summary>
    public CSNotifyTogetherSpaStart() 
    {
      szInviterRolename=new byte[48];
      szTargetRolename=new byte[48];
    }

    /// <summary>
    /// pack, unpack and load all clamp cutVer into the range BASEVERSION..CURRVERSION. With both
    /// set to 1, every accepted call runs at version 1.
    /// </summary>
    public static readonly uint BASEVERSION=1;
    public static readonly uint CURRVERSION=1;
    /// <summary>
    /// Upper bound for a name field, counting its terminating zero. pack refuses names of 48 or
    /// more characters, and unpack refuses length prefixes above 48.
    /// </summary>
    public static readonly uint LENGTH_szInviterRolename=48;
    public static readonly uint LENGTH_szTargetRolename=48;

    /// <summary>
    /// Returns TDR_NO_ERROR and changes no field.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType ret =  TdrError.ErrorType.TDR_NO_ERROR; 



      return ret;
    }


    /// <summary>
    /// A null or empty array, or a size larger than the array, is rejected before any writing
    /// starts. On success, buffer is reassigned from the write buffer and usedSize gets the byte
    /// count. On failure, both are left as they were.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, 
      ref int usedSize, uint cutVer)
    {
      if ((null == buffer) || (0 == buffer.GetLength(0)) 
        || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);

      TdrError.ErrorType ret=this.pack(ref destBuf,cutVer);

      if (ret == TdrError.ErrorType.TDR_NO_ERROR)
      {
        buffer = destBuf.getBeginPtr();
        usedSize=destBuf.getUsedSize();
      }
      return ret;
    }


    /// <summary>
    /// Every write is checked, and the method returns as soon as one fails. A failure part-way
    /// through can therefore leave a partial message in destBuf.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      // A cutVer of 0 means "use the newest version", and a value above CURRVERSION is pulled down
      // to it. For example, 0 becomes 1 and 7 becomes 1.
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
	cutVer = CURRVERSION;
      }
 
      // A version older than the oldest supported layout is refused before anything is written.
      if (BASEVERSION > cutVer)
      {
	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // Field order here must match unpack and load exactly, because no tags are written and
      // readers rely only on position.
      ret=destBuf.writeUInt64(this.ullInviterRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }


	// Saves the offset of the length slot so it can be filled in after the string has been written
	// and its size is known.
	int pos_of_szInviterRolename_len=destBuf.getUsedSize();
	// Leaves four bytes for the uint32 length prefix. The length is written into this slot later,
	// by position, rather than appended.
	ret=destBuf.reserve(4);
	if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	{
	  return ret;
	}

	// Marks where the string bytes begin, so the bytes written from here can be counted afterward.
	int begin_of_szInviterRolename=destBuf.getUsedSize();

    {
      // A length of 48 or more is refused because the terminating zero written below would take
      // the field past LENGTH_szInviterRolename bytes, which unpack would then reject.
      int szcharlen = TdrTypeUtil.cstrlen(this.szInviterRolename);
      if (szcharlen >= LENGTH_szInviterRolename)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      
       else
      {
        // Writes only szcharlen bytes of the array. The zero added on the next step marks the end,
        // so any bytes after it in the array are not sent.
        ret=destBuf.writeCString(this.szInviterRolename,szcharlen);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
            return ret;
          }
          ret=destBuf.writeUInt8(0);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
            return ret;
          }
      }
    }
	// Counts the string bytes plus the terminator. For "Ann" this is 3 + 1 = 4, and that is the
	// value unpack later compares with cstrlen + 1.
	int length_of_szInviterRolename=destBuf.getUsedSize()-begin_of_szInviterRolename;
	// Back-fills the reserved slot at the saved position. The write position stays after the
	// string, so the gender byte follows directly.
	ret=destBuf.writeUInt32((uint)length_of_szInviterRolename,pos_of_szInviterRolename_len);
	if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	{
	  return ret;
	}

      ret=destBuf.writeUInt8(this.bInviterGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=destBuf.writeUInt8(this.bInviterCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // The target fields repeat the inviter pattern: an 8-byte ID, a reserved length slot, the
      // name and its zero, then two single bytes.
      ret=destBuf.writeUInt64(this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }


	// Same back-filled length scheme as the inviter name, with its own saved offsets.
	int pos_of_szTargetRolename_len=destBuf.getUsedSize();
	ret=destBuf.reserve(4);
	if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	{
	  return ret;
	}

	int begin_of_szTargetRolename=destBuf.getUsedSize();

    {
      // Same 48-byte limit as the inviter name, checked against LENGTH_szTargetRolename.
      int szcharlen = TdrTypeUtil.cstrlen(this.szTargetRolename);
      if (szcharlen >= LENGTH_szTargetRolename)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      
       else
      {
        ret=destBuf.writeCString(this.szTargetRolename,szcharlen);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
            return ret;
          }
          ret=destBuf.writeUInt8(0);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
            return ret;
          }
      }
    }
	// For "Bo" this is 2 + 1 = 3.
	int length_of_szTargetRolename=destBuf.getUsedSize()-begin_of_szTargetRolename;
	ret=destBuf.writeUInt32((uint)length_of_szTargetRolename,pos_of_szTargetRolename_len);
	if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	{
	  return ret;
	}

      ret=destBuf.writeUInt8(this.bTargetGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=destBuf.writeUInt8(this.bTargetCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // At this point every write has succeeded, so ret is TDR_NO_ERROR.
      return ret;

    }


    /// <summary>
    /// Same buffer checks as pack. Unlike pack, usedSize is set even when reading fails, so it
    /// shows how many bytes were consumed before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
      ref int usedSize, uint cutVer)
    {
      if ((null == buffer) || (0 == buffer.GetLength(0)) 
          || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);

      TdrError.ErrorType ret=this.unpack(ref srcBuf,cutVer);

      usedSize=srcBuf.getUsedSize();

      return ret;
    }


    /// <summary>
    /// Reads the layout that pack writes. Each name is checked against the buffer, the array and
    /// the 48-byte limit before it is copied, and its terminator is checked afterward.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      // Same version clamp as pack, so a message packed with any cutVer is read back as version 1.
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
	cutVer = CURRVERSION;
      }
 
      if (BASEVERSION > cutVer)
      {
	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret=srcBuf.readUInt64(ref this.ullInviterRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }


      uint net_length_of_szInviterRolename=0;
      // Reads the length prefix that pack back-filled, which counts the name bytes plus the
      // terminator.
      ret=srcBuf.readUInt32(ref net_length_of_szInviterRolename);

      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // A prefix larger than the bytes left in the buffer means a truncated message. It is
      // rejected before any bytes are copied.
      if ( net_length_of_szInviterRolename > srcBuf.getLeftSize())
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }

      // The array is replaced only when the prefix exceeds its current length, which happens only
      // if it was earlier swapped for a shorter one. Prefixes above 48 are refused outright. A
      // shorter prefix keeps the existing array, so bytes beyond the new string keep their old
      // values.
      if (net_length_of_szInviterRolename>this.szInviterRolename.GetLength(0))
      {
         if (net_length_of_szInviterRolename<=LENGTH_szInviterRolename)
         {
            // Allocates exactly the prefix length, not 48, so a later load on this object grows
            // the array back to 48 before reading.
            this.szInviterRolename=new byte[net_length_of_szInviterRolename];
         }
         else
         {
           return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         }
      }
      // A valid string carries at least its terminator, so a zero prefix is refused. This test
      // runs after the sizing step, which never reallocates for a zero prefix.
      if (net_length_of_szInviterRolename < 1)
      {
         return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }

      // Copies exactly the prefixed number of bytes, which advances the read position past the
      // whole string field.
      ret=srcBuf.readCString(ref this.szInviterRolename,(int)net_length_of_szInviterRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // The last byte covered by the prefix must be the terminator that pack appends.
      if (this.szInviterRolename[net_length_of_szInviterRolename - 1] != 0)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      // A zero earlier in the string makes cstrlen + 1 fall short of the prefix. For example,
      // prefix 4 with "Ann\0" gives 3 + 1 = 4 and passes, while "A\0n\0" gives 1 + 1 = 2 and is
      // refused.
      int szcharlen = TdrTypeUtil.cstrlen(this.szInviterRolename)+1;

      if (net_length_of_szInviterRolename != szcharlen)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      // The single-byte fields follow the string directly because the prefix consumed the string
      // exactly.
      ret=srcBuf.readUInt8(ref this.bInviterGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bInviterCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt64(ref this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }


      uint net_length_of_szTargetRolename=0;
      // Target name prefix, checked the same way as the inviter name.
      ret=srcBuf.readUInt32(ref net_length_of_szTargetRolename);

      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // Checked against what is left after the inviter fields and the target ID have been read.
      if ( net_length_of_szTargetRolename > srcBuf.getLeftSize())
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }

      // Same resize rule as the inviter name, bounded by LENGTH_szTargetRolename.
      if (net_length_of_szTargetRolename>this.szTargetRolename.GetLength(0))
      {
         if (net_length_of_szTargetRolename<=LENGTH_szTargetRolename)
         {
            this.szTargetRolename=new byte[net_length_of_szTargetRolename];
         }
         else
         {
           return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         }
      }
      // Same minimum of one byte, for the terminator.
      if (net_length_of_szTargetRolename < 1)
      {
         return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }

      ret=srcBuf.readCString(ref this.szTargetRolename,(int)net_length_of_szTargetRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // The terminator must sit at the end of the prefixed span.
      if (this.szTargetRolename[net_length_of_szTargetRolename - 1] != 0)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      // Reuses szcharlen from the inviter check, with the same rule that the name's length plus
      // one must equal its prefix.
      szcharlen = TdrTypeUtil.cstrlen(this.szTargetRolename)+1;

      if (net_length_of_szTargetRolename != szcharlen)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      ret=srcBuf.readUInt8(ref this.bTargetGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bTargetCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // Reached only when every field was read and passed its checks.
      return ret;

    }


    /// <summary>
    /// Same checks and usedSize reporting as the unpack wrapper, but it reads the fixed-width
    /// layout.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, 
        ref int usedSize, uint cutVer)
    {
      if ((null == buffer) || (0 == buffer.GetLength(0)) 
          || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);

      TdrError.ErrorType ret=this.load(ref srcBuf,cutVer);

      usedSize=srcBuf.getUsedSize();

      return ret;
    }



    /// <summary>
    /// Fixed layout with no length prefixes: 8 + 48 + 1 + 1 + 8 + 48 + 1 + 1 = 116 bytes, always
    /// consumed in full on success. This is a different format from pack's output, so load cannot
    /// read what pack writes unless the sizes happen to line up.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      // srcBuf is passed by ref, so disableEndian changes the caller's buffer, and the change is
      // still there after this method returns.
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      // Same version clamp as pack and unpack.
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
	cutVer = CURRVERSION;
      }
 
      if (BASEVERSION > cutVer)
      {
	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret=srcBuf.readUInt64(ref this.ullInviterRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

	// Always reads all 48 bytes. There is no terminator check here, unlike unpack, so the array
	// holds whatever those 48 bytes contain.
	int len_of_szInviterRolename=(int)LENGTH_szInviterRolename;
	// An array left shorter by an earlier unpack is grown back to 48 so the fixed read fits.
	if (this.szInviterRolename.GetLength(0)<len_of_szInviterRolename)
	{
	   this.szInviterRolename=new byte[LENGTH_szInviterRolename];
	}

	ret=srcBuf.readCString(ref this.szInviterRolename,len_of_szInviterRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bInviterGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bInviterCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt64(ref this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

	// The target name is also read as a fixed 48-byte block, after the target ID.
	int len_of_szTargetRolename=(int)LENGTH_szTargetRolename;
	if (this.szTargetRolename.GetLength(0)<len_of_szTargetRolename)
	{
	   this.szTargetRolename=new byte[LENGTH_szTargetRolename];
	}

	ret=srcBuf.readCString(ref this.szTargetRolename,len_of_szTargetRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bTargetGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bTargetCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      return ret;

    }


    /// <summary>
    /// Builds a new text buffer and always copies its contents into buffer, even when an error
    /// stopped the output part-way.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer,
    int indent, char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType ret = 
        this.visualize(ref destBuf, indent, separator);
      buffer=destBuf.getVisualBuf();
      return ret;
    }


    /// <summary>
    /// Writes one entry per field in wire order. Numbers use the "{0:d}" decimal format, and names
    /// go through printString. The method stops at the first failed print.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
        int indent, char separator)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[ullInviterRoleID]", "{0:d}", this.ullInviterRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // Passes the whole byte array to printString, which decides how much of it to render.
      ret=TdrBufUtil.printString(ref destBuf, indent, separator, 
          "[szInviterRolename]", this.szInviterRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[bInviterGender]", "{0:d}", this.bInviterGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[bInviterCountryID]", "{0:d}", this.bInviterCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[ullTargetRoleID]", "{0:d}", this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printString(ref destBuf, indent, separator, 
          "[szTargetRolename]", this.szTargetRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[bTargetGender]", "{0:d}", this.bTargetGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[bTargetCountryID]", "{0:d}", this.bTargetCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      return ret;
    }



    /// <summary>
    /// Checks length and size, then delegates. The result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO,
    /// because the overload below returns it unconditionally. sizeInfo is never changed.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      if ((0 == buffer.GetLength(0)) 
          || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

      return ret;
    }

    /// <summary>
    /// Returns the not-set code without reading srcBuf or touching sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }


  /// <summary>
  /// Carries one 8-byte role ID. pack writes exactly 8 bytes, so a successful pack reports usedSize
  /// 8. unpack and load each consume 8 bytes.
  /// </summary>
  public class CSTogetherSpaPeepReq
    : IPackable,IUnpackable,tsf4g_csharp_interface
  {
    public ulong ullTargetRoleID;

    /// <summary>
    /// No arrays to size, so nothing is set up.
    /// </summary>
    public CSTogetherSpaPeepReq() 
    {
    }

    public static readonly uint BASEVERSION=1;
    public static readonly uint CURRVERSION=1;

    /// <summary>
    /// Returns TDR_NO_ERROR and changes no field.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType ret =  TdrError.ErrorType.TDR_NO_ERROR; 


      return ret;
    }


    /// <summary>
    /// Validates the array and size the same way as the other classes. buffer and usedSize change
    /// only when the pack succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, 
      ref int usedSize, uint cutVer)
    {
      if ((null == buffer) || (0 == buffer.GetLength(0)) 
        || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);

      TdrError.ErrorType ret=this.pack(ref destBuf,cutVer);

      if (ret == TdrError.ErrorType.TDR_NO_ERROR)
      {
        buffer = destBuf.getBeginPtr();
        usedSize=destBuf.getUsedSize();
      }
      return ret;
    }


    /// <summary>
    /// Clamps cutVer like the other classes, then writes the single ID.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || CURRVERSION < cutVer)
      {
	cutVer = CURRVERSION;
      }
 
      if (BASEVERSION > cutVer)
      {
	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // The whole message body, so a buffer with fewer than 8 bytes of room fails here.
      ret=destBuf.writeUInt64(this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      return ret;

    }


    /// <summary>
    /// usedSize reflects the bytes consumed even when reading fails.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
      ref int usedSize, uint cutVer)
    {
      if ((null == buffer) || (0 == buffer.GetLength(0)) 
          || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);

      TdrError.ErrorType ret=this.unpack(ref srcBuf,cutVer);

      usedSize=srcBuf.getUsedSize();

      return ret;
    }


    /// <summary>
    /// Reads the same 8 bytes that pack writes.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || CURRVERSION < cutVer)
      {
	cutVer = CURRVERSION;
      }
 
      if (BASEVERSION > cutVer)
      {
	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // Fails when fewer than 8 bytes remain.
      ret=srcBuf.readUInt64(ref this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      return ret;

    }


    /// <summary>
    /// Same checks as unpack, but it goes through the load path.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, 
        ref int usedSize, uint cutVer)
    {
      if ((null == buffer) || (0 == buffer.GetLength(0)) 
          || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);

      TdrError.ErrorType ret=this.load(ref srcBuf,cutVer);

      usedSize=srcBuf.getUsedSize();

      return ret;
    }



    /// <summary>
    /// The only difference from unpack is the disableEndian call on the caller's buffer. The layout
    /// is the same 8 bytes.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      // Because srcBuf is passed by ref, the caller's buffer keeps this setting for any later
      // reads.
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || CURRVERSION < cutVer)
      {
	cutVer = CURRVERSION;
      }
 
      if (BASEVERSION > cutVer)
      {
	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret=srcBuf.readUInt64(ref this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      return ret;

    }


    /// <summary>
    /// The string is assigned whatever was rendered, even if printing failed.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer,
    int indent, char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType ret = 
        this.visualize(ref destBuf, indent, separator);
      buffer=destBuf.getVisualBuf();
      return ret;
    }


    /// <summary>
    /// Emits the single ID field in decimal.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
        int indent, char separator)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[ullTargetRoleID]", "{0:d}", this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      return ret;
    }



    /// <summary>
    /// Delegates after checking length and size. The result is always the not-set code.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      if ((0 == buffer.GetLength(0)) 
          || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

      return ret;
    }

    /// <summary>
    /// Returns the not-set code without reading the buffer.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }

  /// <summary>
  /// Same eight fields, constants and method bodies as CSNotifyTogetherSpaStart, so the two produce
  /// identical bytes for identical values. The code is separate, so a layout change made in one
  /// class does not reach the other.
  /// </summary>
  public class CSNotifyPeepTargetDetailInfo
    : IPackable,IUnpackable,tsf4g_csharp_interface
  {
    public ulong ullInviterRoleID;
    public byte[] szInviterRolename;
    public byte bInviterGender;
    public byte bInviterCountryID;
    public ulong ullTargetRoleID;
    public byte[] szTargetRolename;
    public byte bTargetGender;
    public byte bTargetCountryID;

    /// <summary>
    /// Both name arrays start at the 48 bytes the LENGTH_ constants allow.
    /// </summary>
    public CSNotifyPeepTargetDetailInfo() 
    {
      szInviterRolename=new byte[48];
      szTargetRolename=new byte[48];
    }

    /// <summary>
    /// With both versions at 1, the clamp below always settles on version 1.
    /// </summary>
    public static readonly uint BASEVERSION=1;
    public static readonly uint CURRVERSION=1;
    public static readonly uint LENGTH_szInviterRolename=48;
    public static readonly uint LENGTH_szTargetRolename=48;

    /// <summary>
    /// Returns TDR_NO_ERROR and changes no field.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType ret =  TdrError.ErrorType.TDR_NO_ERROR; 



      return ret;
    }


    /// <summary>
    /// Writes to buffer and usedSize only when the pack succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, 
      ref int usedSize, uint cutVer)
    {
      if ((null == buffer) || (0 == buffer.GetLength(0)) 
        || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);

      TdrError.ErrorType ret=this.pack(ref destBuf,cutVer);

      if (ret == TdrError.ErrorType.TDR_NO_ERROR)
      {
        buffer = destBuf.getBeginPtr();
        usedSize=destBuf.getUsedSize();
      }
      return ret;
    }


    /// <summary>
    /// Writes the same 35-byte example layout as the first class for names "Ann" and "Bo", and
    /// stops at the first failing write.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || CURRVERSION < cutVer)
      {
	cutVer = CURRVERSION;
      }
 
      if (BASEVERSION > cutVer)
      {
	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret=destBuf.writeUInt64(this.ullInviterRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }


	// The offset of the length slot, filled in once the name has been written.
	int pos_of_szInviterRolename_len=destBuf.getUsedSize();
	// Reserves the four bytes that the length write below fills in by position.
	ret=destBuf.reserve(4);
	if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	{
	  return ret;
	}

	int begin_of_szInviterRolename=destBuf.getUsedSize();

    {
      // Names of 48 or more characters are refused, leaving room for the terminator within the
      // 48-byte limit.
      int szcharlen = TdrTypeUtil.cstrlen(this.szInviterRolename);
      if (szcharlen >= LENGTH_szInviterRolename)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      
       else
      {
        ret=destBuf.writeCString(this.szInviterRolename,szcharlen);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
            return ret;
          }
          // The terminator is included in the counted length, so the prefix equals the name length
          // plus one.
          ret=destBuf.writeUInt8(0);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
            return ret;
          }
      }
    }
	int length_of_szInviterRolename=destBuf.getUsedSize()-begin_of_szInviterRolename;
	// Fills the reserved slot without moving the write position.
	ret=destBuf.writeUInt32((uint)length_of_szInviterRolename,pos_of_szInviterRolename_len);
	if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	{
	  return ret;
	}

      ret=destBuf.writeUInt8(this.bInviterGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=destBuf.writeUInt8(this.bInviterCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=destBuf.writeUInt64(this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }


	// The target name uses the same reserve-then-back-fill sequence.
	int pos_of_szTargetRolename_len=destBuf.getUsedSize();
	ret=destBuf.reserve(4);
	if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	{
	  return ret;
	}

	int begin_of_szTargetRolename=destBuf.getUsedSize();

    {
      // Same 48-byte limit for the target name.
      int szcharlen = TdrTypeUtil.cstrlen(this.szTargetRolename);
      if (szcharlen >= LENGTH_szTargetRolename)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      
       else
      {
        ret=destBuf.writeCString(this.szTargetRolename,szcharlen);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
            return ret;
          }
          ret=destBuf.writeUInt8(0);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
            return ret;
          }
      }
    }
	// Bytes written since begin_of_szTargetRolename, which is the name length plus one.
	int length_of_szTargetRolename=destBuf.getUsedSize()-begin_of_szTargetRolename;
	ret=destBuf.writeUInt32((uint)length_of_szTargetRolename,pos_of_szTargetRolename_len);
	if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	{
	  return ret;
	}

      ret=destBuf.writeUInt8(this.bTargetGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=destBuf.writeUInt8(this.bTargetCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      return ret;

    }


    /// <summary>
    /// usedSize is set whatever the outcome.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
      ref int usedSize, uint cutVer)
    {
      if ((null == buffer) || (0 == buffer.GetLength(0)) 
          || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);

      TdrError.ErrorType ret=this.unpack(ref srcBuf,cutVer);

      usedSize=srcBuf.getUsedSize();

      return ret;
    }


    /// <summary>
    /// Same validation sequence as the first class: a buffer bound, an array and 48-byte bound, a
    /// nonzero length, a terminator at the end, and no earlier zero.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || CURRVERSION < cutVer)
      {
	cutVer = CURRVERSION;
      }
 
      if (BASEVERSION > cutVer)
      {
	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret=srcBuf.readUInt64(ref this.ullInviterRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }


      uint net_length_of_szInviterRolename=0;
      ret=srcBuf.readUInt32(ref net_length_of_szInviterRolename);

      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // A prefix larger than the bytes remaining means a truncated message, caught before any
      // copy.
      if ( net_length_of_szInviterRolename > srcBuf.getLeftSize())
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }

      // The array is reallocated only when it is shorter than the prefix, and only if the prefix
      // is at most 48.
      if (net_length_of_szInviterRolename>this.szInviterRolename.GetLength(0))
      {
         if (net_length_of_szInviterRolename<=LENGTH_szInviterRolename)
         {
            this.szInviterRolename=new byte[net_length_of_szInviterRolename];
         }
         else
         {
           return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         }
      }
      // Refuses a zero prefix, because the terminator alone needs one byte.
      if (net_length_of_szInviterRolename < 1)
      {
         return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }

      ret=srcBuf.readCString(ref this.szInviterRolename,(int)net_length_of_szInviterRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // The prefixed span must end in zero.
      if (this.szInviterRolename[net_length_of_szInviterRolename - 1] != 0)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      // Prefix 4 with "Ann\0" passes, while a zero inside the name shortens cstrlen and triggers
      // the conflict code.
      int szcharlen = TdrTypeUtil.cstrlen(this.szInviterRolename)+1;

      if (net_length_of_szInviterRolename != szcharlen)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      ret=srcBuf.readUInt8(ref this.bInviterGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bInviterCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt64(ref this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }


      uint net_length_of_szTargetRolename=0;
      ret=srcBuf.readUInt32(ref net_length_of_szTargetRolename);

      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // Bounded by the bytes still unread after the inviter fields.
      if ( net_length_of_szTargetRolename > srcBuf.getLeftSize())
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }

      if (net_length_of_szTargetRolename>this.szTargetRolename.GetLength(0))
      {
         if (net_length_of_szTargetRolename<=LENGTH_szTargetRolename)
         {
            this.szTargetRolename=new byte[net_length_of_szTargetRolename];
         }
         else
         {
           return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         }
      }
      if (net_length_of_szTargetRolename < 1)
      {
         return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }

      ret=srcBuf.readCString(ref this.szTargetRolename,(int)net_length_of_szTargetRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      // The target name must also end in zero at its prefixed length.
      if (this.szTargetRolename[net_length_of_szTargetRolename - 1] != 0)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      // The target name's length plus one must equal its prefix.
      szcharlen = TdrTypeUtil.cstrlen(this.szTargetRolename)+1;

      if (net_length_of_szTargetRolename != szcharlen)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      ret=srcBuf.readUInt8(ref this.bTargetGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bTargetCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      return ret;

    }


    /// <summary>
    /// Wraps the array and reports the consumed byte count, which is 116 on success.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, 
        ref int usedSize, uint cutVer)
    {
      if ((null == buffer) || (0 == buffer.GetLength(0)) 
          || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);

      TdrError.ErrorType ret=this.load(ref srcBuf,cutVer);

      usedSize=srcBuf.getUsedSize();

      return ret;
    }



    /// <summary>
    /// Reads two fixed 48-byte names with no prefix or terminator check. disableEndian stays in
    /// effect on the caller's buffer.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || CURRVERSION < cutVer)
      {
	cutVer = CURRVERSION;
      }
 
      if (BASEVERSION > cutVer)
      {
	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret=srcBuf.readUInt64(ref this.ullInviterRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

	// The array is grown to 48 if needed, so the fixed-size read always has room.
	int len_of_szInviterRolename=(int)LENGTH_szInviterRolename;
	if (this.szInviterRolename.GetLength(0)<len_of_szInviterRolename)
	{
	   this.szInviterRolename=new byte[LENGTH_szInviterRolename];
	}

	ret=srcBuf.readCString(ref this.szInviterRolename,len_of_szInviterRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bInviterGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bInviterCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt64(ref this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

	// The target name is read as a full 48-byte block.
	int len_of_szTargetRolename=(int)LENGTH_szTargetRolename;
	if (this.szTargetRolename.GetLength(0)<len_of_szTargetRolename)
	{
	   this.szTargetRolename=new byte[LENGTH_szTargetRolename];
	}

	ret=srcBuf.readCString(ref this.szTargetRolename,len_of_szTargetRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bTargetGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=srcBuf.readUInt8(ref this.bTargetCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      return ret;

    }


    /// <summary>
    /// The string is always assigned from the visual buffer, complete or not.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer,
    int indent, char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType ret = 
        this.visualize(ref destBuf, indent, separator);
      buffer=destBuf.getVisualBuf();
      return ret;
    }


    /// <summary>
    /// Field labels and order match the first class, so the text output of the two notify classes
    /// looks the same.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
        int indent, char separator)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[ullInviterRoleID]", "{0:d}", this.ullInviterRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printString(ref destBuf, indent, separator, 
          "[szInviterRolename]", this.szInviterRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[bInviterGender]", "{0:d}", this.bInviterGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[bInviterCountryID]", "{0:d}", this.bInviterCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[ullTargetRoleID]", "{0:d}", this.ullTargetRoleID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printString(ref destBuf, indent, separator, 
          "[szTargetRolename]", this.szTargetRolename);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[bTargetGender]", "{0:d}", this.bTargetGender);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      ret=TdrBufUtil.printVariable(ref destBuf, indent, separator, 
          "[bTargetCountryID]", "{0:d}", this.bTargetCountryID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return ret;
      }

      return ret;
    }



    /// <summary>
    /// Checks the array, then delegates to the overload that always returns the not-set code.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      if ((0 == buffer.GetLength(0)) 
          || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

      return ret;
    }

    /// <summary>
    /// Reads nothing and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }

}

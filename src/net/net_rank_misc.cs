/*
 * Defines three record types and one selector-driven union that move between in-memory fields and
 * byte buffers through TdrWriteBuf and TdrReadBuf, and that can also render their fields as text
 * through TdrVisualBuf. Every type follows the same call pattern: a byte[] overload checks the
 * buffer, wraps it, and delegates to a buffer-object overload, which normalizes cutVer and then
 * writes or reads fields in declaration order. For each type, pack and unpack must walk the fields
 * in the same order, because nothing in the stream marks where a field starts. RankValue reads its
 * own one-byte tag first and passes it as the selector to its body, while LimitItemExpireInfo
 * stores no selector at all and relies on the caller to supply it.
 */
using System;

namespace net
{
    /// <summary>
    /// A one-byte tag bType followed by stValue, whose encoding is chosen by that tag. Every method
    /// handles bType before stValue, so when decoding, the selector is known before the body is
    /// read.
    /// </summary>
    public class RankValue:IPackable,IUnpackable,tsf4g_csharp_interface
    {
    	/// <summary>
    	/// Allocates stValue here so that pack, unpack, load and visualize can call into it
    	/// directly. bType starts at 0.
    	/// </summary>
    	public RankValue ()
		{
		    stValue = new RankValueBody();
		}
    	public byte bType;
    	public RankValueBody stValue;

    	/// <summary>
    	/// Bounds for cutVer. Because both are 1, any requested cutVer is normalized to 1 in the
    	/// methods below; for example, 0 becomes 1 and 5 becomes 1.
    	/// </summary>
    	public  static readonly uint BASEVERSION = 1;
    	public  static readonly uint CURRVERSION = 1;

    	/// <summary>
    	/// Leaves bType and stValue untouched and only reports success.
    	/// </summary>
    	public TdrError.ErrorType construct ()
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
    		return ret;    
    	}

    	/// <summary>
    	/// Rejects a null or empty buffer, or a size larger than the array. buffer and usedSize are
    	/// written back only when packing succeeds, so on failure the caller's usedSize keeps its
    	/// earlier value.
    	/// </summary>
    	public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
		
    		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
		
    		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    		{
    	    	buffer = destBuf.getBeginPtr();
    	    	usedSize = destBuf.getUsedSize();
    		}
		
			return iRet;
    	}

    	public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
    	{
		
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means "current", and a value above CURRVERSION is clamped down to it,
			// so only values between BASEVERSION and CURRVERSION reach the field code.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				 cutVer = CURRVERSION;
			}
			
			// Runs after the clamp. With the present constants, cutVer is already 1 at this point.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
                  // The tag goes out first so that a reader can pick the body layout before
                  // decoding the body.
                  ret = destBuf.writeUInt8 (bType);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }

                  // The byte tag is widened to Int64 because the body's pack, unpack, load and
                  // visualize all take their selector as Int64. Every value from 0 to 255 maps to
                  // the same number.
                  Int64 unionSelctor = (Int64)bType;
                  ret = stValue.pack(unionSelctor,ref destBuf,cutVer);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }

            
    		return ret;
    	}

    	/// <summary>
    	/// Same buffer checks as pack. Unlike pack, this overload sets usedSize even when decoding
    	/// fails, so a caller can see how many bytes were consumed before the error.
    	/// </summary>
    	public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
		
    		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}

    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    		usedSize =  srcBuf.getUsedSize();
		
			return iRet;
    	}

    	/// <summary>
    	/// Mirrors pack: normalizes cutVer, reads bType, then lets stValue decode itself with that
    	/// tag as the selector.
    	/// </summary>
    	public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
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
		
                  // bType is overwritten before the body is read, so after a failure inside
                  // stValue, bType already holds the new tag.
                  ret = srcBuf.readUInt8 (ref bType);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }
                  Int64 unionSelctor = (Int64)bType;
                  ret = stValue.unpack(unionSelctor,ref srcBuf,cutVer);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }

            
    		return ret;
    	}

    	/// <summary>
    	/// Same checks and usedSize behaviour as the byte[] unpack overload, but it routes to load.
    	/// </summary>
    	public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{   
		
    		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
		
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    		usedSize = srcBuf.getUsedSize();
		
			return iRet;
    	}
    	
    		
    	/// <summary>
    	/// Follows the same sequence as unpack, but first calls disableEndian on the buffer, then
    	/// uses stValue.load instead of stValue.unpack.
    	/// </summary>
    	public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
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
		
                  ret = srcBuf.readUInt8 (ref bType);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }
                  Int64 unionSelctor = (Int64)bType;
                  ret = stValue.load(unionSelctor,ref srcBuf,cutVer);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }

            
    		return ret;
    	}

    	/// <summary>
    	/// Builds the text in a fresh TdrVisualBuf on every call. buffer receives whatever text was
    	/// produced, even when an error is returned.
    	/// </summary>
    	public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
    	{
    		TdrVisualBuf destBuf = new TdrVisualBuf();
    		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    		buffer = destBuf.getVisualBuf();
    		
    		return iRet;
    	}
    	
    	
    	public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
              // Prints the tag as two hex digits; for example, a bType of 10 appears as 0x0a.
              ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                    "[bType]","0x{0:x2}", bType);
              if (ret != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return ret;
              }

              // Emits a heading for stValue before the body's own fields are printed under it.
              ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                    "[stValue]",true);
              if (ret != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return ret;
              }
              Int64 unionSelctor = (Int64)bType;
              // A negative indent is passed through unchanged. Otherwise the body is printed one
              // level deeper; for example, indent 2 becomes 3 for stValue's fields.
              if (0 > indent)
              {
                  ret = stValue.visualize(unionSelctor,ref destBuf, indent, separator);
              }
              else
              {
                  ret = stValue.visualize(unionSelctor,ref destBuf, indent + 1, separator);
              }
              if (ret != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return ret;
              }

            
    		return ret;
    	}

		
    	/// <summary>
    	/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty buffer or an oversized size.
    	/// Otherwise it returns whatever the TdrReadBuf overload returns.
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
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
    	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
    	{
		
    		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    	}
	}  

	/// <summary>
	/// A count bCnt followed by that many 32-bit values, with at most 100 values allowed. pack and
	/// unpack move only bCnt values, while load always moves all 100 slots.
	/// </summary>
	public class RankRefreshTime:IPackable,IUnpackable,tsf4g_csharp_interface
    {
    	public RankRefreshTime ()
		{
		    // Preallocates the full 100 slots so that pack's length check passes for any count
		    // from 0 to 100.
		    aiRankRefreshTime = new int[100];
		}
    	/// <summary>
    	/// The number of valid leading entries in aiRankRefreshTime, stored and transmitted as a
    	/// 16-bit value.
    	/// </summary>
    	public short bCnt;
    	public int[] aiRankRefreshTime;

    	public  static readonly uint BASEVERSION = 1;
    	public  static readonly uint CURRVERSION = 1;

    	public TdrError.ErrorType construct ()
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
    		return ret;    
    	}

    	public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
		
    		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
		
    		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    		{
    	    	buffer = destBuf.getBeginPtr();
    	    	usedSize = destBuf.getUsedSize();
    		}
		
			return iRet;
    	}

    	public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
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
		
                  // The count is written before it is range-checked, so when one of the checks
                  // below rejects it, the count bytes are already in destBuf.
                  ret = destBuf.writeInt16 (bCnt);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }
                  // A valid count lies between 0 and 100 inclusive. For example, 101 returns
                  // TDR_ERR_REFER_SURPASS_COUNT and -1 returns TDR_ERR_MINUS_REFER_VALUE.
                  if (0 > bCnt) 
                  {
                      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                  }
                  if (100 < bCnt) 
                  {
                      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                  }
                  // Catches an array that was replaced with a shorter one; for example, a
                  // 2-element array with bCnt 3 is rejected instead of indexing past its end.
                  if (aiRankRefreshTime.Length < bCnt) 
                  {
                      return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                  }

                  // Writes only the first bCnt entries. For example, bCnt 3 produces a 16-bit
                  // count followed by three 32-bit values.
                  for (int i = 0 ;i < bCnt ; i++)
                  {
                      ret = destBuf.writeInt32 (aiRankRefreshTime[i]);
                      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                      {
                          return ret;
                      }
                  } 

            
    		return ret;
    	}

    	public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
		
    		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}

    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    		usedSize =  srcBuf.getUsedSize();
		
			return iRet;
    	}

    	/// <summary>
    	/// Decoding rejects an out-of-range count before reading any values.
    	/// </summary>
    	public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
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
		
                  ret = srcBuf.readInt16 (ref bCnt);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }
                  if (0 > bCnt)
                  {
                      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                  }
                  if (100 < bCnt)
                  {
                      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                  }
                  // The array only grows. An existing array that is longer than bCnt is kept, so
                  // entries past bCnt still hold their earlier values.
                  if (aiRankRefreshTime.Length < bCnt) 
                  {
                      aiRankRefreshTime = new int[bCnt];
                  }
                  // Stops at the first failed read. Entries already read stay in the array, and
                  // bCnt already holds the new count.
                  for (int i = 0 ;i < bCnt ; i++)
                  {
                      ret = srcBuf.readInt32 (ref aiRankRefreshTime[i]);
                      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                      {
                          return ret;
                      }
                  } 

            
    		return ret;
    	}

    	public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{   
		
    		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
		
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    		usedSize = srcBuf.getUsedSize();
		
			return iRet;
    	}
    	
    		
    	/// <summary>
    	/// Calls disableEndian first. This layout differs from unpack: the count is read but not
    	/// range-checked, and exactly 100 values always follow it.
    	/// </summary>
    	public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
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
		
                  ret = srcBuf.readInt16 (ref bCnt);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }
                  // Ensures that all 100 slots exist, since the loop below indexes up to 99
                  // regardless of bCnt.
                  if (aiRankRefreshTime.Length < 100) 
                  {
                      aiRankRefreshTime = new int[100];
                  }

                  // Reads all 100 values whatever bCnt says. For example, a bCnt of 3 still
                  // consumes the count plus 100 values, so the input must hold every slot.
                  for (int i = 0 ;i < 100 ; i++)
                  {
                      ret = srcBuf.readInt32 (ref aiRankRefreshTime[i]);
                      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                      {
                          return ret;
                      }
                  } 

            
    		return ret;
    	}

    	public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
    	{
    		TdrVisualBuf destBuf = new TdrVisualBuf();
    		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    		buffer = destBuf.getVisualBuf();
    		
    		return iRet;
    	}
    	
    	
    	/// <summary>
    	/// Prints the count first, then checks its range. An out-of-range count therefore already
    	/// appears in the text when the error is returned.
    	/// </summary>
    	public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
              ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                    "[bCnt]","{0:d}", bCnt);
              if (ret != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return ret;
              }
              if (0 > bCnt) 
              {
                  return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
              }
              if (100 < bCnt) 
              {
                 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
              }
              // Emits the array heading with bCnt as the length. The values follow on the same
              // line, each preceded by a space, and a separator closes the line.
              ret = TdrBufUtil.printArray(ref destBuf, indent, separator,
                    "[aiRankRefreshTime]", bCnt);
              if (ret != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return ret;
              }
              for (int i = 0 ;i < bCnt ; i++)
              {
                  ret = destBuf.sprintf(" {0:d}",aiRankRefreshTime[i]);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }
              }

              // Closes the value line. Without this, the next field's text would run onto the same
              // line.
              ret = destBuf.sprintf("{0}", separator);
              if (ret != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return ret;
              }

            
    		return ret;
    	}

		
    	public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
    	{
		
    		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
		
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
			return iRet;
    	}

    	public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
    	{
		
    		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    	}
	}  

	/// <summary>
	/// A record with a single 32-bit field, iDropOutLevel. Every method writes, reads or prints
	/// only that field.
	/// </summary>
	public class WorldAttrDropOutLevel:IPackable,IUnpackable,tsf4g_csharp_interface
    {
    	public int iDropOutLevel;

    	public  static readonly uint BASEVERSION = 1;
    	public  static readonly uint CURRVERSION = 1;

    	public TdrError.ErrorType construct ()
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
    		return ret;    
    	}

    	/// <summary>
    	/// Validates the buffer, wraps it, and copies buffer and usedSize back only if packing
    	/// succeeded.
    	/// </summary>
    	public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
		
    		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
		
    		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    		{
    	    	buffer = destBuf.getBeginPtr();
    	    	usedSize = destBuf.getUsedSize();
    		}
		
			return iRet;
    	}

    	public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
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
		
                  // The only field, so a successful pack adds exactly one 32-bit value to destBuf.
                  ret = destBuf.writeInt32 (iDropOutLevel);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }

            
    		return ret;
    	}

    	/// <summary>
    	/// Sets usedSize whether or not decoding succeeds.
    	/// </summary>
    	public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
		
    		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}

    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    		usedSize =  srcBuf.getUsedSize();
		
			return iRet;
    	}

    	public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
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
		
                  ret = srcBuf.readInt32 (ref iDropOutLevel);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }

            
    		return ret;
    	}

    	public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{   
		
    		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
		
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    		usedSize = srcBuf.getUsedSize();
		
			return iRet;
    	}
    	
    		
    	/// <summary>
    	/// Calls disableEndian on the buffer before reading; otherwise it matches unpack.
    	/// </summary>
    	public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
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
		
                  ret = srcBuf.readInt32 (ref iDropOutLevel);
                  if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                  {
                      return ret;
                  }

            
    		return ret;
    	}

    	public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
    	{
    		TdrVisualBuf destBuf = new TdrVisualBuf();
    		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    		buffer = destBuf.getVisualBuf();
    		
    		return iRet;
    	}
    	
    	
    	public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
              ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                    "[iDropOutLevel]","{0:d}", iDropOutLevel);
              if (ret != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return ret;
              }

            
    		return ret;
    	}

		
    	/// <summary>
    	/// Returns the buffer error for an empty buffer or an oversized size, and otherwise returns
    	/// the TdrReadBuf overload's result.
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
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
    	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
    	{
		
    		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    	}
	}  
	/// <summary>
	/// A union of three members in which only the one chosen by a caller-supplied selector is
	/// written, read or printed. The selector itself is never stored or written to the stream, so
	/// the same selector must be passed to pack and later to unpack or load. Unlike the other
	/// types, it does not implement the packing interfaces, because every method needs that extra
	/// selector argument.
	/// </summary>
	public class LimitItemExpireInfo
    {
    	/// <summary>
    	/// The selector values: 1 picks iExpireTime, 2 picks iLevelSeal, and 3 picks bReserve.
    	/// </summary>
    	const int ITEM_EXPIRE_INFO_TYPE_EXPOER_TIME = 1;
    	const int ITEM_EXPIRE_INFO_TYPE_LEVEL_SEAL = 2;
    	const int ITEM_EXPIRE_INFO_TYPE_BUFF = 3;

    	public int iExpireTime;
    	public int iLevelSeal;
    	public byte bReserve;

    	public  static readonly uint BASEVERSION = 1;
    	public  static readonly uint CURRVERSION = 1;

    	public tsf4g_csharp_interface select (Int64 selector)
    	{ 
            return null;
        }
    	
    	/// <summary>
    	/// Zeroes only the member that the selector picks. Any other selector leaves all three
    	/// fields as they are and still reports success.
    	/// </summary>
    	public TdrError.ErrorType construct (Int64 selector)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
            tsf4g_csharp_interface unionInf = select(selector);
    		if (unionInf != null)
    		{
    	    	return unionInf.construct();
    		}
    		if ((Int64)ITEM_EXPIRE_INFO_TYPE_EXPOER_TIME == selector)
    		{
        		iExpireTime = 0;
    		}
    		else if ((Int64)ITEM_EXPIRE_INFO_TYPE_LEVEL_SEAL == selector)
    		{
        		iLevelSeal = 0;
    		}
    		else if ((Int64)ITEM_EXPIRE_INFO_TYPE_BUFF == selector)
    		{
        		bReserve = 0;
    		}
		
    		return ret;    
    	}

    	/// <summary>
    	/// Checks that the buffer is not empty and that size fits, then delegates. buffer and
    	/// usedSize are updated only on success.
    	/// </summary>
    	public TdrError.ErrorType pack (Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
		
    		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
		
    		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    		TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
    		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    		{
    	    	buffer = destBuf.getBeginPtr();
    	    	usedSize = destBuf.getUsedSize();
    		}
		
			return iRet;
    	}

    	/// <summary>
    	/// Selector 1 or 2 writes one 32-bit value and selector 3 writes one byte. Any other
    	/// selector writes nothing and returns TDR_NO_ERROR, so an unknown tag produces an empty
    	/// body instead of an error.
    	/// </summary>
    	public TdrError.ErrorType pack (Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
    	{
		
            if (cutVer == 0 || CURRVERSION < cutVer)
            { 
                cutVer = CURRVERSION; 
            } 
            	
            if (BASEVERSION > cutVer) 
            { 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            } 
            	
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
            if ((Int64)ITEM_EXPIRE_INFO_TYPE_EXPOER_TIME == selector)
            {
                ret = destBuf.writeInt32(iExpireTime);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return ret;
	            }
            }
            else if ((Int64)ITEM_EXPIRE_INFO_TYPE_LEVEL_SEAL == selector)
            {
                ret = destBuf.writeInt32(iLevelSeal);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return ret;
	            }
            }
            else if ((Int64)ITEM_EXPIRE_INFO_TYPE_BUFF == selector)
            {
                ret = destBuf.writeUInt8(bReserve);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return ret;
	            }
            }
		
    		return ret;
        }

    	/// <summary>
    	/// Sets usedSize from the read buffer whether or not decoding succeeded.
    	/// </summary>
    	public TdrError.ErrorType unpack (Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
		
    		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}

    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
    		usedSize =  srcBuf.getUsedSize();
		
			return iRet;
    	}

    	/// <summary>
    	/// Mirrors pack: it reads a 32-bit value into iExpireTime or iLevelSeal, or one byte into
    	/// bReserve. An unmatched selector consumes no bytes and reports success.
    	/// </summary>
    	public TdrError.ErrorType unpack (Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
    	{
	
    		if (cutVer == 0 || CURRVERSION < cutVer)
    		{
    			cutVer = CURRVERSION;
    		}
		
    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}
            
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
            if ((Int64)ITEM_EXPIRE_INFO_TYPE_EXPOER_TIME == selector)
            {
                ret = srcBuf.readInt32 (ref iExpireTime);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return ret;
	            }
            }
            else if ((Int64)ITEM_EXPIRE_INFO_TYPE_LEVEL_SEAL == selector)
            {
                ret = srcBuf.readInt32 (ref iLevelSeal);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return ret;
	            }
            }
            else if ((Int64)ITEM_EXPIRE_INFO_TYPE_BUFF == selector)
            {
                ret = srcBuf.readUInt8 (ref bReserve);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return ret;
	            }
            }
		
    		return ret;
    	}

    	/// <summary>
    	/// Same buffer checks as unpack, but it routes to load.
    	/// </summary>
    	public TdrError.ErrorType load (Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{   
		
    		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    	    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
		
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
    		usedSize = srcBuf.getUsedSize();
		
			return iRet;
    	}
    	
    		
    	/// <summary>
    	/// Calls disableEndian on the buffer, normalizes cutVer, and then decodes the selected
    	/// member with the same widths that unpack uses.
    	/// </summary>
    	public TdrError.ErrorType load (Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
    	{
            srcBuf.disableEndian();

    		if (cutVer == 0 || CURRVERSION < cutVer)
    		{
    			 cutVer = CURRVERSION;
    		}
		
    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}
    		
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            tsf4g_csharp_interface unionInf = select(selector);
    		if (unionInf != null)
    		{
    	    	return unionInf.load(ref srcBuf, cutVer);
    		}
    		if ((Int64)ITEM_EXPIRE_INFO_TYPE_EXPOER_TIME == selector)
    		{
                ret = srcBuf.readInt32 (ref iExpireTime);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return ret;
	            }
            }
            else if ((Int64)ITEM_EXPIRE_INFO_TYPE_LEVEL_SEAL == selector)
            {
                ret = srcBuf.readInt32 (ref iLevelSeal);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return ret;
	            }
            }
            else if ((Int64)ITEM_EXPIRE_INFO_TYPE_BUFF == selector)
            {
                ret = srcBuf.readUInt8 (ref bReserve);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return ret;
	            }
            }
		
    		return ret;
    	}

    	/// <summary>
    	/// Uses a fresh TdrVisualBuf and hands back its text even when an error is returned.
    	/// </summary>
    	public TdrError.ErrorType visualize (Int64 selector, ref string buffer, int indent, char separator)
    	{
    		TdrVisualBuf destBuf = new TdrVisualBuf();
    		TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
    		buffer = destBuf.getVisualBuf();
    		
    		return iRet;
    	}
    	
    	
    	/// <summary>
    	/// Prints only the selected member as a decimal value. An unmatched selector produces no
    	/// text and returns TDR_NO_ERROR.
    	/// </summary>
    	public TdrError.ErrorType visualize (Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_csharp_interface unionInf = select(selector);
    		if (unionInf != null)
    		{
    	    	return unionInf.visualize(ref destBuf, indent, separator);
    		}
            if ((Int64)ITEM_EXPIRE_INFO_TYPE_EXPOER_TIME == selector)
            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                    "[iExpireTime]","{0:d}", iExpireTime);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else if ((Int64)ITEM_EXPIRE_INFO_TYPE_LEVEL_SEAL == selector)
            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                    "[iLevelSeal]","{0:d}", iLevelSeal);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else if ((Int64)ITEM_EXPIRE_INFO_TYPE_BUFF == selector)
            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                    "[bReserve]","{0:d}", bReserve);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
		
    		return ret;
    	}
    
	}
}

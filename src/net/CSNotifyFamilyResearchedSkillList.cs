/*
 * Serializes a family skill list message as a 16-bit count followed by up to 24 CSFamilySkillNode
 * entries, and hands each entry to the node's own pack, unpack, load or visualize. The byte[]
 * overloads check the buffer length against size, wrap the array in a TdrWriteBuf or TdrReadBuf,
 * and forward to the buffer overloads, which do the work. Those overloads first clamp cutVer, so
 * with BASEVERSION and CURRVERSION both 1 every request ends up as version 1. pack, unpack and
 * visualize honour the count, while load always reads all 24 entries.
 */
namespace net
{
public class CSNotifyFamilyResearchedSkillList: IPackable, IUnpackable, tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Number of valid leading entries in astSkillList; pack, unpack and visualize reject values
	/// below 0 or above 24.
	/// </summary>
	public short iSkillCnt;
	public CSFamilySkillNode[] astSkillList;

	public CSNotifyFamilyResearchedSkillList()
	{
		// Filled with 24 ready nodes, so pack can index any entry up to the 24 cap without first
		// creating it.
		astSkillList = new CSFamilySkillNode[24];
		for( int i = 0; i < 24;i++)
		{
		astSkillList[i] = new CSFamilySkillNode();
		}
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array and a size larger than the array before any byte is
		// written.
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if ((TdrError.ErrorType.TDR_NO_ERROR == iRet))
		{
			// buffer and usedSize change only on success, so a failed pack leaves the caller's
			// values as they were.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		// 0 means current and a newer request falls back to CURRVERSION; for example, cutVer 5
		// becomes 1.
		if (((0 == cutVer) || (CURRVERSION < cutVer)))
		{
    		cutVer = CURRVERSION;
		}
	
		if ((BASEVERSION > cutVer))
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		iRet = destBuf.writeInt16(iSkillCnt);
		if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
		{
			return iRet;
		}
	
		if (0 > iSkillCnt )
		{
			return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
	
		if (iSkillCnt > 24)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
	
		// The field is public and can be replaced, so the array length is checked against the
		// count before indexing.
		if (astSkillList.Length < iSkillCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
	
		{
			int i;
			// Only the first iSkillCnt nodes are written: a count of 3 emits the two count bytes,
			// then nodes 0, 1 and 2.
			for(i = 0; i < iSkillCnt; i++)
			{
		iRet = astSkillList[i].pack(ref destBuf, cutVer);
		if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
		{
			return iRet;
		}
			}
		}
	
		return iRet;
	
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	    {
	        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    
	    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	    
	    TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
		// usedSize is assigned even when unpacking fails, so it reports how far the reader got.
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (((0 == cutVer) || (CURRVERSION < cutVer)))
		{
    		cutVer = CURRVERSION;
		}
	
		if ((BASEVERSION > cutVer))
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		// The count lands in the field before it is validated, so a rejected value still
		// overwrites iSkillCnt.
		iRet = srcBuf.readInt16(ref iSkillCnt);
		if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
		{
			return iRet;
		}
	
		if (0 > iSkillCnt )
		{
			return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
	
		if (iSkillCnt > 24)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		// A new array of exactly iSkillCnt fresh nodes is made only when the current one is too
		// short; otherwise nodes are reused, and entries past the count keep their earlier
		// contents.
		if (astSkillList.Length < iSkillCnt)
		{
			astSkillList = new CSFamilySkillNode[iSkillCnt];
			for( int i = 0; i < iSkillCnt;i++)
			{
			astSkillList[i] = new CSFamilySkillNode();
			}
		}
	
		{
			int i;
			for(i = 0; i < iSkillCnt; i++)
			{
		iRet = astSkillList[i].unpack(ref srcBuf, cutVer);
		if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
		{
			return iRet;
		}
			}
		}
	
		return iRet;
	
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	    {
	        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    
	    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	    
	    TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Unlike unpack, load calls disableEndian on the reader before reading any field.
		srcBuf.disableEndian();
	
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (((0 == cutVer) || (CURRVERSION < cutVer)))
		{
    		cutVer = CURRVERSION;
		}
	
		if ((BASEVERSION > cutVer))
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		// The count is not range-checked here, because the loop below reads a fixed 24 entries
		// whatever it holds.
		iRet = srcBuf.readInt16(ref iSkillCnt);
		if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
		{
			return iRet;
		}
	
		// At least 24 nodes must exist, since load reads all of them: with iSkillCnt 3 it still
		// loads nodes 0 through 23.
		if (astSkillList.Length < 24)
		{
			astSkillList = new CSFamilySkillNode[24];
			for( int i = 0; i < 24;i++)
			{
			astSkillList[i] = new CSFamilySkillNode();
			}
		}
	
		{
			int i;
			for(i = 0; i < 24; i++)
			{
		iRet = astSkillList[i].load(ref srcBuf, cutVer);
		if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
		{
			return iRet;
		}
			}
		}
	
		return iRet;
	
	}

	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
	
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		
		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		int i;	
		
		// The do/while(false) lets a print failure break out to the single return, while range
		// errors return at once.
		do
		{
			iRet = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iSkillCnt]", "{0:d}", iSkillCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}	
	
			if (0 > iSkillCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
		
			if (iSkillCnt > 24)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			for(i = 0; i < iSkillCnt; i++)
			{
				// Null slots are skipped, so an array with gaps still prints without throwing.
				if (null == astSkillList[i]) continue;
				iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[astSkillList]", i,true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}	
				
				// A negative indent is passed to nested nodes unchanged; otherwise each node
				// prints one level deeper.
				if (0 > indent)
				{
		iRet = astSkillList[i].visualize(ref destBuf,indent,separator);
				}
				else
				{
		iRet = astSkillList[i].visualize(ref destBuf,indent+1,separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while(false);
		
		return iRet;
	}
	
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
	    if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	    {
	        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    
	    TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
	    
	    TdrError.ErrorType iRet = getSizeInfo(readBuf, ref sizeInfo);

	    return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Size info is not supported: this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, which is
		// what the wrapper above returns whenever its buffer check passes.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	
}
}

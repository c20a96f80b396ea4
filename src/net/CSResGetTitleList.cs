/*
 * Holds a title-list response: a counted array of ClientTitleInfo records, three 32-bit values,
 * and a byte-counted array of integer IDs. pack and unpack use a variable-length layout in which
 * each count comes before its elements and only that many elements travel. The counts are checked
 * against caps of 400 and 30, and nested records are packed and unpacked through their own methods
 * with the same cutVer. load instead reads a fixed layout of all 400 records and all 30 IDs after
 * calling disableEndian. The byte-array overloads wrap the array and delegate, and visualize
 * prints the counts and then only the counted elements.
 */
using tsf4g_tdr_csharp;

namespace net
{
public class CSResGetTitleList : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Number of valid entries in astTitleRecord; pack, unpack and visualize require it to be from
	/// 0 to 400.
	/// </summary>
	public int iRecordCnt;
	/// <summary>
	/// Preallocated with 400 records; only the first iRecordCnt are sent or filled by unpack, and
	/// later slots keep their older contents.
	/// </summary>
	public ClientTitleInfo[] astTitleRecord;
	public int iTitlePower;
	public int iActivateAttrTitleID;
	public int iActivateViewTitleID;
	/// <summary>
	/// Count of valid entries in astNewTitleIDArr, capped at 30; as a byte it cannot be negative,
	/// so no minus check is made for it.
	/// </summary>
	public byte bNewTitleCnt;
	/// <summary>
	/// Holds up to 30 title IDs and is allocated at that size by the constructor.
	/// </summary>
	public int[] astNewTitleIDArr;
	public CSResGetTitleList()
	{
		// Every slot gets an object so that pack and unpack can call into any entry below 400
		// directly.
		astTitleRecord = new ClientTitleInfo[400];
		for ( int i = 0; i < 400; ++i) 
		{
			 astTitleRecord[i] = new ClientTitleInfo();
		}
		 astNewTitleIDArr = new int[30]; 
	}

	public static readonly uint BASEVERSION = 1;

	public static readonly uint CURRVERSION = 1;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// Checks the array and size, then copies buffer and usedSize back only when the whole message
	/// packed.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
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
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			// The count is written before its range is checked, so a failing check returns an
			// error after four bytes are already in destBuf.
			iRet = destBuf.writeInt32( this.iRecordCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			// Worked example: an iRecordCnt of -1 fails with TDR_ERR_MINUS_REFER_VALUE, 401 fails
			// with TDR_ERR_REFER_SURPASS_COUNT, and 0 writes no records.
			if (0 > this.iRecordCnt)
			{
				iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE ;
				break;
			} 

			if (400 < this.iRecordCnt)
			{
				iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				break;
			} 

			// The public array may have been replaced by a shorter one; pack never resizes it and
			// reports TDR_ERR_VAR_ARRAY_CONFLICT instead.
			if 	( astTitleRecord.Length < this.iRecordCnt) 
			{ 
				iRet = TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
				break; 
			} 

			// The inner break leaves only this for loop; the check after it carries the error out
			// of the do-while.
			for (int i = 0; i < this.iRecordCnt; ++i)
			{ 
				iRet = this.astTitleRecord[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				{ 
					break; 
				} 
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = destBuf.writeInt32( this.iTitlePower);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}


			iRet = destBuf.writeInt32( this.iActivateAttrTitleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}


			iRet = destBuf.writeInt32( this.iActivateViewTitleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}


			// The ID count goes out as one byte before the IDs; for example, a count of 2 is
			// followed by two 32-bit IDs, eight bytes.
			iRet = destBuf.writeUInt8(this.bNewTitleCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			if (30 < this.bNewTitleCnt)
			{
				iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				break;
			} 

			// Same conflict check as for the records, made against the current length of
			// astNewTitleIDArr.
			if 	( astNewTitleIDArr.Length < this.bNewTitleCnt) 
			{ 
				iRet = TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
				break; 
			} 

			for (int j = 0; j < this.bNewTitleCnt; ++j)
			{ 
				iRet = destBuf.writeInt32( this.astNewTitleIDArr[j]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				{ 
					break; 
				} 
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while (false);

		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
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
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			// The count read from the wire decides how many records follow, so it is range-checked
			// before any record is read.
			iRet = srcBuf.readInt32( ref this.iRecordCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			if (0 > this.iRecordCnt)
			{
				iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				break;
			} 

			if (400 < this.iRecordCnt)
			{
				iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				break;
			} 

			// If the array is shorter than the count, it is replaced with a new one of exactly
			// iRecordCnt fresh records. An array that is long enough is reused as is; for example,
			// the default 400-slot array is kept for a count of 12.
			if 	(astTitleRecord.Length < this.iRecordCnt) 
			{ 
				astTitleRecord = new ClientTitleInfo[iRecordCnt];
				for (int i = 0; i < this.iRecordCnt; i++)
				{
					astTitleRecord[i] = new ClientTitleInfo();
				}
			} 

			for (int i = 0; i < this.iRecordCnt; ++i)
			{ 
				// Each record reads itself from the same buffer with the same cutVer, so the
				// records are consumed one after another.
				iRet = this.astTitleRecord[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				{ 
					break; 
				} 
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = srcBuf.readInt32( ref this.iTitlePower);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}


			iRet = srcBuf.readInt32( ref this.iActivateAttrTitleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}


			iRet = srcBuf.readInt32( ref this.iActivateViewTitleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}


			iRet = srcBuf.readUInt8(ref this.bNewTitleCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			if (30 < this.bNewTitleCnt)
			{
				iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				break;
			} 

			// Grows the ID array to exactly bNewTitleCnt only when it is too short; otherwise, IDs
			// past the count keep their earlier values.
			if 	(astNewTitleIDArr.Length < this.bNewTitleCnt) 
			{ 
				astNewTitleIDArr = new int[this.bNewTitleCnt];
			} 

			for (int j = 0; j < this.bNewTitleCnt; ++j)
			{ 
				iRet = srcBuf.readInt32( ref this.astNewTitleIDArr[j]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				{ 
					break; 
				} 
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while (false);

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian is applied to the caller's buffer before anything else and is not undone
		// here.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			// Unlike unpack, load uses a fixed-size layout: iRecordCnt and bNewTitleCnt are read
			// but not range-checked, and they do not limit how much is read.
			iRet = srcBuf.readInt32( ref this.iRecordCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			// Restores a full 400-slot array if a shorter one was assigned, since all 400 records
			// are read below.
			if 	(astTitleRecord.Length < 400) 
			{ 
				astTitleRecord = new ClientTitleInfo[400];
				for (int i = 0; i < 400; i++)
				{
					astTitleRecord[i] = new ClientTitleInfo();
				}
			} 

			// Reads all 400 records whatever iRecordCnt says; for example, a count of 3 still
			// consumes 400 record images.
			for (int i = 0; i < 400; ++i)
			{ 
				iRet = this.astTitleRecord[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				{ 
					break; 
				} 
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = srcBuf.readInt32( ref this.iTitlePower);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = srcBuf.readInt32( ref this.iActivateAttrTitleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = srcBuf.readInt32( ref this.iActivateViewTitleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = srcBuf.readUInt8(ref this.bNewTitleCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			if 	(astNewTitleIDArr.Length < 30) 
			{ 
				astNewTitleIDArr = new int[30];
			} 

			// All 30 ID slots are read regardless of bNewTitleCnt, matching the fixed layout.
			for (int i = 0; i < 30; ++i)
			{ 
				iRet = srcBuf.readInt32( ref this.astNewTitleIDArr[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				{ 
					break; 
				} 
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
		} while (false);

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		do 
		{
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecordCnt]", 
				"{0:d}", this.iRecordCnt); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				break; 
			}
			// The same range checks as in pack apply here, so visualizing a bad count stops with
			// an error after the count itself has been printed.
			if (0 > this.iRecordCnt)
			{
				iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				break;
			} 

			if (400 < this.iRecordCnt)
			{
				iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				break;
			} 

			for (int i = 0; i < this.iRecordCnt; ++i)
			{ 
				// Null slots are skipped; each present record gets an indexed header and then
				// prints itself one indent level deeper.
				if (this.astTitleRecord[i] != null)
				{ 
					iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astTitleRecord]", i, true);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
					{ 
						break; 
					} 

					// A negative indent is passed through unchanged rather than incremented, so
					// nested records print at the same indent.
					if(0 > indent ) 
					{ 
						iRet = this.astTitleRecord[i].visualize(ref destBuf, indent, separator); 
					} 
					else 
					{ 
						iRet = this.astTitleRecord[i].visualize(ref destBuf, indent+1, separator); 
					}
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


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTitlePower]",
				"{0:d}", this.iTitlePower);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivateAttrTitleID]",
				"{0:d}", this.iActivateAttrTitleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivateViewTitleID]",
				"{0:d}", this.iActivateViewTitleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNewTitleCnt]", 
				"{0:d}", this.bNewTitleCnt); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				break; 
			}
			if (30 < this.bNewTitleCnt)
			{
				iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				break;
			} 


			// Prints the array header from the label and bNewTitleCnt, then each ID in decimal
			// followed by a space, and finally the separator.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator,"[astNewTitleIDArr]", 
				this.bNewTitleCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			} 

			for (int i = 0; i < this.bNewTitleCnt; ++i)
			{
				iRet = destBuf.sprintf("{0:d} ", this.astNewTitleIDArr[i]); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = destBuf.sprintf("{0}", separator); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break; 
			} 
		} while (false);

		return iRet;
	}

	/// <summary>
	/// Checks the array length and size, then delegates to the overload that never produces a size.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{	
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf tmpInBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.getSizeInfo(tmpInBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
	}
}
}

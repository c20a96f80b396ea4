
/*
 * Holds a count, bInfoNum, and a pool of TjbdLimitItemNode records that starts at 100 entries, and
 * converts them to and from a byte stream. pack writes the count byte and then the first bInfoNum
 * records, each record packing itself. unpack reads the count and then that many records into the
 * existing nodes. load calls disableEndian, reads the count, and then reads all 100 records
 * whatever the count holds. visualize prints the count and then the first bInfoNum records,
 * nesting each record's text one indent level deeper.
 */
namespace net
{
	public class PlayerTjbdActData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bInfoNum;
		
		/// <summary>
		/// pack, unpack and visualize use only the first bInfoNum entries; load fills all 100.
		/// </summary>
		public TjbdLimitItemNode[] astLimitRecord;
		
		public PlayerTjbdActData ()
		{
			// Every slot gets a node, so unpack and load can read straight into existing objects.
			this.astLimitRecord = new TjbdLimitItemNode[100];
			for (int i = 0; i < 100;i++ ){
				this.astLimitRecord[i] = new TjbdLimitItemNode();
			}
		}
		
		public static readonly uint BASEVERSION = 1u;
		
		public static readonly uint CURRVERSION = 1u;
		
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// BASEVERSION and CURRVERSION are both 1, so every cutVer passes: 0 or anything above
			// 1 becomes 1, and that value is handed to each record's pack.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeUInt8 (bInfoNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The limit of 100 is checked after the count byte is written, so a count of 150
			// returns TDR_ERR_REFER_SURPASS_COUNT with that byte already in destBuf.
			if (bInfoNum > 100)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Fails when the array holds fewer entries than the count, for example length 2 with
			// bInfoNum 5.
			if (astLimitRecord.Length < bInfoNum) 
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for (int i = 0; i < bInfoNum; i++)
			{
				// Records are written back to back in index order; the first record that fails
				// stops the loop and its error is returned.
				iRet = this.astLimitRecord[i].pack(ref destBuf,cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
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
			
			iRet = srcBuf.readUInt8 (ref bInfoNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A count byte above 100 is refused before any record is read.
			if (bInfoNum > 100)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// The array is reallocated to exactly bInfoNum entries only when it is shorter.
			// Otherwise the existing nodes are reused, so with length 100 and a count of 3, only
			// nodes 0 to 2 are overwritten and the rest keep their earlier contents.
			if (0 < bInfoNum && astLimitRecord.Length < bInfoNum) 
			{
				this.astLimitRecord = new TjbdLimitItemNode[bInfoNum];
				for (int j = 0; j < bInfoNum; j++ )
				{
					this.astLimitRecord[j] = new TjbdLimitItemNode();
				}
			}
			for (int i = 0; i < bInfoNum; i++)
			{
				iRet = this.astLimitRecord[i].unpack(ref srcBuf,cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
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
			
			iRet = srcBuf.readUInt8 (ref bInfoNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Regrows the array to the full 100 entries when it is shorter, because the loop below
			// reads every slot.
			if (0 < 100 && this.astLimitRecord.Length < 100)
			{
				this.astLimitRecord = new TjbdLimitItemNode[100];
				for (int j = 0; j < 100; j++ )
				{
					this.astLimitRecord[j] = new TjbdLimitItemNode();
				}
			}
			// Reads all 100 records whatever bInfoNum holds, so this stream must contain the whole
			// fixed array.
			for (int i = 0; i < 100; i++)
			{
				iRet = this.astLimitRecord[i].load(ref srcBuf,cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf,indent,separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bInfoNum]", "{0:d}", bInfoNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The same limit as pack and unpack, checked after the count has already been printed.
			if (bInfoNum > 100)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i = 0; i < bInfoNum; i++)
			{
				// Null slots are skipped without printing an index header.
				if(null == this.astLimitRecord[i])
				{
					continue;
				}
				
				// Prints the [astLimitRecord] label with the index i before the record's own
				// fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLimitRecord]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// A negative indent is passed on unchanged; otherwise each record prints one level
				// deeper than its header.
				if (0 > indent)
				{
					iRet = this.astLimitRecord[i].visualize(ref destBuf,indent,separator);
				}
				else
				{
					iRet = this.astLimitRecord[i].visualize(ref destBuf,indent+1,separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength (0) || size > buffer.GetLength (0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns this error, so the byte-array overload above can only report it or an
			// invalid-buffer error.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}

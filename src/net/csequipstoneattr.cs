/*
 * Converts an equipment's socket record to and from TDR binary buffers and renders it as text. The
 * record is a hole-count byte, a stone-count byte and up to four CSEquipStoneDetail entries, each
 * of which serializes itself through the same pack, unpack, load and visualize calls. The byte[]
 * overloads check the array, wrap it in a reader or writer and delegate to the buffer overloads,
 * which stop at the first error. pack and unpack process bStoneNum stones; load reads all four
 * slots.
 */
namespace net
{
	public class CSEquipStoneAttr : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bHoleNum;		/**<  @brief 装备的孔的数量   */

		public byte bStoneNum;		/**<  @brief 装备已镶嵌石头的数量   */

		/**
		* @note count:bStoneNum
		*/
		public CSEquipStoneDetail[] astStone;

		public CSEquipStoneAttr ()
		{
			// Four detail objects are created so unpack and load can fill them in place; 4 is the
			// cap checked against bStoneNum everywhere below.
			astStone = new CSEquipStoneDetail[4];
			for (int i=0; i<4; ++i)
			{
				astStone[i] = new CSEquipStoneDetail();
			}
		}
		

		/// <summary>
		/// With both bounds at 1, cutVer always ends up as 1 after clamping; that value is passed
		/// down to every nested stone.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			return terr;
		}

		/// <summary>
		/// A null or empty array, or a size larger than the array, is rejected before packing
		/// starts.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr= pack(ref destBuf, cutVer);
			// The caller's buffer and usedSize are written back only when the whole record, nested
			// stones included, packed without error.
			if(terr == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return terr;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr =TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = destBuf.writeUInt8(this.bHoleNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			terr = destBuf.writeUInt8(this.bStoneNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			// bStoneNum of 0 to 4 is accepted; 5 returns TDR_ERR_REFER_SURPASS_COUNT.
			if(4 < this.bStoneNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

		    // Returns an error and does not throw when astStone has been replaced by an array
		    // shorter than bStoneNum.
		    if (this.astStone.Length < this.bStoneNum)
		    {
		        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		    }
            // Each stone writes its own fields into the same destBuf in turn, so with bStoneNum 2
            // the output is bHoleNum, 2, stone 0, stone 1.
            for(int i = 0; i < this.bStoneNum; ++i)
			{
				terr = astStone[i].pack(ref destBuf, cutVer);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}
			
			return terr;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
			// usedSize reports the reader position whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return terr;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt8(ref this.bHoleNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt8(ref this.bStoneNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			// The stream's count is bounded before it sizes or indexes astStone.
			if(4 < this.bStoneNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

		    // A new array is built only when the current one is too short. Otherwise the existing
		    // objects are reused, and slots past bStoneNum keep their old contents.
		    if (this.astStone.Length < this.bStoneNum)
		    {
		        this.astStone = new net.CSEquipStoneDetail[this.bStoneNum];
		        for (int i = 0; i < this.bStoneNum; ++i)
		        {
		            this.astStone[i] = new CSEquipStoneDetail();
		        }
		    }
		        for(int i = 0; i < this.bStoneNum; ++i)
			{
				terr = astStone[i].unpack(ref srcBuf, cutVer);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}
			
			return terr;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return terr;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is set on the shared reader here, before the stones load from it.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt8(ref this.bHoleNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt8(ref this.bStoneNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
		    // load makes sure four slots exist and reads all of them whatever bStoneNum says, so
		    // the record always has the same shape; bStoneNum 1 still consumes four stone entries.
		    if (this.astStone.Length < 4)
		    {
		        this.astStone = new net.CSEquipStoneDetail[4];
		        for (int i = 0; i < 4; ++i)
		        {
		            this.astStone[i] = new CSEquipStoneDetail();
		        }
		    }
		        for(int i = 0; i < 4; ++i)
			{
				terr = astStone[i].load(ref srcBuf, cutVer);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}
			
			return terr;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return terr;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHoleNum]", "{0:d}", this.bHoleNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStoneNum]", "{0:d}", this.bStoneNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
    		// The same 4 cap as pack; a larger count prints the two counts and then returns the
    		// error.
    		if(4 < this.bStoneNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0; i < this.bStoneNum; ++i)
			{
                        // Null slots are skipped without an index header.
                        if (astStone[i] == null)
                        {
                            continue;
                        }
                terr = TdrBufUtil.printVariable(ref destBuf ,indent, separator , "[astStone]", i, true);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
				// Nested stones are printed one indent level deeper unless indent is negative, in
				// which case it is passed through unchanged.
				if(0 > indent)
				{
					terr = astStone[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					terr = astStone[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}
			return terr;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size , ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = getSizeInfo(srcBuf ,ref sizeInfo);
			return terr;
		}

		/// <summary>
		/// Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not touch sizeInfo; the byte[] overload
		/// only checks arguments and forwards here.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf , ref uint sizeInfo)
		{
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	} 
}

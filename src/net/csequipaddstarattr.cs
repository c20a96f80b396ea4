/*
 * Converts an equipment star-attribute record to and from TDR binary buffers and renders it as
 * text. The record is a current-star byte, a count byte, up to two CSAttrPairInfo entries and a
 * trailing byte. Each byte[] entry point checks the array, wraps it in a TdrWriteBuf or TdrReadBuf
 * and hands off to the buffer-level overload. That overload handles the fields in one fixed order
 * and returns the first error it meets. pack and unpack handle only bAttrNum entries, while load
 * calls disableEndian on the reader and always reads both slots.
 */
namespace net
{
	public class CSEquipAddStarAttr : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bCurrStar;		/**<  @brief 当前星级   */

		public byte bAttrNum;		/**<  @brief 装备的添加的属性项数量   */

		/**
		* @note count:bAttrNum
		*/
		public CSAttrPairInfo[] astAttr;

		public byte bStarBeforeMove;		/**<  @brief 这个地方存之前的颜色信息,是一个绿色装备移动位置的   */

		public CSEquipAddStarAttr ()
		{
			// Two slots are built up front so unpack and load can fill existing objects; 2 is also
			// the bound that pack, unpack and visualize enforce on bAttrNum.
			astAttr = new CSAttrPairInfo[2];
			for (int i=0; i<2; ++i)
			{
				astAttr[i] = new CSAttrPairInfo();
			}
		}
		

		/// <summary>
		/// Both bounds are 1, so the cutVer clamping below turns every input into 1: 0 becomes 1, 7
		/// becomes 1 and 1 stays 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// Sets no fields and reports success; default values come from the constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			return terr;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array, e.g. size 64 with a
			// 32-byte array, before any writer is created.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr= pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only on success, so after a failed pack the caller's
			// usedSize keeps its earlier value.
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

			// A cutVer of 0 means "current"; values above CURRVERSION are lowered to it.
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = destBuf.writeUInt8(this.bCurrStar);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			terr = destBuf.writeUInt8(this.bAttrNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			// Counts 0 to 2 pass; a count of 3 stops the pack with TDR_ERR_REFER_SURPASS_COUNT.
			if(2 < this.bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

		    // Covers an astAttr that was swapped for a shorter array: bAttrNum 2 with a
		    // one-element array returns TDR_ERR_VAR_ARRAY_CONFLICT and does not index past the
		    // end.
		    if (this.astAttr.Length < this.bAttrNum)
		    {
		        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		    }
            // Only the first bAttrNum entries are written. With bAttrNum 1 the order is bCurrStar,
            // the count 1, astAttr[0], bStarBeforeMove.
            for(int i = 0; i < this.bAttrNum; ++i)
			{
				terr = astAttr[i].pack(ref destBuf, cutVer);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}
			
			terr = destBuf.writeUInt8(this.bStarBeforeMove);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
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
			// usedSize is set even when unpack fails, so it shows how far reading got.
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
			
			terr = srcBuf.readUInt8(ref this.bCurrStar);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt8(ref this.bAttrNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			// The count read from the stream is bounded before it is used to size or index
			// astAttr.
			if(2 < this.bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

		    // The array is replaced only when it is shorter than the count. Normally the
		    // constructor's two objects are reused, and entries past bAttrNum keep whatever values
		    // they held before.
		    if (this.astAttr.Length < this.bAttrNum)
		    {
		        this.astAttr = new net.CSAttrPairInfo[this.bAttrNum];
		        for (int i = 0; i < this.bAttrNum; ++i)
		        {
		            this.astAttr[i] = new CSAttrPairInfo();
		        }
		    }
		        for(int i = 0; i < this.bAttrNum; ++i)
			{
				terr = astAttr[i].unpack(ref srcBuf, cutVer);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}
			
			terr = srcBuf.readUInt8(ref this.bStarBeforeMove);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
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
			// load calls disableEndian on the reader before reading any field, a step that unpack
			// does not take.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt8(ref this.bCurrStar);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt8(ref this.bAttrNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
		    // load does not use bAttrNum to size the array. It makes sure two slots exist and
		    // reads both, so bAttrNum 0 still consumes two entries.
		    if (this.astAttr.Length < 2)
		    {
		        this.astAttr = new net.CSAttrPairInfo[2];
		        for (int i = 0; i < 2; ++i)
		        {
		            this.astAttr[i] = new CSAttrPairInfo();
		        }
		    }
		        for(int i = 0; i < 2; ++i)
			{
				terr = astAttr[i].load(ref srcBuf, cutVer);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}
			
			terr = srcBuf.readUInt8(ref this.bStarBeforeMove);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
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
            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrStar]", "{0:d}", this.bCurrStar);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttrNum]", "{0:d}", this.bAttrNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
    		// Uses the same bound as pack, so a count of 3 prints the two leading fields and then
    		// returns the error.
    		if(2 < this.bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0; i < this.bAttrNum; ++i)
			{
                        // Null slots are skipped without an index header.
                        if (astAttr[i] == null)
                        {
                            continue;
                        }
                terr = TdrBufUtil.printVariable(ref destBuf ,indent, separator , "[astAttr]", i, true);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
				// A negative indent is passed to children unchanged; otherwise nested entries go
				// one level deeper, e.g. indent 2 gives the children indent 3.
				if(0 > indent)
				{
					terr = astAttr[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					terr = astAttr[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStarBeforeMove]", "{0:d}", this.bStarBeforeMove);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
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
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched; the byte[] overload
		/// above only checks its arguments before calling this one.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf , ref uint sizeInfo)
		{
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	} 
}

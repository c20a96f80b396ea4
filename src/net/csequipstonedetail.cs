/*
 * Converts one inlaid-stone record to and from TDR binary buffers and renders it as text.
 * CSEquipStoneAttr packs, unpacks, loads and visualizes each of these in turn. The wire order is
 * an attribute-count byte, up to two AttrPairInfo entries, the 32-bit dwItemNo and the bHoleNo
 * byte. pack and unpack process only bAttrNum attribute entries, while load reads both slots, so
 * the two formats differ whenever the count is below 2. Every buffer method returns the first
 * non-success error and leaves later fields unprocessed.
 */
namespace net
{
	public class CSEquipStoneDetail : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bAttrNum;		/**<  @brief 装备的添加的属性项数量   */

		/**
		* @note count:bAttrNum
		*/
		public AttrPairInfo[] astAttr;

		public uint dwItemNo;		/**<  @brief 石头的ID   */

		public byte bHoleNo;		/**<  @brief 第几个孔,为了同时兼容以前的被直接替代的孔   */

		public CSEquipStoneDetail ()
		{
			// Two AttrPairInfo objects are allocated so unpack and load can fill them in place; 2
			// is the upper bound checked against bAttrNum.
			astAttr = new AttrPairInfo[2];
			for (int i=0; i<2; ++i)
			{
				astAttr[i] = new AttrPairInfo();
			}
		}
		

		/// <summary>
		/// Both bounds are 1, so the cutVer clamping makes every requested version 1, e.g. 0
		/// becomes 1 and 3 becomes 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			return terr;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size beyond its length, is rejected before any writer is
			// built.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr= pack(ref destBuf, cutVer);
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
			
			terr = destBuf.writeUInt8(this.bAttrNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			// Counts 0 to 2 pass; 3 returns TDR_ERR_REFER_SURPASS_COUNT.
			if(2 < this.bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

		    // Returns TDR_ERR_VAR_ARRAY_CONFLICT when astAttr is shorter than bAttrNum, which
		    // keeps the loop below in range.
		    if (this.astAttr.Length < this.bAttrNum)
		    {
		        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		    }
            // Only bAttrNum entries are written, so dwItemNo's position depends on the count. With
            // bAttrNum 0 it follows the count byte directly; with 2 it follows both attribute
            // entries.
            for(int i = 0; i < this.bAttrNum; ++i)
			{
				terr = astAttr[i].pack(ref destBuf, cutVer);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}
			
			terr = destBuf.writeUInt32(this.dwItemNo);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			terr = destBuf.writeUInt8(this.bHoleNo);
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
			// usedSize is updated even on failure and shows how far the reader advanced.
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
			
			terr = srcBuf.readUInt8(ref this.bAttrNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			// The count comes from the stream, so it is bounded before it sizes or indexes
			// astAttr.
			if(2 < this.bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

		    // The array is rebuilt only when it is too short; otherwise existing objects are
		    // reused, and entries past bAttrNum keep their previous values.
		    if (this.astAttr.Length < this.bAttrNum)
		    {
		        this.astAttr = new net.AttrPairInfo[this.bAttrNum];
		        for (int i = 0; i < this.bAttrNum; ++i)
		        {
		            this.astAttr[i] = new AttrPairInfo();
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
			
			terr = srcBuf.readUInt32(ref this.dwItemNo);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt8(ref this.bHoleNo);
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
			// load calls disableEndian on the reader before reading; unpack does not make that
			// call.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt8(ref this.bAttrNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
		    // load ignores bAttrNum here: it makes sure two slots exist and reads both, so
		    // dwItemNo always comes after two attribute entries.
		    if (this.astAttr.Length < 2)
		    {
		        this.astAttr = new net.AttrPairInfo[2];
		        for (int i = 0; i < 2; ++i)
		        {
		            this.astAttr[i] = new AttrPairInfo();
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
			
			// The fields after the attributes are read only if every attribute entry succeeded.
			terr = srcBuf.readUInt32(ref this.dwItemNo);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt8(ref this.bHoleNo);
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
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttrNum]", "{0:d}", this.bAttrNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
    		// Same bound as pack; a larger count prints bAttrNum and then returns the error
    		// without printing dwItemNo or bHoleNo.
    		if(2 < this.bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0; i < this.bAttrNum; ++i)
			{
                        // Null attribute slots are skipped without an index header.
                        if (astAttr[i] == null)
                        {
                            continue;
                        }
                terr = TdrBufUtil.printVariable(ref destBuf ,indent, separator , "[astAttr]", i, true);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
				// A negative indent passes through to the nested entries unchanged; otherwise they
				// are printed one level deeper, e.g. indent 0 gives the children indent 1.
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
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNo]", "{0:d}", this.dwItemNo);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHoleNo]", "{0:d}", this.bHoleNo);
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
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo; the byte[] overload
		/// above only checks its arguments before forwarding here.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf , ref uint sizeInfo)
		{
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	} 
}

/*
 * Holds a count byte and an array of RevivePoint entries, and serializes them with the same Tdr
 * buffer pattern, delegating each entry to the matching RevivePoint method. The constructor fills
 * the array with five entries. pack, unpack and visualize reject a count above five. pack and
 * unpack touch only the first bRevivePointNum entries, while load stores the count but always
 * reads five entries. unpack and load may swap in a new array when the current one is too short,
 * so an array reference taken earlier may no longer be the field's array.
 */
namespace net
{
	public class RevivePointData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Five pre-built entries match the limit of 5 that pack, unpack and visualize check, so
		/// the array needs growing only if a caller replaces it with a shorter one.
		/// </summary>
		public RevivePointData()
		{
			astRevivePointList = new RevivePoint[5];
			for (int i = 0; i < 5; ++i)
			{
				astRevivePointList[i] = new RevivePoint();
			}
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
 
			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				if (cutVer == 0 || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				
				if (cutVer < BASEVERSION)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// The count byte is written before the range check, so a count above 5 returns
				// TDR_ERR_REFER_SURPASS_COUNT after that byte has already gone into destBuf.
				ret = destBuf.writeUInt8(bRevivePointNum);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				if(5 < bRevivePointNum){
					ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					break;
				}
				// An array shorter than the count returns TDR_ERR_VAR_ARRAY_CONFLICT before any
				// entry is indexed; for example, count 4 with a 3-element array fails here.
				if (astRevivePointList.Length < bRevivePointNum)
				{
					ret = TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
					break;
				}
				// Only the first bRevivePointNum entries are written: with count 2, entries 0 and
				// 1 are packed and 2 to 4 are skipped. A failing entry breaks this loop, and the
				// check below carries that error out of the do block.
				for (int i = 0; i < bRevivePointNum; ++i)
				{
					ret = astRevivePointList[i].pack(ref destBuf, cutVer);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						break;
					}
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}

			}while(false);

			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is assigned whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				if (cutVer == 0 || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				
				if (cutVer < BASEVERSION)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				ret = srcBuf.readUInt8(ref bRevivePointNum);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				// The bad count is already stored in bRevivePointNum when this error is returned,
				// so the field holds it afterwards.
				if (5 < bRevivePointNum)
				{
					ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					break;
				}
				// The array only ever grows here, to exactly the count, with fresh entries; a
				// longer array is kept. With the constructor's five entries and a count of at most
				// 5, this runs only after a caller has shrunk the array.
				if (astRevivePointList.Length < bRevivePointNum)
				{
					astRevivePointList = new RevivePoint[bRevivePointNum];
					for (int i = 0; i < bRevivePointNum; ++i)
					{
						astRevivePointList[i] = new RevivePoint();
					}
				}
				// Entries past the count are not read and keep their earlier values; count 3
				// refreshes entries 0 to 2 and leaves 3 and 4 unchanged.
				for (int i = 0; i < bRevivePointNum; ++i)
				{
					ret = astRevivePointList[i].unpack(ref srcBuf, cutVer);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						break;
					}
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}

			}while(false);

			return ret;
		}
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref destBuf, cutVer);
			usedSize = destBuf.getUsedSize();
			
			return ret;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the reader before the count and the five entries are
			// read.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				if( cutVer == 0 || CURRVERSION < cutVer ) 
				{
					cutVer = CURRVERSION;
				}

				if( cutVer < BASEVERSION ) 
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				// The count is stored but, unlike in unpack, it is neither checked against 5 nor
				// used to bound the loop below.
				ret = srcBuf.readUInt8( ref bRevivePointNum );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// Grows the array to five when shorter so that every slot read by the loop below
				// exists.
				if (astRevivePointList.Length < 5)
				{
					astRevivePointList = new RevivePoint[5];
					for (int i = 0; i < 5; ++i)
					{
						astRevivePointList[i] = new RevivePoint();
					}
				}
				// All five entries are loaded whatever the count says, so this layout always has
				// five RevivePoint records after the count byte; a count of 2 still consumes five
				// entries.
				for (int i = 0; i < 5; ++i)
				{
					ret = astRevivePointList[i].load(ref srcBuf, cutVer);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						break;
					}
				}
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}
			while(false);
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				// The count is shown as two hex digits, so 3 appears as 0x03. It is printed before
				// the range check, so a count above 5 is shown and then reported as
				// TDR_ERR_REFER_SURPASS_COUNT.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bRevivePointNum]", "0x{0:x2}", new object[]{bRevivePointNum});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				if (5 < bRevivePointNum)
				{
					ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					break;
				}
				for (int i = 0; i < bRevivePointNum; ++i)
				{
					// A null entry is skipped and prints nothing for its index.
					if (null != astRevivePointList[i])
					{
						ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRevivePointList]", i, true);
						if(TdrError.ErrorType.TDR_NO_ERROR != ret)
						{
							break;
						}
						// A negative indent is passed to the entry unchanged; any other indent is
						// raised by one, so the entry's fields print one level deeper than its
						// indexed header.
						if ( 0 > indent )
						{
							ret = astRevivePointList[i].visualize(ref destBuf, indent, separator);
						}
						else
						{
							ret = astRevivePointList[i].visualize(ref destBuf, indent + 1, separator);
						}
						if(TdrError.ErrorType.TDR_NO_ERROR != ret)
						{
							break;
						}
					}
				}
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					break;
				}
			}
			while(false);
			return ret;
		}
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Number of entries in use; pack, unpack and visualize accept 0 to 5.
		/// </summary>
		public byte bRevivePointNum;
		/// <summary>
		/// May be longer than the count; pack and unpack use only the first bRevivePointNum
		/// entries, while load fills all five.
		/// </summary>
		public RevivePoint[] astRevivePointList;
	}
}

/*
 * Defines two flat records and two container nodes that convert to and from a binary layout
 * through TdrWriteBuf and TdrReadBuf, and print themselves as text through TdrVisualBuf. Each
 * byte[] overload checks the array, wraps it in a buffer and calls the matching buffer overload,
 * so a caller can start from either form. A node writes or reads a one-byte count and then calls
 * its element type's methods on the same buffer, so the element records follow the count directly.
 * Every step returns a TdrError code, and the first code other than TDR_NO_ERROR ends the call at
 * once, so fields read before the failure stay changed.
 */
using System; 

namespace net 
{
	/// <summary>
	/// A record of three Int32 fields with no nested data. pack, unpack and load handle them in the
	/// order iItemNo, iNeedItemNum, iItemNum, and that order is the binary layout, so reordering
	/// the calls in one method but not the others breaks round trips.
	/// </summary>
	public class TaskCollectData : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer argument: every pack, unpack and load first
		/// clamps cutVer to CURRVERSION and then compares it with BASEVERSION.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public Int32 iItemNo;
		public Int32 iNeedItemNum;
		public Int32 iItemNum;
		/// <summary>
		/// Sets no field and always returns TDR_NO_ERROR, so every field keeps the value it already
		/// had.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;






			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written; size becomes the capacity of the write buffer. This method assigns buffer and
		/// usedSize only when the inner pack succeeds.
		/// </summary>
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Appends the fields at destBuf's current position, which lets a node call this once per
		/// element on one shared buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			// A cutVer of 0, or one above CURRVERSION, means the current version; for example, 0
			// and 7 both become 1 here.
			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(TaskCollectData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Each write is checked at once: a failure returns that code, later fields are not
			// written, and the earlier ones stay in destBuf.
			iRet = destBuf.writeInt32(this.iItemNo);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iNeedItemNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iItemNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			return iRet;
		}

		/// <summary>
		/// Same argument checks as pack. Unlike pack, usedSize is set from the read buffer whether
		/// or not the read succeeds, so after a failure it shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the fields from srcBuf's current position in the order pack writes them; a failed
		/// read leaves the fields before it already overwritten.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(TaskCollectData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref this.iItemNo);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iNeedItemNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iItemNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			return iRet;
		}

		/// <summary>
		/// Wraps the array like unpack, but routes to load, the reader that calls disableEndian on
		/// the buffer before reading.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Mirrors unpack field for field. The one difference is the disableEndian call on srcBuf
		/// before reading; since srcBuf is passed by ref, the call acts on the caller's buffer.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{

			srcBuf.disableEndian();


			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(TaskCollectData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref this.iItemNo);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iNeedItemNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iItemNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			return iRet;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf, fills it, and returns its text in buffer even when filling
		/// stopped early with an error, so the string may hold only the fields printed so far.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints one entry per field through TdrBufUtil.printVariable, labeled with the field name
		/// in brackets and formatted with {0:d}; indent and separator are passed through unchanged.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNo]", "{0:d}",iItemNo);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedItemNum]", "{0:d}",iNeedItemNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNum]", "{0:d}",iItemNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			return iRet;
		}



		/// <summary>
		/// Checks the array length and size like the other wrappers, then delegates to the buffer
		/// overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Reads nothing and leaves sizeInfo unchanged; it always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};
	/// <summary>
	/// Holds a count in bCollectTypeNum and an array of TaskCollectData. Only the first
	/// bCollectTypeNum entries take part in pack, unpack and visualize, and those methods allow a
	/// count of at most 2.
	/// </summary>
	public class CollectTaskNode : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		/// <summary>
		/// The number of entries of astCollectItemInfo in use. pack, unpack and visualize reject
		/// values above 2 with TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public byte bCollectTypeNum;
		public TaskCollectData[] astCollectItemInfo;
		/// <summary>
		/// Preallocates two elements, so pack, load and visualize can reach entries 0 and 1 of a
		/// new node without a null entry or a resize.
		/// </summary>
		public  CollectTaskNode() 
		{
			astCollectItemInfo = new TaskCollectData[2];
			for (int i=0; i<2; ++i)
			{
				this.astCollectItemInfo[i] = new TaskCollectData();
			}
		}
		/// <summary>
		/// Does not reset bCollectTypeNum or the array; it returns TDR_NO_ERROR and nothing else.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


















			return iRet;
		}
		/// <summary>
		/// Same wrapper shape as TaskCollectData.pack: check the arguments, then assign buffer and
		/// usedSize only on success.
		/// </summary>
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the count byte, then that many elements back to back. Example: with
		/// bCollectTypeNum 1, the output is the count byte followed by one TaskCollectData record,
		/// and entry 1 is not written even if it is filled.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(CollectTaskNode.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count is written before the range checks below, so a call that fails on them has
			// already put this byte into destBuf.
			iRet = destBuf.writeUInt8(this.bCollectTypeNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A count above 2 fails here regardless of the array length.
			if(2<this.bCollectTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// A count in range but larger than the array, such as count 2 with the array replaced
			// by one of length 1, returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the
			// end.
			if(this.astCollectItemInfo.Length<this.bCollectTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Each element gets the clamped cutVer and the same destBuf, so the records follow one
			// another.
			for (int i=0; i< this.bCollectTypeNum;++i)
			{
				iRet = this.astCollectItemInfo[i].pack(ref destBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			return iRet;
		}

		/// <summary>
		/// usedSize is set after the read whether it succeeds or not.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the count, checks it, then reads exactly that many elements into the array in
		/// index order.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(CollectTaskNode.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bCollectTypeNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A count byte above 2 is rejected before any element is read; for example, a byte of
			// 3 returns TDR_ERR_REFER_SURPASS_COUNT with bCollectTypeNum already set to 3.
			if (2 < this.bCollectTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is replaced only when it is shorter than the count, and then by exactly
			// count new elements. A longer array is kept, so entries past the count keep what they
			// held before.
			if(this.astCollectItemInfo.Length < this.bCollectTypeNum)
			{
				this.astCollectItemInfo = new TaskCollectData[this.bCollectTypeNum];
				for (int i=0; i<this.bCollectTypeNum; ++i)
				{
					this.astCollectItemInfo[i] = new TaskCollectData();
				}
			}

			for (int i=0; i< this.bCollectTypeNum;++i)
			{
				iRet = this.astCollectItemInfo[i].unpack(ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}




			return iRet;
		}

		/// <summary>
		/// Same checks as unpack, routed to the load reader.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Unlike unpack, load reads the count byte without a range check and then reads two
		/// elements whatever the count is, stopping early only on an error. Example: a count of 1
		/// still consumes the count byte plus two TaskCollectData records.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{

			// Applied to the shared buffer before the count byte is read; each element's load
			// calls it again on the same buffer.
			srcBuf.disableEndian();


			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(CollectTaskNode.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bCollectTypeNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Grows the array to two elements only if it is shorter, so the fixed loop below can
			// index both.
			if(this.astCollectItemInfo.Length < 2)
			{
				this.astCollectItemInfo = new TaskCollectData[2];
				for (int i=0; i<2; ++i)
				{
					this.astCollectItemInfo[i] = new TaskCollectData();
				}
			}

			for (int i=0; i< 2;++i)
			{
				iRet = this.astCollectItemInfo[i].load(ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}




			return iRet;
		}

		/// <summary>
		/// Returns the text built so far even when the fill ends with an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints the count, then, for each of the first count entries, an index header followed by
		/// that element's fields.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCollectTypeNum]", "{0:d}",bCollectTypeNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The same bound as pack; when this check fails, the count has already been printed.
			if(2<this.bCollectTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i=0; i< this.bCollectTypeNum;++i)
			{
				// A null entry is skipped with no output, so its index header is left out too.
				if(null == astCollectItemInfo[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCollectItemInfo]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent reaches the elements unchanged; otherwise elements print one
				// level deeper than the header. Example: indent 0 gives the elements indent 1, and
				// indent -1 gives them -1.
				if(0 > indent)
				{
					iRet = astCollectItemInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astCollectItemInfo[i].visualize(ref destBuf, indent + 1, separator);
				}

				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			return iRet;
		}



		/// <summary>
		/// Checks the length and size, then delegates to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};
	/// <summary>
	/// Five fields in layout order: three Int32 values iMapID, iPosX and iPosY, then two single
	/// bytes bSpy and bCountry. The readers must keep the same order and widths.
	/// </summary>
	public class TaskSpyData : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public Int32 iMapID;
		public Int32 iPosX;
		public Int32 iPosY;
		public byte bSpy;
		public byte bCountry;
		/// <summary>
		/// Like the other construct methods, changes no field and returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;









			return iRet;
		}
		/// <summary>
		/// Assigns buffer and usedSize only on success; a bad array or size is rejected before
		/// anything is written.
		/// </summary>
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Mixed widths: the Int32 fields go first through writeInt32, and the byte fields follow
		/// through writeUInt8. Changing one field's width changes the layout for every reader.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(TaskSpyData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(this.iMapID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iPosX);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iPosY);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// bSpy and bCountry each take one unsigned byte, so any value from 0 to 255 is written
			// as is.
			iRet = destBuf.writeUInt8(this.bSpy);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(this.bCountry);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			return iRet;
		}

		/// <summary>
		/// usedSize reports the read position whether or not the inner unpack succeeds.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the fields in exactly the order and widths that pack writes them.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(TaskSpyData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref this.iMapID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPosX);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPosY);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// readUInt8 pairs with writeUInt8 in pack, so each byte field takes one byte in both
			// directions.
			iRet = srcBuf.readUInt8(ref this.bSpy);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bCountry);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			return iRet;
		}

		/// <summary>
		/// Same wrapper as unpack, calling load instead.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Identical to unpack apart from the disableEndian call on srcBuf before the first read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{

			srcBuf.disableEndian();


			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(TaskSpyData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref this.iMapID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPosX);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPosY);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bSpy);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bCountry);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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

		/// <summary>
		/// Byte fields are printed with {0:d} like the Int32 ones, so all five appear as decimal
		/// numbers.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}",iMapID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosX]", "{0:d}",iPosX);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosY]", "{0:d}",iPosY);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSpy]", "{0:d}",bSpy);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountry]", "{0:d}",bCountry);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			return iRet;
		}



		/// <summary>
		/// Checks the length and size, then delegates.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as given.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};
	/// <summary>
	/// Same count-plus-array layout as CollectTaskNode, with bSpyTypeNum counting up to 2
	/// TaskSpyData entries held in astSpyInfo.
	/// </summary>
	public class SpyTaskNode : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public byte bSpyTypeNum;
		public TaskSpyData[] astSpyInfo;
		/// <summary>
		/// Two preallocated elements let pack, load and visualize index entries 0 and 1 on a new
		/// node.
		/// </summary>
		public  SpyTaskNode() 
		{
			astSpyInfo = new TaskSpyData[2];
			for (int i=0; i<2; ++i)
			{
				this.astSpyInfo[i] = new TaskSpyData();
			}
		}
		/// <summary>
		/// Returns TDR_NO_ERROR without touching the count or the array.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


















			return iRet;
		}
		/// <summary>
		/// Assigns buffer and usedSize only when the inner pack succeeds.
		/// </summary>
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Example: bSpyTypeNum 2 writes the count byte, then astSpyInfo[0] and astSpyInfo[1] in
		/// that order; bSpyTypeNum 0 writes only the count byte.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(SpyTaskNode.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt8(this.bSpyTypeNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count byte is already in destBuf when this bound fails.
			if(2<this.bSpyTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Guards the loop below against an array shorter than the count.
			if(this.astSpyInfo.Length<this.bSpyTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (int i=0; i< this.bSpyTypeNum;++i)
			{
				iRet = this.astSpyInfo[i].pack(ref destBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			return iRet;
		}

		/// <summary>
		/// usedSize is set whether or not the inner unpack succeeds.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the count, bounds it to 2, sizes the array if needed, then reads that many
		/// TaskSpyData records.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(SpyTaskNode.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bSpyTypeNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// bSpyTypeNum keeps the rejected value when this returns.
			if (2 < this.bSpyTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only a shorter array is replaced, with exactly count fresh elements; entries beyond
			// the count in a longer array keep their old values.
			if(this.astSpyInfo.Length < this.bSpyTypeNum)
			{
				this.astSpyInfo = new TaskSpyData[this.bSpyTypeNum];
				for (int i=0; i<this.bSpyTypeNum; ++i)
				{
					this.astSpyInfo[i] = new TaskSpyData();
				}
			}

			for (int i=0; i< this.bSpyTypeNum;++i)
			{
				iRet = this.astSpyInfo[i].unpack(ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}




			return iRet;
		}

		/// <summary>
		/// Same checks as unpack, routed to load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the count without a bound and then reads two elements regardless of it, matching
		/// CollectTaskNode.load.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{

			srcBuf.disableEndian();


			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if(SpyTaskNode.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bSpyTypeNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Makes sure both indexes used by the fixed loop exist.
			if(this.astSpyInfo.Length < 2)
			{
				this.astSpyInfo = new TaskSpyData[2];
				for (int i=0; i<2; ++i)
				{
					this.astSpyInfo[i] = new TaskSpyData();
				}
			}

			// Example: a count byte of 0 still consumes two TaskSpyData records after it.
			for (int i=0; i< 2;++i)
			{
				iRet = this.astSpyInfo[i].load(ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}




			return iRet;
		}

		/// <summary>
		/// Returns the text built so far, even after an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints the count, then an index header and the fields of each of the first count
		/// entries.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSpyTypeNum]", "{0:d}",bSpyTypeNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Visualizing refuses a count above 2, as pack does.
			if(2<this.bSpyTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i=0; i< this.bSpyTypeNum;++i)
			{
				// A null entry prints nothing, not even its index header.
				if(null == astSpyInfo[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSpyInfo]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent passes unchanged to the elements; otherwise they print one
				// level deeper.
				if(0 > indent)
				{
					iRet = astSpyInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astSpyInfo[i].visualize(ref destBuf, indent + 1, separator);
				}

				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			return iRet;
		}



		/// <summary>
		/// Checks the length and size, then delegates to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading or setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};
}

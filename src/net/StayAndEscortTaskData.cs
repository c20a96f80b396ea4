/*
 * Converts four record types between their public fields and Tdr read/write buffers, and renders
 * them as text. TaskStayData and TaskEscortData hold flat scalar fields. StayTaskNode and
 * EscortTaskNode each hold a count byte plus a two-slot array of those records, and hand
 * per-element work to the record's own methods in array order. The byte-array overloads of pack,
 * unpack, load and getSizeInfo check the array against size, wrap it in a buffer object and call
 * the buffer overload, which does the field-by-field work. Each step stops at the first status
 * other than TDR_NO_ERROR and returns it unchanged.
 */
using System;


namespace net
{
	/// <summary>
	/// Flat record of six C# ints. pack, unpack and load all process them in declared order
	/// (iMapID, iNeedTime, iTime, iPosX, iPosY, iSpyArea), so that order is the wire layout and
	/// must stay identical across the three methods.
	/// </summary>
	public class TaskStayData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
    public TaskStayData() 
    { 
    }
		/// <summary>
		/// Version bounds used by every method here: a requested cutVer is clamped into this range
		/// before any field is read or written. With both bounds set to 1, each request that passes
		/// the checks ends up at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Serialized fields. Adding, removing or reordering one changes the byte layout, so pack,
		/// unpack, load and visualize must be changed together.
		/// </summary>
		public int iMapID;
		public int iNeedTime;
		public int iTime;
		public int iPosX;
		public int iPosY;
		public int iSpyArea;

		/// <summary>
		/// Does no initialisation and always reports success; fields keep whatever values they
		/// currently hold.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Byte-array entry point for writing. It rejects a null or empty array or a size larger
		/// than the array, wraps the array in a TdrWriteBuf limited by size, and delegates to the
		/// buffer overload. buffer and usedSize are updated only when packing succeeds, so after a
		/// failure the caller's values are untouched.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's array reference is replaced by whatever the write buffer reports as
				// its start, and usedSize receives the count the write buffer reports.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the six fields in declaration order and stops at the first failed write; fields
		/// written before the failure remain in destBuf. cutVer only passes through the version
		/// checks and does not change which fields are written.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Zero and values above CURRVERSION are replaced by CURRVERSION: cutVer 0 becomes 1,
			// and cutVer 7 also becomes 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// A request below BASEVERSION is refused before anything is written.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = destBuf.writeInt32(this.iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeInt32(this.iNeedTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeInt32(this.iTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeInt32(this.iPosX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeInt32(this.iPosY);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeInt32(this.iSpyArea);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Reading counterpart of the byte-array pack, with the same argument checks. usedSize is
		/// assigned whatever the read buffer reports, whether or not unpacking succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer  || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;		
		}

		/// <summary>
		/// Reads the fields in exactly the order pack writes them. On a failed read the earlier
		/// fields are already overwritten and the later ones keep their previous values, so the
		/// object can be left partly updated.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref this.iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iNeedTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPosX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPosY);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iSpyArea);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Same argument checks and usedSize handling as the byte-array unpack, but delegates to
		/// load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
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
			// Switches the read buffer's endian handling off before the first field is read. Apart
			// from this call, the method reads the same fields in the same order as unpack.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref this.iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iNeedTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPosX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iPosY);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iSpyArea);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Builds text into a fresh TdrVisualBuf and copies it out. buffer is assigned even when
		/// rendering fails, so the caller may receive the text produced before the failing field.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			
			return iRet;
		}

		/// <summary>
		/// Emits one printVariable entry per field with the {0:d} decimal format, in wire-layout
		/// order, and stops at the first error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedTime]", "{0:d}", iNeedTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", iTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosX]", "{0:d}", iPosX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosY]", "{0:d}", iPosY);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpyArea]", "{0:d}", iSpyArea);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks only the array length against size, then delegates. Because the buffer overload
		/// never sets sizeInfo, this overload never returns success either.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Unconditionally reports that no size information is defined for this type and leaves
		/// sizeInfo unchanged, so callers must not read sizeInfo after calling it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};


	/// <summary>
	/// Count byte plus a fixed-capacity array of TaskStayData records. pack and unpack treat
	/// bStayTypeNum as the number of meaningful leading entries, while load always reads two
	/// records after the count.
	/// </summary>
	public class StayTaskNode : IPackable, IUnpackable, tsf4g_csharp_interface
	{
    public StayTaskNode() 
    {
        // Both slots are allocated up front, so pack with a count up to 2 and load can use the
        // array without reallocating or meeting null entries.
        astStayInfo = new TaskStayData[2];        
        for (int i = 0; i < 2; i++)
        {
            astStayInfo[i] = new TaskStayData();
        }        
    }
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Number of valid entries at the front of astStayInfo; pack, unpack and visualize reject
		/// values above 2.
		/// </summary>
		public byte bStayTypeNum;
		/// <summary>
		/// Has length 2 as built by the constructor. unpack may replace it with an array sized to
		/// the incoming count when the current one is shorter.
		/// </summary>
		public TaskStayData[] astStayInfo;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Same argument checks and success-only write-back as TaskStayData's byte-array pack.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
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

		/// <summary>
		/// Layout written: the count byte, then bStayTypeNum records in array order. Example: count
		/// 1 writes the count followed by astStayInfo[0] only, and astStayInfo[1] is not written.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// The count is written before it is checked, so when a check below fails the count
			// byte has already been placed in destBuf.
			iRet = destBuf.writeUInt8(this.bStayTypeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (2 < bStayTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Catches a count larger than the array, for example count 2 when a caller has
			// replaced the array with one of length 1. Without it, the loop below would index past
			// the end.
			if (astStayInfo.Length < bStayTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Each record is packed with the already clamped cutVer, so the node and its records
			// use the same version.
			for (int i = 0; i < bStayTypeNum; ++i)
			{
				iRet = this.astStayInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Same argument checks as the other byte-array readers. usedSize is assigned whatever the
		/// read buffer reports, on success or failure.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer  || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;		
		}

		/// <summary>
		/// Reads the count, bounds it, makes sure the array can hold that many records, then reads
		/// exactly count records in order.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readUInt8(ref this.bStayTypeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A count above 2 is rejected only after the byte has been stored in bStayTypeNum, so
			// the field holds the rejected value on return.
			if (2 < bStayTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only grows the array, and then to exactly the incoming count: count 2 on a length-1
			// array gives a new length-2 array of fresh records. An array that is already large
			// enough is reused, and slots past the count keep their previous contents.
			if (astStayInfo.Length < bStayTypeNum)
			{
				astStayInfo = new TaskStayData[bStayTypeNum];
        for (int i = 0; i < bStayTypeNum; i++)
        {
            astStayInfo[i] = new TaskStayData();
        }
			}

			// Element reads stop at the first failure, leaving the later slots with their previous
			// values.
			for (int i = 0; i < bStayTypeNum; ++i)
			{
				iRet = this.astStayInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Same as the byte-array unpack, but routes to load, which uses the fixed two-record
		/// layout.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;	
		}

		/// <summary>
		/// Unlike unpack, reads the count and then always loads two records, whatever the count
		/// says, with no upper bound applied to the count. Example: a buffer with count 1 still has
		/// records consumed for both slots.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readUInt8(ref this.bStayTypeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Makes sure both slots exist, because the loop below indexes 0 and 1 unconditionally;
			// a longer array is kept as it is.
			if (astStayInfo.Length < 2)
			{
				astStayInfo = new TaskStayData[2];
        for (int i = 0; i < 2; i++)
        {
            astStayInfo[i] = new TaskStayData();
        }
			}

			// Each record's load calls disableEndian again on the same srcBuf before reading its
			// fields.
			for (int i = 0; i < 2; ++i)
			{
				iRet = this.astStayInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			
			return iRet;
		}

		/// <summary>
		/// Renders the count, then each of the first bStayTypeNum records under an index header,
		/// with each record nested one indent level deeper.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStayTypeNum]", "{0:d}", bStayTypeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Same upper bound as pack and unpack; a larger count stops rendering after the count
			// entry has been written.
			if (2 < bStayTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < bStayTypeNum; ++i)
			{
				// Null slots are skipped, so an array whose entries were cleared still renders
				// without a null dereference.
				if (null == this.astStayInfo[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStayInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent is passed through unchanged instead of incremented, so -1
				// stays -1 for every nested record. A non-negative indent grows by one per level:
				// 0 here becomes 1 for the records.
				if (0 > indent)
				{
					iRet = this.astStayInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astStayInfo[i].visualize(ref destBuf, (indent + 1), separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always reports that no size information is defined, as in TaskStayData.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};


	/// <summary>
	/// Flat record of a C# int, a ulong and a byte, written and read in that declared order by
	/// pack, unpack and load.
	/// </summary>
	public class TaskEscortData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
    public TaskEscortData() 
    { 
    }
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Serialized fields in wire order. Their widths differ, so reordering them changes the
		/// position of every field that follows.
		/// </summary>
		public int iMapID;
		public ulong ullEscortNpcGID;
		public byte bEscort;

		/// <summary>
		/// Like TaskStayData.construct, does nothing and reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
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

		/// <summary>
		/// Writes iMapID, ullEscortNpcGID and bEscort with the same cutVer clamping as
		/// TaskStayData, and returns the status of the first failed write.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = destBuf.writeInt32(this.iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeUInt64(this.ullEscortNpcGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeUInt8(this.bEscort);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer  || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;		
		}

		/// <summary>
		/// Reads the three fields in the order pack writes them; a failure leaves the earlier
		/// fields updated and the later ones unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref this.iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref this.ullEscortNpcGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bEscort);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;	
		}

		/// <summary>
		/// Identical to unpack apart from the initial disableEndian call on srcBuf.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref this.iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readUInt64(ref this.ullEscortNpcGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readUInt8(ref this.bEscort);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			
			return iRet;
		}

		/// <summary>
		/// Renders each field in decimal via {0:d}, including the ulong and the byte.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEscortNpcGID]", "{0:d}", ullEscortNpcGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEscort]", "{0:d}", bEscort);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns the not-set status without touching sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};


	/// <summary>
	/// Mirrors StayTaskNode for TaskEscortData: a count byte with a two-slot array. The number of
	/// records is variable in pack and unpack and fixed at two in load.
	/// </summary>
	public class EscortTaskNode : IPackable, IUnpackable, tsf4g_csharp_interface
	{
    public EscortTaskNode() 
    {
        // Both slots are created up front, so pack and load find non-null records without
        // reallocating.
        astEscortInfo = new TaskEscortData[2];        
        for (int i = 0; i < 2; i++)
        {
            astEscortInfo[i] = new TaskEscortData();
        }
    }
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Number of meaningful leading entries in astEscortInfo; pack, unpack and visualize reject
		/// values above 2.
		/// </summary>
		public byte bEscortTypeNum;
		public TaskEscortData[] astEscortInfo;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Same argument checks as the other byte-array pack overloads; buffer and usedSize change
		/// only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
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

		/// <summary>
		/// Writes the count, checks it against the limit of 2 and against the array length, then
		/// packs that many records. Example: count 0 writes only the count byte and packs no
		/// records.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = destBuf.writeUInt8(this.bEscortTypeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (2 < bEscortTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// A count within the limit but larger than the array reports a conflict instead of
			// indexing past the array.
			if (astEscortInfo.Length < bEscortTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (int i = 0; i < bEscortTypeNum; ++i)
			{
				iRet = this.astEscortInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer  || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;		
		}

		/// <summary>
		/// Same flow as StayTaskNode.unpack: read the count, bound it at 2, grow the array to
		/// exactly count if it is shorter, then unpack count records.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readUInt8(ref this.bEscortTypeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (2 < bEscortTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Growth only: an array that already has length 2 is reused even for count 1, so slot
			// 1 keeps the record it held before.
			if (astEscortInfo.Length < bEscortTypeNum)
			{
				astEscortInfo = new TaskEscortData[bEscortTypeNum];
        for (int i = 0; i < bEscortTypeNum; i++)
        {
            astEscortInfo[i] = new TaskEscortData();
        }
			}

			for (int i = 0; i < bEscortTypeNum; ++i)
			{
				iRet = this.astEscortInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;	
		}

		/// <summary>
		/// Fixed layout: the count byte followed by two records, whatever bEscortTypeNum holds; no
		/// bound is applied to the count here.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readUInt8(ref this.bEscortTypeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Both slots must exist because the loop below always loads indexes 0 and 1.
			if (astEscortInfo.Length < 2)
			{
				astEscortInfo = new TaskEscortData[2];
        for (int i = 0; i < 2; i++)
        {
            astEscortInfo[i] = new TaskEscortData();
        }
			}

			for (int i = 0; i < 2; ++i)
			{
				iRet = this.astEscortInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			
			return iRet;
		}

		/// <summary>
		/// Same rendering scheme as StayTaskNode.visualize: null slots are skipped, and a negative
		/// indent is passed through unchanged.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEscortTypeNum]", "{0:d}", bEscortTypeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (2 < bEscortTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < bEscortTypeNum; ++i)
			{
				if (null == this.astEscortInfo[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astEscortInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				if (0 > indent)
				{
					iRet = this.astEscortInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astEscortInfo[i].visualize(ref destBuf, (indent + 1), separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Checks the array length against size, then delegates to the overload that always returns
		/// the not-set status.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns the not-set status; sizeInfo is left as the caller passed it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};




}

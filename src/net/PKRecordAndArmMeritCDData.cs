/*
 * Defines four records that turn their public fields into a binary stream and back through
 * TdrWriteBuf and TdrReadBuf, and into readable text through TdrVisualBuf. PKRecordSet holds a
 * count and a pool of 50 PKItem entries. ArmMeritCDData holds a byte count and a pool of 20
 * ArmMeritCDItem entries. Each container writes, reads and prints its entries by calling the
 * same-named method on each entry, in field order. pack and unpack move only as many entries as
 * the count field gives, while load walks the whole pool, so the two stream layouts differ
 * whenever the count is below the pool size. The pack, unpack, load and visualize methods stop at
 * the first non-success code from a nested call and return it.
 */
namespace net
{
	/// <summary>
	/// One pool entry: a role ID followed by a kill time, with no header or count of its own, so
	/// its place in a stream is set entirely by the container that writes it.
	/// </summary>
	public class PKItem: IPackable , IUnpackable , tsf4g_csharp_interface
	{

				/// <summary>
				/// Version window shared by every serializing method. A cutVer of 0, or one above
				/// CURRVERSION, becomes CURRVERSION, and one below BASEVERSION is rejected. With
				/// both at 1, every incoming cutVer ends up as 1 (0 becomes 1, 7 becomes 1), so the
				/// too-small error cannot be returned while these values stay equal.
				/// </summary>
				public static readonly uint BASEVERSION = 1;
				public static readonly uint CURRVERSION = 1;
				public ulong		ullRoleID ;		        //玩家ID 
				public int		iKillTime ;		        //被击杀时间 
			
				/// <summary>
				/// Returns success without touching any field, so the fields keep whatever values
				/// they already hold.
				/// </summary>
				public TdrError.ErrorType construct()
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
					return ret;
	
				}
			
				/// <summary>
				/// Byte-array entry point: rejects a null or empty buffer, or a size larger than
				/// the array, then wraps buffer in a TdrWriteBuf limited to size and delegates to
				/// the writer overload.
				/// </summary>
				public TdrError.ErrorType pack(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
					TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
					// buffer and usedSize are only updated on success, so after a failure the
					// caller's usedSize still holds its earlier value.
					if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
					{
						buffer = destBuf.getBeginPtr();
						usedSize = destBuf.getUsedSize();
					}
					return iRet;
				}
			
				public TdrError.ErrorType pack(  ref TdrWriteBuf destBuf,  uint cutVer)
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						// Field order here is the wire order, role ID then kill time; unpack and
						// load read in this same order, so reordering one without the others
						// shifts every later value.
						ret = destBuf.writeUInt64(	ullRoleID);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = destBuf.writeInt32(	iKillTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
					
					return ret;
				}
			
				/// <summary>
				/// Unlike pack, usedSize is written even when the nested unpack fails, reporting
				/// how far the reader advanced before the error.
				/// </summary>
				public TdrError.ErrorType unpack(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
					usedSize = srcBuf.getUsedSize();
					return iRet;
				}
			
				public TdrError.ErrorType unpack(  ref TdrReadBuf srcBuf,  uint cutVer)
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						// Values go straight into the fields as they are read, so a failure on the
						// second read leaves ullRoleID already overwritten and iKillTime
						// unchanged.
						ret = srcBuf.readUInt64(ref ullRoleID);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iKillTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
					
					return ret;
				}
				public TdrError.ErrorType load(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
					usedSize = srcBuf.getUsedSize();
					return iRet;
				}
			
				/// <summary>
				/// Reads the same two fields in the same order as unpack; it differs only by
				/// calling disableEndian on srcBuf first, while unpack leaves the reader as passed
				/// in.
				/// </summary>
				public TdrError.ErrorType load(  ref TdrReadBuf srcBuf,  uint cutVer)
				{
					// disableEndian runs before the version check, so it has already been applied
					// to srcBuf even when load returns the too-small error.
					srcBuf.disableEndian();
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						ret = srcBuf.readUInt64(ref ullRoleID);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iKillTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
					
					return ret;
				}
				/// <summary>
				/// Builds a fresh TdrVisualBuf, fills it through the overload below and copies its
				/// text into buffer; buffer is set even when the nested call returns an error,
				/// holding whatever text was produced up to that point.
				/// </summary>
				public TdrError.ErrorType visualize(ref string buffer,  int indent,  char separator)
				{
					TdrVisualBuf destBuf = new TdrVisualBuf();
					TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
					buffer = destBuf.getVisualBuf();
					return iRet;
				}
				public TdrError.ErrorType visualize(  ref TdrVisualBuf destBuf,  int indent,  char separator)
				{
					TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;	

					// Each field is printed under its bracketed name with the decimal format
					// {0:d}; printing stops at the first error.
					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[ullRoleID]","{0:d}",ullRoleID);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[iKillTime]","{0:d}",iKillTime);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					return tdr_error;
				}
				/// <summary>
				/// Checks the array length against size, then forwards to the reader overload
				/// below, which returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never
				/// writes sizeInfo, so no call to either overload yields a size.
				/// </summary>
				public TdrError.ErrorType getSizeInfo( byte[] buffer,  int size,   ref uint sizeInfo)
				{
					if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
					return iRet;
				}
				public TdrError.ErrorType getSizeInfo(  TdrReadBuf srcBuf,   ref uint sizeInfo)
				{
					 return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
				}
	
		}
	/// <summary>
	/// Kill record: three leading ints, then a pool of PKItem entries whose used part is given by
	/// iPKCnt, then three trailing ints, serialized in exactly that order.
	/// </summary>
	public class PKRecordSet: IPackable , IUnpackable , tsf4g_csharp_interface
	{

				public static readonly uint BASEVERSION = 1;
				public static readonly uint CURRVERSION = 1;
				public int		iLastKillTime ;		    //上一次击杀时间 
				public int		iLianZhanCnt ;		    //连杀数量 
				public int		iPKCnt ;		        //击杀数量 
					/// <summary>
					/// Pool of entries; the constructor fills it with 50 non-null items, and pack,
					/// unpack and visualize touch only the first iPKCnt of them.
					/// </summary>
					public PKItem[]	astPKItem ;	  
				
				public int		iLastHelpKilledTime ;		    //上一次帮凶时间 
				public int		iHelpKilledCnt ;		    //帮凶数量 
				public int		iLastAwardArmMeritTime ;		    //上一次领取军功时间 
			
				/// <summary>
				/// Allocates all 50 entries up front so the serializers can index the pool without
				/// allocating; 50 is also the upper bound that pack, unpack and visualize enforce
				/// on iPKCnt.
				/// </summary>
				public PKRecordSet()
				{
		                astPKItem = new PKItem[50];
					 for (int i = 0; i < 50; i++)
					 {
							astPKItem[i] = new PKItem();
					 }
		                

				}
				public TdrError.ErrorType construct()
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
					return ret;
	
				}
			
				public TdrError.ErrorType pack(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
					TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
					{
						buffer = destBuf.getBeginPtr();
						usedSize = destBuf.getUsedSize();
					}
					return iRet;
				}
			
				public TdrError.ErrorType pack(  ref TdrWriteBuf destBuf,  uint cutVer)
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						ret = destBuf.writeInt32(	iLastKillTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = destBuf.writeInt32(	iLianZhanCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						// The count is written before it is range-checked, so when a check below
						// rejects it the writer already holds the three leading values.
						ret = destBuf.writeInt32(	iPKCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						// iPKCnt must lie in 0..50 and fit the current pool. For example, iPKCnt
						// 51 returns the surpass-count error, and iPKCnt 40 with the pool replaced
						// by a 30-element array returns the array-conflict error.
						if (0 > iPKCnt)
							return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

						if (50 < iPKCnt)
							return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
	
					if (astPKItem.Length < iPKCnt)
						return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

					// Only the first iPKCnt entries are written, each at the same cutVer. With
					// iPKCnt 2 the stream holds the three leading ints, entries 0 and 1, then the
					// three trailing ints; entries 2..49 are left out.
					for (int i = 0; i < iPKCnt; i++)
					{

						{
						ret = astPKItem[i].pack(ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						}

					}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						// The trailing fields follow the variable-length entry block, so their
						// offset in the stream depends on iPKCnt.
						ret = destBuf.writeInt32(	iLastHelpKilledTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = destBuf.writeInt32(	iHelpKilledCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = destBuf.writeInt32(	iLastAwardArmMeritTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
					
					return ret;
				}
			
				public TdrError.ErrorType unpack(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
					usedSize = srcBuf.getUsedSize();
					return iRet;
				}
			
				public TdrError.ErrorType unpack(  ref TdrReadBuf srcBuf,  uint cutVer)
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						ret = srcBuf.readInt32(ref iLastKillTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iLianZhanCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						// The count is stored in iPKCnt before the 0..50 bound is checked, so a
						// rejected stream leaves the out-of-range count in the field.
						ret = srcBuf.readInt32(ref iPKCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						if (0 > iPKCnt)
							return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

						if (50 < iPKCnt)
							return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
					
					// The pool is only replaced when it is shorter than the count, which after the
					// constructor can happen only if astPKItem was assigned a shorter array. The
					// new array has exactly iPKCnt fresh entries; a 10-entry pool and a count of
					// 30 give a new 30-entry pool, and the old 10 entries are dropped.
					if (astPKItem.Length < iPKCnt)
					{
						astPKItem = new PKItem[iPKCnt];
						 for (int i = 0; i < iPKCnt; i++)
						 {
								astPKItem[i] = new PKItem();
						 }
					}

					// Entries at index iPKCnt and above are not read and keep whatever they held
					// before.
					for (int i = 0; i < iPKCnt; i++)
					{

						{
						ret = astPKItem[i].unpack(ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						}

					}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iLastHelpKilledTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iHelpKilledCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iLastAwardArmMeritTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
					
					return ret;
				}
				public TdrError.ErrorType load(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
					usedSize = srcBuf.getUsedSize();
					return iRet;
				}
			
				/// <summary>
				/// Fixed-layout reader: it reads the three leading ints, then every one of 50
				/// entries whatever iPKCnt holds, then the three trailing ints. iPKCnt is read but
				/// not range-checked here.
				/// </summary>
				public TdrError.ErrorType load(  ref TdrReadBuf srcBuf,  uint cutVer)
				{
					srcBuf.disableEndian();
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						ret = srcBuf.readInt32(ref iLastKillTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iLianZhanCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iPKCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
					
					// Ensures a full 50-entry pool because the loop below reads all 50 slots; a
					// shorter pool is replaced and its entries discarded.
					if (astPKItem.Length < 50)
					{
						astPKItem = new PKItem[50];
						 for (int i = 0; i < 50; i++)
						 {
								astPKItem[i] = new PKItem();
						 }
					}

					// A load stream therefore always carries 50 entries, while a pack stream
					// carries only iPKCnt, so the two layouts line up only when iPKCnt is 50.
					for (int i = 0; i < 50; i++)
					{

						ret = astPKItem[i].load(ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

					}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iLastHelpKilledTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iHelpKilledCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iLastAwardArmMeritTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
					
					return ret;
				}
				public TdrError.ErrorType visualize(ref string buffer,  int indent,  char separator)
				{
					TdrVisualBuf destBuf = new TdrVisualBuf();
					TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
					buffer = destBuf.getVisualBuf();
					return iRet;
				}
				/// <summary>
				/// Prints the leading fields, then checks iPKCnt against 0..50 before indexing the
				/// pool, so an out-of-range count ends the output after the [iPKCnt] line with an
				/// error.
				/// </summary>
				public TdrError.ErrorType visualize(  ref TdrVisualBuf destBuf,  int indent,  char separator)
				{
					TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;	

					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[iLastKillTime]","{0:d}",iLastKillTime);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[iLianZhanCnt]","{0:d}",iLianZhanCnt);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[iPKCnt]","{0:d}",iPKCnt);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					if (0 > iPKCnt)
						return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

					if (50 < iPKCnt)
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

					// Each non-null entry gets an [astPKItem] line carrying its index i, then its
					// own fields; null slots are skipped without output.
					for (int i = 0; i < iPKCnt; i++)
					{
						if (null == astPKItem[i])
							continue;

						 tdr_error = TdrBufUtil.printVariable(ref destBuf, indent,separator,"[astPKItem]", i, true);
	
						if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
						{
							return tdr_error;
						}
						// A negative indent is passed to the entry unchanged; otherwise the entry
						// is printed one level deeper. For example, indent 2 prints entries at 3,
						// and indent -1 keeps them at -1.
						if (0 > indent)
						{
								tdr_error = astPKItem[i].visualize( ref destBuf, indent, separator);
						}
						else
						{
								tdr_error = astPKItem[i].visualize( ref destBuf, indent+1, separator);
						}
	
						if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
						{
							return tdr_error;
						}

					}

					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[iLastHelpKilledTime]","{0:d}",iLastHelpKilledTime);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[iHelpKilledCnt]","{0:d}",iHelpKilledCnt);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[iLastAwardArmMeritTime]","{0:d}",iLastAwardArmMeritTime);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					return tdr_error;
				}
				/// <summary>
				/// The reader overload below returns the not-set code for every input, so sizeInfo
				/// is never written.
				/// </summary>
				public TdrError.ErrorType getSizeInfo( byte[] buffer,  int size,   ref uint sizeInfo)
				{
					if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
					return iRet;
				}
				public TdrError.ErrorType getSizeInfo(  TdrReadBuf srcBuf,   ref uint sizeInfo)
				{
					 return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
				}
	
		}
	/// <summary>
	/// One cooldown entry: a role ID followed by start and end times, with no header or count of
	/// its own; its methods follow the same pattern as PKItem's, with one more int.
	/// </summary>
	public class ArmMeritCDItem: IPackable , IUnpackable , tsf4g_csharp_interface
	{

				public static readonly uint BASEVERSION = 1;
				public static readonly uint CURRVERSION = 1;
				public ulong		ullRoleID ;			//角色id 
				public int		iStartTime ;		//开始时间 
				public int		iEndTime ;		//结束时间 
			
				public TdrError.ErrorType construct()
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
					return ret;
	
				}
			
				public TdrError.ErrorType pack(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
					TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
					{
						buffer = destBuf.getBeginPtr();
						usedSize = destBuf.getUsedSize();
					}
					return iRet;
				}
			
				public TdrError.ErrorType pack(  ref TdrWriteBuf destBuf,  uint cutVer)
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						// Wire order is ullRoleID, iStartTime, iEndTime, and unpack and load read
						// in this same order.
						ret = destBuf.writeUInt64(	ullRoleID);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = destBuf.writeInt32(	iStartTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = destBuf.writeInt32(	iEndTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
					
					return ret;
				}
			
				public TdrError.ErrorType unpack(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
					usedSize = srcBuf.getUsedSize();
					return iRet;
				}
			
				public TdrError.ErrorType unpack(  ref TdrReadBuf srcBuf,  uint cutVer)
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						// A failure partway leaves the earlier fields overwritten and the later
						// ones unchanged.
						ret = srcBuf.readUInt64(ref ullRoleID);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iStartTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iEndTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
					
					return ret;
				}
				public TdrError.ErrorType load(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
					usedSize = srcBuf.getUsedSize();
					return iRet;
				}
			
				/// <summary>
				/// Matches unpack except for the disableEndian call on the reader, made before the
				/// version check and the reads.
				/// </summary>
				public TdrError.ErrorType load(  ref TdrReadBuf srcBuf,  uint cutVer)
				{
					srcBuf.disableEndian();
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						ret = srcBuf.readUInt64(ref ullRoleID);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iStartTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						ret = srcBuf.readInt32(ref iEndTime);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
					
					return ret;
				}
				public TdrError.ErrorType visualize(ref string buffer,  int indent,  char separator)
				{
					TdrVisualBuf destBuf = new TdrVisualBuf();
					TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
					buffer = destBuf.getVisualBuf();
					return iRet;
				}
				public TdrError.ErrorType visualize(  ref TdrVisualBuf destBuf,  int indent,  char separator)
				{
					TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;	

					// Fields print in wire order with the decimal {0:d} format.
					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[ullRoleID]","{0:d}",ullRoleID);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[iStartTime]","{0:d}",iStartTime);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[iEndTime]","{0:d}",iEndTime);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					return tdr_error;
				}
				public TdrError.ErrorType getSizeInfo( byte[] buffer,  int size,   ref uint sizeInfo)
				{
					if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
					return iRet;
				}
				/// <summary>
				/// Returns the not-set code for every input and never writes sizeInfo.
				/// </summary>
				public TdrError.ErrorType getSizeInfo(  TdrReadBuf srcBuf,   ref uint sizeInfo)
				{
					 return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
				}
	
		}
	/// <summary>
	/// Cooldown list: a one-byte count followed by entries drawn from a 20-slot pool of
	/// ArmMeritCDItem.
	/// </summary>
	public class ArmMeritCDData: IPackable , IUnpackable , tsf4g_csharp_interface
	{

				public static readonly uint BASEVERSION = 1;
				public static readonly uint CURRVERSION = 1;
				/// <summary>
				/// Stored as a byte, so it cannot be negative and no lower-bound check is made;
				/// pack, unpack and visualize accept 0..20.
				/// </summary>
				public byte		bCnt ;		//数量 
					public ArmMeritCDItem[]	astCDItemList ;			//条目列表 
				
			
				/// <summary>
				/// Fills all 20 slots so the serializers can index the pool without allocating.
				/// </summary>
				public ArmMeritCDData()
				{
		                astCDItemList = new ArmMeritCDItem[20];
					 for (int i = 0; i < 20; i++)
					 {
							astCDItemList[i] = new ArmMeritCDItem();
					 }
		                

				}
				public TdrError.ErrorType construct()
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
					return ret;
	
				}
			
				public TdrError.ErrorType pack(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
					TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
					{
						buffer = destBuf.getBeginPtr();
						usedSize = destBuf.getUsedSize();
					}
					return iRet;
				}
			
				public TdrError.ErrorType pack(  ref TdrWriteBuf destBuf,  uint cutVer)
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						// The count byte is written before the limit of 20 is checked, so bCnt 21
						// writes one byte and then returns the surpass-count error.
						ret = destBuf.writeUInt8(	bCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						if (20 < bCnt)
							return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
	
					if (astCDItemList.Length < bCnt)
						return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

					// Writes only entries 0..bCnt-1, so with bCnt 0 the whole record is the single
					// count byte.
					for (int i = 0; i < bCnt; i++)
					{

						{
						ret = astCDItemList[i].pack(ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						}

					}
				
					return ret;
				}
			
				public TdrError.ErrorType unpack(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
					usedSize = srcBuf.getUsedSize();
					return iRet;
				}
			
				public TdrError.ErrorType unpack(  ref TdrReadBuf srcBuf,  uint cutVer)
				{
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						// The count is stored in bCnt before the limit check, so a rejected stream
						// leaves the out-of-range value in the field.
						ret = srcBuf.readUInt8(ref bCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						if (20 < bCnt)
							return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
					
					// Replaces the pool with exactly bCnt new entries only when the current pool
					// is too short for the count; otherwise the existing entries are reused.
					if (astCDItemList.Length < bCnt)
					{
						astCDItemList = new ArmMeritCDItem[bCnt];
						 for (int i = 0; i < bCnt; i++)
						 {
								astCDItemList[i] = new ArmMeritCDItem();
						 }
					}

					// Slots at index bCnt and above are not read and keep their earlier data.
					for (int i = 0; i < bCnt; i++)
					{

						{
						ret = astCDItemList[i].unpack(ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
						}

					}
				
					return ret;
				}
				public TdrError.ErrorType load(  ref byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
				{
					if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
					usedSize = srcBuf.getUsedSize();
					return iRet;
				}
			
				/// <summary>
				/// Reads the count, then all 20 entries whatever bCnt holds, growing the pool to 20
				/// first if it is shorter; bCnt is not range-checked here.
				/// </summary>
				public TdrError.ErrorType load(  ref TdrReadBuf srcBuf,  uint cutVer)
				{
					srcBuf.disableEndian();
					TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

					if ((0 == cutVer) || (CURRVERSION < cutVer))
						cutVer = CURRVERSION;
			
					if (BASEVERSION > cutVer)
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

						ret = srcBuf.readUInt8(ref bCnt);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
					
					if (astCDItemList.Length < 20)
					{
						astCDItemList = new ArmMeritCDItem[20];
						 for (int i = 0; i < 20; i++)
						 {
								astCDItemList[i] = new ArmMeritCDItem();
						 }
					}

					// A load stream always carries 20 entries, so it lines up with a pack stream
					// only when bCnt is 20.
					for (int i = 0; i < 20; i++)
					{

						ret = astCDItemList[i].load(ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

					}
				
					return ret;
				}
				public TdrError.ErrorType visualize(ref string buffer,  int indent,  char separator)
				{
					TdrVisualBuf destBuf = new TdrVisualBuf();
					TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
					buffer = destBuf.getVisualBuf();
					return iRet;
				}
				public TdrError.ErrorType visualize(  ref TdrVisualBuf destBuf,  int indent,  char separator)
				{
					TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;	

					// The count is shown as two-digit hex, so 12 prints as 0x0c, while the entries
					// below print their own fields in decimal.
					tdr_error=TdrBufUtil.printVariable(ref destBuf, indent,separator,"[bCnt]","0x{0:x2}",bCnt);
	
					if(TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
					{
						 return tdr_error;
					}

					// The limit is checked after the count line is printed and before the pool is
					// indexed, so a count above 20 ends output with an error.
					if (20 < bCnt)
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

					for (int i = 0; i < bCnt; i++)
					{
						if (null == astCDItemList[i])
							continue;

						 tdr_error = TdrBufUtil.printVariable(ref destBuf, indent,separator,"[astCDItemList]", i, true);
	
						if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
						{
							return tdr_error;
						}
						// Same indent rule as in PKRecordSet: a negative indent is passed on
						// unchanged, otherwise entries are printed one level deeper.
						if (0 > indent)
						{
								tdr_error = astCDItemList[i].visualize( ref destBuf, indent, separator);
						}
						else
						{
								tdr_error = astCDItemList[i].visualize( ref destBuf, indent+1, separator);
						}
	
						if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
						{
							return tdr_error;
						}

					}
		        return tdr_error;
				}
				public TdrError.ErrorType getSizeInfo( byte[] buffer,  int size,   ref uint sizeInfo)
				{
					if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
						return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
					TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
					return iRet;
				}
				/// <summary>
				/// Returns the not-set code for every input, so neither overload ever fills
				/// sizeInfo.
				/// </summary>
				public TdrError.ErrorType getSizeInfo(  TdrReadBuf srcBuf,   ref uint sizeInfo)
				{
					 return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
				}
	
		}
}

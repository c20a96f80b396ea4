/*
 * Defines the nested item-detail messages CSItemDetail, CSItemInfo, CSItemDataDetail and
 * CSGoodsDetail, and how each is written to and read from a byte stream. Each struct class writes
 * its fields in declaration order to a TdrWriteBuf in pack and reads them back in the same order
 * in unpack and load. visualize prints the same fields through TdrBufUtil. Every step stops at the
 * first result other than TDR_NO_ERROR and returns it. A signed selector byte, chSelectType, is
 * written just before each union part and widened to long to choose the arm that CSItemDataDetail,
 * or CSGoodsDataDetail, handles. The byte[] overloads only check and wrap the buffer, then
 * delegate to the buffer-object overloads, so all nested parts advance one shared cursor.
 */
namespace net
{
		/// <summary>
		/// Serialized as one selector byte followed by the CSGoodsDataDetail arm that byte picks;
		/// chSelectType must be set before pack, and unpack or load overwrite it from the stream.
		/// </summary>
		public class CSGoodsDetail : IPackable, IUnpackable , tsf4g_csharp_interface
		{
			/// <summary>
			/// Requested cutVer values are clamped into BASEVERSION..CURRVERSION; with both at 1, a
			/// cutVer of 0 or of anything above 1 becomes 1.
			/// </summary>
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
		
			public sbyte chSelectType;
			public CSGoodsDataDetail stDataDetail;

			/// <summary>
			/// stDataDetail is created up front so pack, unpack, load and visualize can call into
			/// it without a null check.
			/// </summary>
			public CSGoodsDetail()
			{
				stDataDetail = new CSGoodsDataDetail();
			}

			/// <summary>
			/// Resets no field and only reports success, so values set earlier are kept.
			/// </summary>
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

				return ret;
			}

			/// <summary>
			/// Rejects a null or empty buffer and a size larger than the array. On success buffer
			/// takes the writer's begin pointer and usedSize the bytes written; on failure both ref
			/// arguments are left as they were.
			/// </summary>
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

				TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}

				return iRet;
			}

			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				// A cutVer of 0 means the current version, and anything newer is cut down to it;
				// for example 0 becomes 1, 7 becomes 1, and 1 stays 1.
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				// The selector goes out before the union so a reader knows which arm follows
				// before reading its bytes.
				ret = destBuf.writeInt8(chSelectType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				// Widening keeps the sign, so a stored byte 0xFF becomes selector -1, not 255.
				long selector = chSelectType;
				ret = stDataDetail.pack(selector, ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				return ret;
			}

			/// <summary>
			/// Unlike pack, this sets usedSize even when unpacking fails, so it shows how far the
			/// reader got before the error.
			/// </summary>
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

				TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();

				return iRet;
			}

			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				// Overwrites chSelectType from the stream; the union below is then read with this
				// new value, not with the one held before the call.
				ret = srcBuf.readInt8(ref chSelectType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				long selector = chSelectType;
				ret = stDataDetail.unpack(selector, ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				return ret;
			}


			/// <summary>
			/// Same buffer checks and usedSize rule as unpack, but every nested part is read
			/// through its load method.
			/// </summary>
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

				TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();

				return iRet;
			}

			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				// disableEndian is called on the buffer before any field is read; apart from this
				// call and the delegation to load on nested parts, the read order matches unpack.
				srcBuf.disableEndian();

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				ret = srcBuf.readInt8(ref chSelectType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				long selector = chSelectType;
				ret = stDataDetail.load(selector, ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				return ret;
			}

			/// <summary>
			/// Collects text into a fresh TdrVisualBuf and returns its string even when printing
			/// stopped partway, along with the error code.
			/// </summary>
			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf visualBuf = new TdrVisualBuf();

				TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
				buffer = visualBuf.getVisualBuf();
				return iRet;
			}

			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
				// The selector is shown as two hex digits, so 1 prints as 0x01.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chSelectType]", "0x{0:x2}", chSelectType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				// Emits the label for the nested union before the union's own lines.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDataDetail]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				long selector = chSelectType;
				// A negative indent is passed on unchanged, while a zero or positive one grows by
				// one level so nested lines sit deeper; for example 0 becomes 1.
				if (0 > indent)
				{
					iRet = stDataDetail.visualize(selector, ref destBuf, indent, separator); 
				}
				else
				{
					iRet = stDataDetail.visualize(selector, ref destBuf, indent + 1, separator); 
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Checks the length and size like the other wrappers, without the null test they make,
			/// then defers to the overload below.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
				return iRet;
			}

			/// <summary>
			/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, so no message length can be
			/// learned through this call.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{	
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
		
				/// <summary>
				/// Union holding one field per arm: selector 1 uses stGoodsDataDetail and 2 uses
				/// stEquipDataDetail. Any other selector writes and reads nothing and reports
				/// success. The class stores no selector of its own, so each method takes it from
				/// the enclosing struct's chSelectType.
				/// </summary>
				public class CSItemDataDetail
		{
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
		
			public CSGoodsDetail stGoodsDataDetail;
			public CSEquipDetail stEquipDataDetail;

			/// <summary>
			/// Returns the arm for the selector and creates it on first use; selectors other than 1
			/// and 2 return null. construct, load and visualize dispatch through this method.
			/// </summary>
			public tsf4g_csharp_interface select(long selector)
			{
				if (1 == selector)
				{
					if (null == stGoodsDataDetail)
					{ 
						stGoodsDataDetail = new CSGoodsDetail();
					}
					return stGoodsDataDetail;
				}

				if (2 == selector)
				{
					if (null == stEquipDataDetail)
					{ 
						stEquipDataDetail = new CSEquipDetail();
					}
					return stEquipDataDetail;
				}
				return null;
			}

			/// <summary>
			/// An unknown selector has no arm, so this reports success without doing anything.
			/// </summary>
			public TdrError.ErrorType construct(long selector)
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				tsf4g_csharp_interface tdr_selector_struct = select(selector);
				if (null == tdr_selector_struct)
				{
					return ret;
				}

				return tdr_selector_struct.construct();
			}

			/// <summary>
			/// Same contract as the struct pack wrappers: buffer and usedSize change only on
			/// success. Here there is no null check on buffer.
			/// </summary>
			public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				
				return iRet;
			}

			public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
			{
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				// Packing does not create arms, so the arm for the selector must already be set.
				// After new CSItemInfo() with chSelectType 1, this returns
				// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL until stGoodsDataDetail is assigned or
				// select(1) is called.
				if (1 == selector)
				{
					if (null == stGoodsDataDetail)
					{
						return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
					} 
					ret = stGoodsDataDetail.pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{ 
						return ret;
					}
				}
				else if (2 == selector)
				{
					if (null == stEquipDataDetail)
					{
						return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
					} 
					ret = stEquipDataDetail.pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{ 
						return ret;
					}
				}

				// Selectors other than 1 and 2 end here with success, and nothing is written after
				// the selector byte.
				return ret;
			}

			/// <summary>
			/// Same buffer checks as the pack wrapper; usedSize is set whether or not the read
			/// succeeds.
			/// </summary>
			public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();

				return iRet;
			}

			public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
			{
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				// Reading creates the chosen arm if it is missing, so unpacking into a fresh
				// object works; an arm left by an earlier call is reused, not replaced.
				if (1 == selector)
				{
					if (null == stGoodsDataDetail)
					{ 
						stGoodsDataDetail = new CSGoodsDetail();
					}
					ret = stGoodsDataDetail.unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{ 
						return ret;
					}
				}
				else if (2 == selector)
				{
					if (null == stEquipDataDetail)
					{ 
						stEquipDataDetail = new CSEquipDetail();
					}
					ret = stEquipDataDetail.unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{ 
						return ret;
					}
				}

				// With an unknown selector no bytes are read and success is returned, so the
				// caller's next read starts right after the selector byte.
				return ret;
			}

			public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();

				return iRet;
			}
			
			/// <summary>
			/// Reaches the same arm choice as unpack, but through select and the shared interface
			/// rather than by naming each arm; select also creates a missing arm.
			/// </summary>
			public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
			{
				// Applies to buffers made by the byte[] overload too, since that path enters here
				// directly and not through an enclosing load.
				srcBuf.disableEndian();
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				tsf4g_csharp_interface tdr_selector_struct = select(selector);
				if (null == tdr_selector_struct)
				{
					// An unknown selector consumes nothing and reports success, matching unpack.
					return ret;
				} 

				return tdr_selector_struct.load(ref srcBuf, cutVer);
			}

			/// <summary>
			/// Builds the text in a fresh TdrVisualBuf and returns its string together with the
			/// error code.
			/// </summary>
			public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
			{
				TdrVisualBuf visualBuf = new TdrVisualBuf();

				TdrError.ErrorType iRet = visualize(selector, ref visualBuf, indent, separator);
				buffer = visualBuf.getVisualBuf();
				return iRet;
			}
			
			/// <summary>
			/// Prints only the selected arm; an unknown selector prints nothing and returns
			/// success. Because select creates missing arms, visualizing can leave a new, empty arm
			/// object in this union.
			/// </summary>
			public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				tsf4g_csharp_interface tdr_selector_struct = select(selector);
				if (null == tdr_selector_struct)
				{
					return ret;
				} 

				return tdr_selector_struct.visualize(ref destBuf, indent, separator);
			}
		}
		
				/// <summary>
				/// Fixed header of eleven scalar fields followed by the union chosen by
				/// chSelectType. By the fields' C# sizes the header spans 4+1+1+8+4+1+4+1+4+1+1 =
				/// 30 bytes before the union's bytes, if each write uses its field's size.
				/// </summary>
				public class CSItemInfo : IPackable, IUnpackable , tsf4g_csharp_interface
		{
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
		
			public uint dwItemNo;
			public byte bColor;
			public byte bQuality;
			public ulong ullItemGID;
			public int iBindAttr;
			public byte bBindStatus;
			public int iCount;
			public byte bTimeSpanType;
			public int iValidSec;
			public byte bActive;
			public sbyte chSelectType;
			/// <summary>
			/// Holds no selector itself; chSelectType above picks its arm on every pack, unpack,
			/// load and visualize.
			/// </summary>
			public CSItemDataDetail stDataDetail;

			/// <summary>
			/// Only the union container is created here; both of its arms stay null until select,
			/// unpack or load fills one.
			/// </summary>
			public CSItemInfo()
			{
				stDataDetail = new CSItemDataDetail();
			}

			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

				return ret;
			}

			/// <summary>
			/// Buffer and usedSize are updated only when the whole header and union pack without
			/// error.
			/// </summary>
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

				TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}

				return iRet;
			}

			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				// The write order here is the wire order and must match unpack and load; moving or
				// retyping one field shifts the offset of every later one.
				ret = destBuf.writeUInt32(dwItemNo);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = destBuf.writeUInt8(bColor);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = destBuf.writeUInt8(bQuality);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = destBuf.writeUInt64(ullItemGID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = destBuf.writeInt32(iBindAttr);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = destBuf.writeUInt8(bBindStatus);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = destBuf.writeInt32(iCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = destBuf.writeUInt8(bTimeSpanType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = destBuf.writeInt32(iValidSec);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = destBuf.writeUInt8(bActive);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				// The selector ends the header so it sits directly before the union bytes it
				// describes.
				ret = destBuf.writeInt8(chSelectType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				// The union receives the sign-extended selector, so negative bytes reach it as
				// negative values and match no arm.
				long selector = chSelectType;
				ret = stDataDetail.pack(selector, ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				return ret;
			}

			/// <summary>
			/// usedSize reports the bytes consumed even on failure, which can stop in the header or
			/// inside the union.
			/// </summary>
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

				TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();

				return iRet;
			}

			/// <summary>
			/// Reads fields in the order pack wrote them; if a read fails midway, earlier fields
			/// already hold new values and later ones keep their old values.
			/// </summary>
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				ret = srcBuf.readUInt32(ref dwItemNo);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt8(ref bColor);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt8(ref bQuality);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt64(ref ullItemGID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readInt32(ref iBindAttr);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt8(ref bBindStatus);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readInt32(ref iCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt8(ref bTimeSpanType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readInt32(ref iValidSec);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt8(ref bActive);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readInt8(ref chSelectType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				long selector = chSelectType;
				// The union is read with the chSelectType just taken from the stream.
				ret = stDataDetail.unpack(selector, ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				return ret;
			}


			/// <summary>
			/// Same checks and usedSize rule as unpack; differs only in routing through load.
			/// </summary>
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

				TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();

				return iRet;
			}

			/// <summary>
			/// Reads the same layout as unpack, field for field, after calling disableEndian on the
			/// buffer, and hands the union to its load.
			/// </summary>
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				srcBuf.disableEndian();

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				ret = srcBuf.readUInt32(ref dwItemNo);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt8(ref bColor);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt8(ref bQuality);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt64(ref ullItemGID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readInt32(ref iBindAttr);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt8(ref bBindStatus);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readInt32(ref iCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt8(ref bTimeSpanType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readInt32(ref iValidSec);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readUInt8(ref bActive);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readInt8(ref chSelectType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				long selector = chSelectType;
				ret = stDataDetail.load(selector, ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				return ret;
			}

			/// <summary>
			/// Builds the text in a fresh TdrVisualBuf and returns it whatever the outcome.
			/// </summary>
			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf visualBuf = new TdrVisualBuf();

				TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
				buffer = visualBuf.getVisualBuf();
				return iRet;
			}

			/// <summary>
			/// Prints one labelled line per field in wire order, in decimal except chSelectType in
			/// hex, then the union at one deeper indent level.
			/// </summary>
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNo]", "{0:d}", dwItemNo);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "{0:d}", bColor);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bQuality]", "{0:d}", bQuality);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullItemGID]", "{0:d}", ullItemGID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBindAttr]", "{0:d}", iBindAttr);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBindStatus]", "{0:d}", bBindStatus);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTimeSpanType]", "{0:d}", bTimeSpanType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValidSec]", "{0:d}", iValidSec);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActive]", "{0:d}", bActive);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chSelectType]", "0x{0:x2}", chSelectType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				// The label is printed even when the selector matches no arm, in which case no
				// lines follow it.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDataDetail]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				long selector = chSelectType;
				if (0 > indent)
				{
					iRet = stDataDetail.visualize(selector, ref destBuf, indent, separator); 
				}
				else
				{
					iRet = stDataDetail.visualize(selector, ref destBuf, indent + 1, separator); 
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Behaves like CSGoodsDetail.getSizeInfo: length and size checks, then the inner
			/// overload.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
				return iRet;
			}

			/// <summary>
			/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{	
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}

		/// <summary>
		/// Outermost message: two 16-bit fields followed directly by a full CSItemInfo, with no
		/// selector or length prefix of its own.
		/// </summary>
		public class CSItemDetail : IPackable, IUnpackable , tsf4g_csharp_interface
		{
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
		
			public short wBagType;
			/// <summary>
			/// Declared short and written with writeInt16 like wBagType, so it takes the same width
			/// on the wire as that field.
			/// </summary>
			public short bGrid;
			public CSItemInfo stBaseAttr;

			/// <summary>
			/// stBaseAttr is created here, which also creates its empty union container.
			/// </summary>
			public CSItemDetail()
			{
				stBaseAttr = new CSItemInfo();
			}

			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

				return ret;
			}

			/// <summary>
			/// Same wrapper contract as the other pack methods: ref arguments change only on
			/// success.
			/// </summary>
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

				TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}

				return iRet;
			}

			/// <summary>
			/// Writes the two 16-bit fields, then appends stBaseAttr through the same destBuf, so
			/// its bytes follow with no separator; stBaseAttr's dwItemNo starts right after bGrid.
			/// </summary>
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				ret = destBuf.writeInt16(wBagType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = destBuf.writeInt16(bGrid);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				// The clamped cutVer is passed down, so nested parts clamp an already valid value.
				ret = stBaseAttr.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				return ret;
			}

			/// <summary>
			/// usedSize covers both short fields and whatever part of stBaseAttr was read, even
			/// when the read fails.
			/// </summary>
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

				TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();

				return iRet;
			}

			/// <summary>
			/// Reads in pack order; stBaseAttr is filled in place rather than replaced.
			/// </summary>
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				ret = srcBuf.readInt16(ref wBagType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readInt16(ref bGrid);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = stBaseAttr.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				return ret;
			}


			/// <summary>
			/// Same as unpack's wrapper, but the whole tree below is read through load.
			/// </summary>
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

				TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();

				return iRet;
			}

			/// <summary>
			/// Calls disableEndian first, then reads the same two fields as unpack and loads
			/// stBaseAttr from the same buffer.
			/// </summary>
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				srcBuf.disableEndian();

				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				ret = srcBuf.readInt16(ref wBagType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = srcBuf.readInt16(ref bGrid);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				ret = stBaseAttr.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret;
				}

				return ret;
			}

			/// <summary>
			/// Returns the collected text even when printing failed partway.
			/// </summary>
			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf visualBuf = new TdrVisualBuf();

				TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
				buffer = visualBuf.getVisualBuf();
				return iRet;
			}

			/// <summary>
			/// Prints both 16-bit fields in decimal, then labels stBaseAttr and prints it one
			/// indent level deeper unless indent is negative.
			/// </summary>
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBagType]", "{0:d}", wBagType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGrid]", "{0:d}", bGrid);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBaseAttr]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				if (0 > indent)
				{
					iRet = stBaseAttr.visualize(ref destBuf, indent, separator); 
				}
				else
				{
					iRet = stBaseAttr.visualize(ref destBuf, indent + 1, separator); 
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Same checks as the other getSizeInfo wrappers before deferring to the overload
			/// below.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
				return iRet;
			}

			/// <summary>
			/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, like the other structs in
			/// this namespace.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{	
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
}

/*
 * Defines five message classes for moving, dropping and unlocking bag items between client and
 * server, each turning its public fields into a TDR byte stream and back. Every class follows one
 * pattern: a byte[] wrapper checks the array and size, wraps the array in a TdrWriteBuf or
 * TdrReadBuf, and hands off to an overload that writes or reads the fields in declaration order
 * and stops at the first non-success code. load reads the same sequence as unpack but first calls
 * disableEndian on the source buffer. visualize prints each field through
 * TdrBufUtil.printVariable, and getSizeInfo only reports that no size information is set.
 * CSResMoveItem nests two CSItemDetail objects and calls their matching methods, so its layout
 * also depends on that class.
 */
using System;
namespace net
{
/**
这个类的源文件是自动生成的，请不要随意修改，否则重新生成的代码将会把你的修改覆盖掉。
**/

	// 移动装备指令 C --> S
	public class CSReqMoveItem : IPackable, IUnpackable, tsf4g_csharp_interface
	{
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. Both are
        /// 1, so any requested version ends up clamped to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success without touching any field, so it does not reset values left over from
        /// an earlier unpack or load.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        // 打包到缓冲区, 使用CURRVERSION
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before anything is
            // written; usedSize keeps the caller's value on this path.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            // The writer is built with the caller's size rather than the array length, so size is
            // the limit the field writes run against.
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

            // buffer and usedSize change only on success. After a failed write, usedSize still
            // holds the caller's value even though earlier fields may already be in the array.
            if ( (int)TdrError.ErrorType.TDR_NO_ERROR == iRet )
            {
                // buffer is reassigned from getBeginPtr, so the caller should read the result
                // through the ref argument after the call, not through a reference saved before
                // it.
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
	
            return iRet;
        }

		/// <summary>
		/// Writes the five fields in declaration order as Int16, Int16, Int32, Int16, Int16. unpack
		/// and load read exactly this order and these types, so any change here must be made there
		/// too, or every later field is misread.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Worked clamp: cutVer 0 means the current version and becomes 1; cutVer 7 is above
            // CURRVERSION and also becomes 1; cutVer 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            // This returns only when BASEVERSION exceeds the clamped value. With both constants at
            // 1 the clamp leaves cutVer at exactly 1, so the check passes.
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // Each write returns on its first error, leaving destBuf with only the fields written
            // so far; the caller sees just the error code.
            iRet = destBuf.writeInt16(iSrcBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            iRet = destBuf.writeInt16(iSrcSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            // iMoveNum is the only 32-bit field in this message, so its read must use readInt32 to
            // keep iDestBag and iDestSlot aligned.
            iRet = destBuf.writeInt32(iMoveNum);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            iRet = destBuf.writeInt16(iDestBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            iRet = destBuf.writeInt16(iDestSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;


            return iRet;
	
        }

        // 从缓冲区解包
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Uses the same parameter checks as pack; on rejection, usedSize and every field keep
            // their old values.
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf netBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref netBuf, cutVer);
            // usedSize is set even when unpack fails, so after an error it holds netBuf's used
            // count at the failing read, not the full message length.
            usedSize = netBuf.getUsedSize();
            return iRet;
        }
	
        /// <summary>
        /// Reads go straight into the public fields, so a failure partway leaves the earlier fields
        /// holding new values and the later ones holding old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same clamp as pack: 0 or any value above 1 becomes 1, so pack and unpack always
            // agree on the version used.
            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt16(ref iSrcBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iSrcSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iMoveNum);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iDestBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iDestSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        // 从文件加载
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Mirrors the unpack wrapper; the only difference is that it calls the load overload.
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf netBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref netBuf, cutVer);
            // As in unpack, usedSize is written whether or not load succeeded.
            usedSize = netBuf.getUsedSize();
            return iRet;
        }
	
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the caller's buffer before the version check and before
            // any read. Apart from this call, the read sequence matches unpack field for field.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt16(ref iSrcBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iSrcSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iMoveNum);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iDestBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iDestSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        // 转换为易读格式字符串
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is used for each call, and buffer is assigned even when
            // visualize fails, so a partial dump can come back together with an error code.
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field is printed with its bracketed label and the {0:d} integer format; output
            // stops at the first failing print.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSrcBag]", "{0:d}", iSrcBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSrcSlot]", "{0:d}", iSrcSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoveNum]", "{0:d}", iMoveNum);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDestBag]", "{0:d}", iDestBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDestSlot]", "{0:d}", iDestSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            return iRet;
        }

        // 获取pack后基础报文长度
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks for a zero-length array or a size above the array length, then builds a
            // reader only to pass it to the overload below, which never reads it.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf tmpBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(tmpBuf, ref sizeInfo);
            return iRet;
        }
	
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed, so no
            // caller can get a length from it.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

		/// <summary>
		/// These public fields are the whole payload; their declaration order is the order pack
		/// writes and unpack reads.
		/// </summary>
		public Int16 iSrcBag;
		public Int16 iSrcSlot;
		public Int32 iMoveNum;
		public Int16 iDestBag;
		public Int16 iDestSlot;
	};

	// 移动装备响应 S --> C
	public class CSResMoveItem : IPackable, IUnpackable, tsf4g_csharp_interface
	{
        /// <summary>
        /// Same version pair as the request. The cutVer clamped against these values is also the
        /// one passed down to both CSItemDetail objects.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success without reallocating stSrcItemDetail or stDestItemDetail; only the
        /// constructor creates them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        // 打包到缓冲区, 使用CURRVERSION
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same checks as the other pack wrappers. buffer and usedSize are updated only if both
            // nested details were packed without error.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

            if ( (int)TdrError.ErrorType.TDR_NO_ERROR == iRet )
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
	
            return iRet;
        }

		/// <summary>
		/// Writes iResult as Int32, then the whole source detail, then the whole destination
		/// detail. Both nested pack calls share destBuf and the clamped cutVer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: a caller's cutVer of 3 becomes 1 here before it reaches the nested pack
            // calls, so the details never see the caller's raw value.
            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // iResult goes first; the unpack and load overloads read it first as Int32 before any
            // detail bytes.
            iRet = destBuf.writeInt32(iResult);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            // 打包srcItem
            iRet = stSrcItemDetail.pack(ref destBuf, cutVer);
            // A failure in the source detail returns before the destination detail is written, so
            // destBuf ends partway through the message.
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            // 打包destItem
            iRet = stDestItemDetail.pack(ref destBuf, cutVer);
            // The code returned by the destination detail's pack becomes the result of the whole
            // message.
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            return iRet;
	
        }

        // 从缓冲区解包
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf netBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref netBuf, cutVer);
            // usedSize is set even on failure, and then also counts whatever bytes the nested
            // unpack calls consumed.
            usedSize = netBuf.getUsedSize();
            return iRet;
        }
	
        /// <summary>
        /// Reads in pack order: iResult, source detail, destination detail. The nested unpack calls
        /// fill the existing CSItemDetail instances rather than creating new ones, so stale values
        /// may remain in a detail after a failed read.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // If this read fails, neither detail is touched and both keep their previous contents.
            iRet = srcBuf.readInt32(ref iResult);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // 解包srcItem
            iRet = stSrcItemDetail.unpack(ref srcBuf, cutVer);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // 解包destItem
            iRet = stDestItemDetail.unpack(ref srcBuf, cutVer);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        // 从文件加载
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf netBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref netBuf, cutVer);
            usedSize = netBuf.getUsedSize();
            return iRet;
        }
	
        /// <summary>
        /// After disableEndian is called here, the nested CSItemDetail.load calls read from the
        /// same srcBuf.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // Same field order as unpack; load and unpack must change together or files and
            // network buffers will be read differently.
            iRet = srcBuf.readInt32(ref iResult);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // 解包srcItem
            iRet = stSrcItemDetail.load(ref srcBuf, cutVer);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // 解包destItem
            iRet = stDestItemDetail.load(ref srcBuf, cutVer);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        // 转换为易读格式字符串
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

		/// <summary>
		/// Prints iResult, then, for each detail, a label-only printVariable line followed by that
		/// detail's own fields.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;
            // 打印srcItem
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSrcItemDetail]", true);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            // A negative indent is passed through unchanged, while a non-negative one is raised by
            // one for the nested dump. Example: indent 2 prints the label at 2 and the detail's
            // fields at 3; indent -1 prints both at -1.
            if (0 > indent)
                iRet = stSrcItemDetail.visualize(ref destBuf, indent, separator);
            else
                iRet = stSrcItemDetail.visualize(ref destBuf, indent+1, separator);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // 打印destItem
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDestItemDetail]", true);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            // Same indent rule as for the source detail, so both details nest at the same depth
            // under their labels.
            if (0 > indent)
                iRet = stDestItemDetail.visualize(ref destBuf, indent, separator);
            else
                iRet = stDestItemDetail.visualize(ref destBuf, indent+1, separator);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        // 获取pack后基础报文长度
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Same checks as the other getSizeInfo wrappers; the reader built next is not read by
            // the overload.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf tmpBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(tmpBuf, ref sizeInfo);
            return iRet;
        }
	
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Like every getSizeInfo here, this reports that no size information is set, and
            // sizeInfo is left unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

		/// <summary>
		/// Written and read as a 32-bit signed value ahead of both details.
		/// </summary>
		public Int32 iResult;
		public CSItemDetail stSrcItemDetail;
		public CSItemDetail stDestItemDetail;

        /// <summary>
        /// Allocates both detail objects. pack, unpack, load and visualize call methods on them
        /// directly, so both fields must stay non-null or those calls throw NullReferenceException.
        /// </summary>
        public CSResMoveItem()
		{
			stSrcItemDetail = new CSItemDetail();
			stDestItemDetail = new CSItemDetail();
		}
	};

	// 丢弃物品请求(要求Bag在Login服的缓存数据一致) C --> S
	public class CSReqDropItem : IPackable, IUnpackable, tsf4g_csharp_interface
	{
        /// <summary>
        /// Same version constants as the other messages; every cutVer clamps to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success and leaves iBag, iSlot and ullItemGID as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        // 打包到缓冲区, 使用CURRVERSION
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size beyond its length, before any write.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

            // Only on success are buffer and usedSize updated; a failed ullItemGID write leaves
            // usedSize at the caller's value.
            if ( (int)TdrError.ErrorType.TDR_NO_ERROR == iRet )
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
	
            return iRet;
        }

		/// <summary>
		/// Writes iBag and iSlot as Int16 and then ullItemGID with writeUInt64. Because the 64-bit
		/// field is unsigned, its counterpart in unpack and load must be readUInt64.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamp example: 0 or 2 both become 1, which passes the BASEVERSION check below.
            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = destBuf.writeInt16(iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            iRet = destBuf.writeInt16(iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            // ullItemGID is written last, after the two Int16 fields; putting a new field before
            // it would shift where readers find it.
            iRet = destBuf.writeUInt64(ullItemGID);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;


            return iRet;
	
        }

        // 从缓冲区解包
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf netBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref netBuf, cutVer);
            // usedSize is assigned whatever the result, as in the other unpack wrappers.
            usedSize = netBuf.getUsedSize();
            return iRet;
        }
	
        /// <summary>
        /// Reads iBag, iSlot, then ullItemGID into the public fields; a failed ullItemGID read
        /// still leaves the two new Int16 values in place.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt16(ref iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt64(ref ullItemGID);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        // 从文件加载
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf netBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref netBuf, cutVer);
            usedSize = netBuf.getUsedSize();
            return iRet;
        }
	
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is applied before the clamp; the reads that follow match unpack
            // exactly.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt16(ref iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Must stay readUInt64 to match the writeUInt64 in pack.
            iRet = srcBuf.readUInt64(ref ullItemGID);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        // 转换为易读格式字符串
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            // buffer receives the text built so far, even when a print fails.
            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBag]", "{0:d}", iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSlot]", "{0:d}", iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;
            // The {0:d} format also applies to the ulong ullItemGID and prints it as an unsigned
            // decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullItemGID]", "{0:d}", ullItemGID);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            return iRet;
        }

        // 获取pack后基础报文长度
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only the array length and size are checked before the reader is built for the size
            // overload.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf tmpBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(tmpBuf, ref sizeInfo);
            return iRet;
        }
	
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

		/** @brief ,用于确保本地和服务器bag缓存数据一致 */
		public Int16 iBag;
		/** @brief ,用于确保本地和服务器bag缓存数据一致 */
		public Int16 iSlot;
		/// <summary>
		/// Unsigned 64-bit and packed after iBag and iSlot; this is the only 64-bit field in the
		/// file.
		/// </summary>
		public ulong ullItemGID;
	};

	// 丢弃物品响应 S --> C
	public class CSResDropItem : IPackable, IUnpackable, tsf4g_csharp_interface
	{
        /// <summary>
        /// Same version pair; any cutVer passed to pack, unpack or load clamps to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success without resetting iResult, iBag or iSlot.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        // 打包到缓冲区, 使用CURRVERSION
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same checks as the other pack wrappers; nothing is written if they fail.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

            if ( (int)TdrError.ErrorType.TDR_NO_ERROR == iRet )
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
	
            return iRet;
        }

		/// <summary>
		/// Writes iResult as Int32 followed by iBag and iSlot as Int16. It carries the same two
		/// Int16 fields as CSReqDropItem but no ullItemGID.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // iResult leads the message, so unpack and load read it before the two slot fields.
            iRet = destBuf.writeInt32(iResult);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            iRet = destBuf.writeInt16(iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            iRet = destBuf.writeInt16(iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;


            return iRet;
	
        }

        // 从缓冲区解包
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf netBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref netBuf, cutVer);
            // usedSize is set even if one of the three reads fails.
            usedSize = netBuf.getUsedSize();
            return iRet;
        }
	
        /// <summary>
        /// Reads iResult, iBag, iSlot in pack order, writing each straight into its field; on
        /// failure the fields read before it keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt32(ref iResult);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        // 从文件加载
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf netBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref netBuf, cutVer);
            usedSize = netBuf.getUsedSize();
            return iRet;
        }
	
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called first; after that the sequence is the same as in unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt32(ref iResult);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        // 转换为易读格式字符串
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

		/// <summary>
		/// Prints iResult, iBag and iSlot in wire order with the {0:d} format, stopping at the
		/// first failure.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBag]", "{0:d}", iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSlot]", "{0:d}", iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            return iRet;
        }

        // 获取pack后基础报文长度
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks the length and size, then builds a reader that the overload below ignores.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf tmpBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(tmpBuf, ref sizeInfo);
            return iRet;
        }
	
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports that no size information is set.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

		/// <summary>
		/// Declaration order here matches the pack order: Int32 then two Int16.
		/// </summary>
		public Int32 iResult;
		public Int16 iBag;
		public Int16 iSlot;
	};

	// 装备解锁格子(需要计算对应格子价格) C --> S
	public class CSReqUnlockBagSlot : IPackable, IUnpackable, tsf4g_csharp_interface
	{
        /// <summary>
        /// Same version constants; cutVer always ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success and leaves iBag and iSlot unchanged.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        // 打包到缓冲区, 使用CURRVERSION
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before the writer is
            // created.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

            // buffer and usedSize are updated only when both Int16 writes succeed.
            if ( (int)TdrError.ErrorType.TDR_NO_ERROR == iRet )
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
	
            return iRet;
        }

		/// <summary>
		/// The smallest message in the file: only iBag and iSlot, both Int16, with the same clamp
		/// and return-on-first-error as the other classes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // iBag is written before iSlot; unpack and load read them in the same order.
            iRet = destBuf.writeInt16(iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            iRet = destBuf.writeInt16(iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;


            return iRet;
	
        }

        // 从缓冲区解包
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf netBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref netBuf, cutVer);
            // usedSize is assigned even when a read fails.
            usedSize = netBuf.getUsedSize();
            return iRet;
        }
	
        /// <summary>
        /// Reads iBag then iSlot straight into the fields; if the iSlot read fails, iBag already
        /// holds its new value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt16(ref iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        // 从文件加载
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf netBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref netBuf, cutVer);
            usedSize = netBuf.getUsedSize();
            return iRet;
        }
	
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called before the two reads; otherwise this matches unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt16(ref iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            return iRet;
        }

        // 转换为易读格式字符串
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

		/// <summary>
		/// Prints iBag and iSlot with {0:d}, returning the first non-success code from
		/// printVariable.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBag]", "{0:d}", iBag);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSlot]", "{0:d}", iSlot);
            if( (int)TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;

            return iRet;
        }

        // 获取pack后基础报文长度
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only the array length and size are checked here before the size overload is called.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf tmpBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(tmpBuf, ref sizeInfo);
            return iRet;
        }
	
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, like every
            // getSizeInfo in this file.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

		/// <summary>
		/// The two Int16 fields are the whole payload, packed in declaration order.
		/// </summary>
		public Int16 iBag;
		public Int16 iSlot;
	};
}

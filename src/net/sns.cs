/*
 * Defines two records that turn their public fields into a byte stream, read them back through the
 * Tdr buffer classes, and print them as text. SnsGiftData holds a single int. tbSnsGift holds
 * three 64-bit IDs, an int, a signed byte and an int, then embeds a SnsGiftData. Each byte-array
 * overload validates the array, wraps it in a TdrWriteBuf or TdrReadBuf and delegates to the
 * buffer overload. That overload clamps the cut version and writes or reads the fields one by one,
 * stopping at the first error code. tbSnsGift hands the same buffer and version to its embedded
 * record, so the nested bytes follow the outer fields. pack, unpack and load must keep the same
 * field order.
 */
namespace net {
	/// <summary>
	/// Every serialized form of this record is the single 32-bit iGiftValue.
	/// </summary>
	public class SnsGiftData : IPackable, IUnpackable, tsf4g_csharp_interface {

        /// <summary>
        /// Version window for cutVer. Requests are clamped into BASEVERSION..CURRVERSION before any
        /// field is touched, so with both at 1 the version used is 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
		public int iGiftValue;

		/// <summary>
		/// Does no initialization and always reports success; fields keep their C# defaults.
		/// </summary>
		public TdrError.ErrorType	construct()		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		/// <summary>
		/// Byte-array entry point for serializing. It hands buffer and size to a TdrWriteBuf and
		/// reports the bytes written through usedSize.
		/// </summary>
		public TdrError.ErrorType	pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {

			// Rejects a null or empty array and a size larger than the array before any buffer
			// object is built; a size equal to the array length is allowed.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are only updated on success. On any error both keep the
				// caller's values, so usedSize means nothing unless TDR_NO_ERROR came back.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// Writes into a buffer the caller already owns, so this record can be appended inside a
		/// larger stream, as tbSnsGift does.
		/// </summary>
		public TdrError.ErrorType	pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Zero and any value above CURRVERSION are replaced by CURRVERSION. With the current
			// constants, 0 becomes 1, 5 becomes 1, and 1 stays 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(iGiftValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		/// <summary>
		/// Byte-array entry point for deserializing into this instance's fields.
		/// </summary>
		public TdrError.ErrorType	unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Unlike the pack wrapper, usedSize is assigned whether or not unpack succeeded, so
			// after a failure it reports how far the reader had advanced.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads from a caller-owned TdrReadBuf so this record can be decoded in the middle of an
		/// enclosing record's stream. cutVer is clamped exactly as in pack.
		/// </summary>
		public TdrError.ErrorType	unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Must match pack's writeInt32 in order and width, or every later field in an
			// enclosing stream shifts.
			iRet = srcBuf.readInt32(ref iGiftValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public	TdrError.ErrorType	load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	
		/// <summary>
		/// Differs from unpack only by calling disableEndian on the reader before the version
		/// check; keep both methods in step when fields change.
		/// </summary>
		public	TdrError.ErrorType	load(ref TdrReadBuf srcBuf, uint cutVer) {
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

			iRet = srcBuf.readInt32(ref iGiftValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Renders the fields into a fresh TdrVisualBuf and copies its text out to buffer.
		/// </summary>
		public	TdrError.ErrorType	visualize(ref string buffer, int indent, char separator)		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// buffer receives whatever text was produced, even when printing failed part way.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public	TdrError.ErrorType	visualize(ref TdrVisualBuf destBuf, int indent, char separator) 		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Prints the bracketed field name and the value in decimal, with the caller's indent
			// and separator.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGiftValue]", "{0:d}", new object[]{iGiftValue});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		/// <summary>
		/// Checks only the array length and size, then defers to the reader overload.
		/// </summary>
		public	TdrError.ErrorType	getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType	getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
	/// <summary>
	/// Record whose scalar fields are serialized in declaration order, followed by the embedded
	/// SnsGiftData.
	/// </summary>
	public class tbSnsGift : IPackable, IUnpackable, tsf4g_csharp_interface {

        public tbSnsGift()
        {
            // The nested record is created here because pack, unpack, load and visualize all
            // dereference stSnsGiftData without a null check; it must stay non-null.
            stSnsGiftData = new SnsGiftData();
        }

        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
		public ulong ullSelfRoleID;
		public ulong ullFriendRoleID;
		public ulong ullFriendAccountUID;
		public int iGiftTm;
		public sbyte chPlat;
		public int iFriendWorldID;
		public SnsGiftData stSnsGiftData;

		public TdrError.ErrorType	construct()		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		public TdrError.ErrorType	pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {

			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
		/// Writes the six scalar fields in declaration order and then the nested record into the
		/// same buffer. The first failing write ends the method with its error, and nothing after
		/// it is written.
		/// </summary>
		public TdrError.ErrorType	pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt64(ullSelfRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt64(ullFriendRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt64(ullFriendAccountUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iGiftTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt8(chPlat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iFriendWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The clamped cutVer is passed down, so both records are written under the same
			// version.
			iRet = stSnsGiftData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		public TdrError.ErrorType	unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads in exactly pack's order and widths: three UInt64, an Int32, an Int8, an Int32,
		/// then the nested record.
		/// </summary>
		public TdrError.ErrorType	unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64(ref ullSelfRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt64(ref ullFriendRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt64(ref ullFriendAccountUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iGiftTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt8(ref chPlat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iFriendWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The nested record is decoded from where the outer fields ended, sharing the same
			// reader.
			iRet = stSnsGiftData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public	TdrError.ErrorType	load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	
		/// <summary>
		/// Same sequence as unpack but with disableEndian called first; the nested load calls it
		/// again on the same reader.
		/// </summary>
		public	TdrError.ErrorType	load(ref TdrReadBuf srcBuf, uint cutVer) {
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

			iRet = srcBuf.readUInt64(ref ullSelfRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt64(ref ullFriendRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt64(ref ullFriendAccountUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iGiftTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt8(ref chPlat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iFriendWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Uses the nested record's load, not unpack, so both records decode under the same
			// mode.
			iRet = stSnsGiftData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public	TdrError.ErrorType	visualize(ref string buffer, int indent, char separator)		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public	TdrError.ErrorType	visualize(ref TdrVisualBuf destBuf, int indent, char separator) 		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSelfRoleID]", "{0:d}", new object[]{ullSelfRoleID});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFriendRoleID]", "{0:d}", new object[]{ullFriendRoleID});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFriendAccountUID]", "{0:d}", new object[]{ullFriendAccountUID});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGiftTm]", "{0:d}", new object[]{iGiftTm});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			{
				// chPlat alone is shown in hex. Because it is an sbyte, a negative value prints as
				// its two's-complement byte: -1 appears as 0xff and 10 as 0x0a.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chPlat]", "0x{0:x2}", new object[]{chPlat});
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendWorldID]", "{0:d}", new object[]{iFriendWorldID});
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Emits the nested record's bracketed name through the boolean overload of
			// printVariable; the nested fields follow it.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSnsGiftData]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A negative indent is passed down unchanged, while a non-negative one grows by one
			// per nesting level. For example, indent 2 prints the nested fields at 3, and indent
			// -1 stays -1.
			if (0 > indent)
			{
				iRet = stSnsGiftData.visualize(ref destBuf, indent, separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				iRet = stSnsGiftData.visualize(ref destBuf, indent + 1, separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		public	TdrError.ErrorType	getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never set.
		/// </summary>
		public TdrError.ErrorType	getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}

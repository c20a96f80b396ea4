using System;
namespace net {
	/// <summary>
	/// Holds an account's ban state: an int expiry value plus a ban reason kept as a
	/// zero-terminated byte string. pack and unpack use a length-prefixed binary layout. load reads
	/// a fixed-width layout with no prefix. visualize renders both fields as text.
	/// </summary>
	public class AccountBanLoginInfo : IPackable,IUnpackable,tsf4g_csharp_interface {
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Capacity of szBanReason in bytes, terminator included, so at most 255 content bytes can
		/// be packed.
		/// </summary>
		public static readonly uint LENGTH_szBanReason = 256;
		public int iBanExpireTime;
		/// <summary>
		/// Text is read up to its first zero byte; bytes after the terminator are ignored by pack.
		/// </summary>
		public byte[] szBanReason;
		public AccountBanLoginInfo (){
			szBanReason = new byte[256];
		}
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Wraps the caller's array in a TdrWriteBuf limited to size bytes. buffer and usedSize are
		/// only assigned when packing succeeds, so on any error the caller's variables keep their
		/// old values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Version clamp shared by every pack, unpack and load here: 0 or anything above
			// CURRVERSION becomes CURRVERSION, e.g. 0 -> 1 and 9 -> 1. Values still below
			// BASEVERSION are rejected; with both at 1 that branch cannot be reached after the
			// clamp.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(this.iBanExpireTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// iLenBefore1 is where the 4-byte length prefix goes. reserve leaves those bytes as a
			// placeholder that is backfilled once the string's packed size is known, and
			// iLenBefore2 marks where the string itself starts.
			int iLenBefore1 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iLenBefore2 = destBuf.getUsedSize();

			int iLenPackUsed1 = 0;
			iLenPackUsed1 = (int) TdrTypeUtil.cstrlen(szBanReason);
			// cstrlen counts bytes before the first zero. A result of 256 means the array has no
			// terminator in its first 256 bytes, so the string would not fit with its NUL and is
			// refused.
			if (iLenPackUsed1 >= 256)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(this.szBanReason, iLenPackUsed1);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The terminator is written explicitly, so the prefixed length always counts it.
			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iLenAfter2 = destBuf.getUsedSize();
			// Example: "abc" packs as 3 bytes plus the zero, giving 4. That value is written at
			// the reserved offset iLenBefore1 without moving the write position.
			UInt32 iPackLength1 = (UInt32) (iLenAfter2 - iLenBefore2);
			iRet = destBuf.writeUInt32(iPackLength1, iLenBefore1);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Unlike pack, usedSize is reported even when unpacking fails, so it shows how far reading
		/// got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iBanExpireTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint iPackLength2 = 0;
			iRet = srcBuf.readUInt32(ref iPackLength2);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The prefix is checked against the unread bytes before anything is copied, so a wrong
			// length cannot read past size.
			if(iPackLength2 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// The array only grows, and only up to 256 bytes. A prefix over 256 is refused. An
			// array already longer than the prefix is kept, and its bytes past the copied region
			// keep earlier contents.
			if (iPackLength2  > this.szBanReason.GetLength( 0))
			{
				if (iPackLength2 <= LENGTH_szBanReason)
				{
					this.szBanReason =  new byte[iPackLength2];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A zero prefix cannot hold even the terminator.
			if (1 > iPackLength2)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref this.szBanReason, (int)iPackLength2);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last byte covered by the prefix must be the terminator.
			if (0 != szBanReason[(int) (iPackLength2 - 1)])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Rejects an embedded zero. For example, with prefix 4 and bytes 'a',0,'b',0, cstrlen
			// gives 1, the check value is 2, and 2 does not equal 4.
			int iPackCheckLength1 = (int) (TdrTypeUtil.cstrlen(szBanReason) + 1);
			if (iPackLength2 !=  iPackCheckLength1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			return iRet;
		}
		public TdrError.ErrorType load(
			ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// This layout has no length prefix, so the string is read as a fixed 256-byte block.
		/// disableEndian is called on the reader before any field is read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iBanExpireTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			int iMaxRow1 = 256;
			// An array shortened by an earlier unpack is replaced with a full-size one so the
			// fixed 256-byte read fits.
			if( szBanReason.GetLength(0) < iMaxRow1 )
			{
				this.szBanReason =new byte[LENGTH_szBanReason];
			}
			// No terminator or length-consistency check follows here, unlike in unpack.
			iRet = srcBuf.readCString(ref this.szBanReason, iMaxRow1);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Renders into a fresh TdrVisualBuf and copies its text out even when rendering stops on
		/// an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int  indent,char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int  indent ,char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBanExpireTime]", "{0:d}", this.iBanExpireTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Printed as a string rather than as raw bytes.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBanReason]", szBanReason);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Wraps the array in a reader and delegates to the overload below. As a result the call
		/// returns either the invalid-parameter error or TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;	
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			// This type defines no size field, so the call reports that on every input.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Two fixed-width fields, a byte flag and an int, packed with no prefix: 1 + 4 = 5 bytes. Both
	/// version constants are 6, so after the clamp every cutVer from 1 to 5 is refused.
	/// AccountGeneralData only packs this type when its own cutVer is at least 6.
	/// </summary>
	public class AccountWXSubscription : IPackable,IUnpackable,tsf4g_csharp_interface {
		public static readonly uint BASEVERSION = 6;
		public static readonly uint CURRVERSION = 6;
		public byte bHasSubscription;
		public int iLastQueryTime;
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		/// <summary>
		/// Field order here is the wire order; unpack and load read in the same order.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt8(this.bHasSubscription);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(this.iLastQueryTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads the byte then the int, matching pack.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref this.bHasSubscription);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iLastQueryTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load(
			ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Same two reads as unpack, after turning endian handling off on the reader.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref this.bHasSubscription);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iLastQueryTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer,int  indent,char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int  indent ,char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The flag byte is shown as two hex digits, e.g. 1 as 0x01.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasSubscription]", "0x{0:x2}", this.bHasSubscription);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastQueryTime]", "{0:d}", this.iLastQueryTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;	
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Account data whose wire layout depends on cutVer. Each field newer than BASEVERSION is
	/// written or read only when cutVer reaches that field's version, so older layouts stay
	/// readable.
	/// </summary>
	public class AccountGeneralData : IPackable,IUnpackable,tsf4g_csharp_interface {
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 8;
		/// <summary>
		/// stWXSubscription takes part from version 6 on, and iBindSilverOutputRate from version 8
		/// on.
		/// </summary>
		public static readonly uint VERSION_stWXSubscription = 6;
		public static readonly uint VERSION_iBindSilverOutputRate = 8;
		public int iBanSpeakEndTime;
		public AccountWXSubscription stWXSubscription;
		public int iBindSilverOutputRate;
		public AccountGeneralData (){
			stWXSubscription = new AccountWXSubscription();
		}
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Example layouts: cutVer 5 packs only iBanSpeakEndTime (4 bytes). cutVer 7 adds the
			// 5-byte subscription, making 9 bytes. cutVer 0 or 8 and above clamps to 8 and adds
			// the rate, making 13 bytes.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(this.iBanSpeakEndTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (VERSION_stWXSubscription <= cutVer)
			{
				// The same cutVer is passed down; it is at least 6 here, so the nested version
				// check passes.
				iRet = stWXSubscription.pack( ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			if (VERSION_iBindSilverOutputRate <= cutVer)
			{
				iRet = destBuf.writeInt32(this.iBindSilverOutputRate);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iBanSpeakEndTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (VERSION_stWXSubscription <= cutVer)
			{
				// The nested unpack reads from the same reader, so its bytes sit between the two
				// ints.
				iRet = stWXSubscription.unpack( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				// Older layouts carry no subscription. construct returns no error and, as written,
				// does not change the nested fields, so they keep whatever they held before.
				iRet = stWXSubscription.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			if (VERSION_iBindSilverOutputRate <= cutVer)
			{
				iRet = srcBuf.readInt32(ref this.iBindSilverOutputRate);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				// Layouts before version 8 have no rate field, so it is set to 0 rather than left
				// from earlier data.
				this.iBindSilverOutputRate = 0;
			}
			return iRet;
		}
		public TdrError.ErrorType load(
			ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Same version gating as unpack, but the nested struct is read with load, after endian
		/// handling is switched off on the shared reader.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iBanSpeakEndTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (VERSION_stWXSubscription <= cutVer)
			{
				iRet = stWXSubscription.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				iRet = stWXSubscription.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			if (VERSION_iBindSilverOutputRate <= cutVer)
			{
				iRet = srcBuf.readInt32(ref this.iBindSilverOutputRate);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				// Same default as in unpack for layouts before version 8.
				this.iBindSilverOutputRate = 0;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer,int  indent,char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int  indent ,char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBanSpeakEndTime]", "{0:d}", this.iBanSpeakEndTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Prints a header line for the nested struct before its fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWXSubscription]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed down unchanged. Otherwise the nested fields are indented
			// one level deeper than this struct's own.
			if (0 > indent)
			{
				iRet = stWXSubscription.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stWXSubscription.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Printed whatever the version, since visualize shows the in-memory values, not a
			// packed layout.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBindSilverOutputRate]", "{0:d}", this.iBindSilverOutputRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;	
		}
		/// <summary>
		/// Like the other types here, no size field is defined, so every input gets this error.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}

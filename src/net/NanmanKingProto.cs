/*
 * Defines five message types that convert their public fields to a binary stream and back through
 * the TDR buffer classes. One type carries a count-prefixed list of up to 12 NanmanWorldInfo
 * records; the other four carry one or two 32-bit integers. Every type has the same shape: a
 * byte[] overload of pack, unpack and load checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and delegates to the buffer overload. That overload normalizes cutVer and then
 * writes or reads the fields in declaration order. No field tags are sent, so writer and reader
 * must agree on that order, while visualize renders the same fields as text.
 */
namespace net
{
		/// <summary>
		/// Message holding a byte Count and a fixed pool of NanmanWorldInfo slots. Only the first
		/// Count slots take part in pack, unpack and visualize; load always reads all 12.
		/// </summary>
		public class CSResNanmanWorldList : IPackable, IUnpackable, tsf4g_csharp_interface
		{
			/// <summary>
			/// Fills all 12 slots with fresh objects, so pack, unpack and load can call methods on
			/// any index up to 12 without a null check.
			/// </summary>
			public CSResNanmanWorldList ()
			{
				this.NanmanWorldInfoList = new NanmanWorldInfo[12];
				for (int i = 0; i < 12; i++) {
					NanmanWorldInfoList[i] = new NanmanWorldInfo();
				}
			}
			/// <summary>
			/// Both versions are 1, so normalization always yields cutVer 1: 0 becomes 1, 5 becomes
			/// 1, and 1 stays 1.
			/// </summary>
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			/// <summary>
			/// Returns TDR_NO_ERROR without touching any field, so fields keep the values the
			/// constructor gave them.
			/// </summary>
			public TdrError.ErrorType construct ()
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				return ret;
			}
			/// <summary>
			/// Array entry point. On success, buffer is reassigned from getBeginPtr and usedSize
			/// receives the bytes written. On any error, both ref arguments are left as the caller
			/// passed them.
			/// </summary>
			public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				// Rejects a null or empty array, or a size larger than the array. For example,
				// size 64 with a 32-byte array returns TDR_ERR_INVALID_BUFFER_PARAMETER before
				// anything is written.
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
				
				if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
					buffer = destBuf.getBeginPtr() ;
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
			public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. For example,
				// cutVer 7 is packed as version 1.
				if (cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				// With both constants at 1, the clamp above leaves cutVer at 1, so this branch is
				// reached only if BASEVERSION is raised.
				if (BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// Count goes out first as one byte, so the reader learns how many records follow.
				// If a later check fails, this byte is already in destBuf; only the array overload
				// withholds the result.
				iRet = destBuf.writeUInt8( this.Count );
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
				
				// Count must stay in 0..12. For example, Count 13 returns
				// TDR_ERR_REFER_SURPASS_COUNT after the count byte is written.
				if (12 < Count) {
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				// The list field is public and can be replaced by a shorter array. For example,
				// Count 5 with a 3-element array returns TDR_ERR_VAR_ARRAY_CONFLICT instead of
				// indexing past the end.
				if (NanmanWorldInfoList.Length < Count) {
					return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
				}
				
				// Each of the first Count records is packed in order, so the stream is one count
				// byte followed by Count records back to back. The first failing record stops the
				// loop.
				for (int i = 0;i < Count ;++i ) {
					iRet = NanmanWorldInfoList[i].pack( ref destBuf, cutVer );
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
						return iRet;
					}
				}
				
				return iRet;
			}
			/// <summary>
			/// usedSize is set whether or not unpacking succeeded, so a caller can see how far
			/// reading got before an error.
			/// </summary>
			public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
				
				usedSize = srcBuf.getUsedSize();
				
				return iRet;
			}
			public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				// Same clamp as in pack, so both sides settle on version 1 for any cutVer given.
				if ( cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if ( BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// Count is read straight into the field. If a later step fails, the object keeps
				// the new Count but only partly refreshed records.
				iRet = srcBuf.readUInt8( ref this.Count );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				// A stream declaring more than 12 records is refused before any record is read or
				// any array is allocated.
				if (12 < Count) {
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				// A too-short list is replaced by exactly Count fresh objects. For example, a
				// 3-element list with Count 5 becomes 5 new entries, while the standard 12-element
				// list is kept as is and slots past Count keep old values.
				if (NanmanWorldInfoList.Length < Count) {
					NanmanWorldInfoList = new NanmanWorldInfo[this.Count];
					for (int i = 0; i < Count; i++) {
						NanmanWorldInfoList[i] = new NanmanWorldInfo();
					}
				}
				
				// Records are read in place into existing objects, overwriting their fields. An
				// error stops the loop with earlier records already updated.
				for (int i = 0; i < Count; ++i ) {
					iRet = NanmanWorldInfoList[i].unpack( ref srcBuf, cutVer );
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
						return iRet;
					}
				}
				
				return iRet;
			}
			/// <summary>
			/// Array entry point for load. As with unpack, usedSize is reported even when load
			/// fails.
			/// </summary>
			public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
				
				usedSize = srcBuf.getUsedSize();
				
				return iRet;
			}
			/// <summary>
			/// Differs from unpack in three ways: it calls disableEndian first, it does not
			/// range-check Count, and it reads a fixed 12 records whatever Count says.
			/// </summary>
			public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
			{
				// Called before any field is read, so every read in this path, including nested
				// record loads sharing srcBuf, happens with this setting.
				srcBuf.disableEndian();
				
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if ( cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if ( BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// Count is stored but not used to bound the record loop below.
				iRet = srcBuf.readUInt8( ref this.Count );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				// Guarantees 12 slots before the fixed-length read. For example, a list shrunk to
				// 5 by unpack is replaced by 12 fresh objects, discarding the old entries.
				if (NanmanWorldInfoList.Length < 12) {
					NanmanWorldInfoList = new NanmanWorldInfo[12];
					for (int i = 0; i < 12; ++i ) {
						NanmanWorldInfoList[i] = new NanmanWorldInfo();
					}
				}
				
				// Always reads 12 records, so a stream for load is laid out as one count byte plus
				// 12 records, not Count records.
				for (int i = 0; i < 12; ++i ) {
					iRet = NanmanWorldInfoList[i].load( ref srcBuf, cutVer );
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
						return iRet;
					}
				}
				
				return iRet;
			}
			/// <summary>
			/// String entry point. It builds into a fresh TdrVisualBuf and copies the text out even
			/// when an error stops rendering part way.
			/// </summary>
			public TdrError.ErrorType visualize( ref string buffer , int indent, char separator) {
				TdrVisualBuf visualBuf = new TdrVisualBuf();
				
				TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
				
				buffer = visualBuf.getVisualBuf();
				
				return iRet;
			}
			public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
				// Count is printed as two hex digits. For example, 12 prints as 0x0c.
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[Count]", "0x{0:x2}",Count );
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
					return iRet;
				}
				
				// Checked after Count is printed, so a bad Count still shows in the output before
				// the error is returned.
				if (12 < Count) {
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				for (int i = 0; i < Count; ++i ) {
					// Null slots are skipped silently, with no index header, so printed indexes
					// can have gaps.
					if (NanmanWorldInfoList[i] == null) {
						continue;
					}
					
					// Prints the slot index as a header line before that record's own fields.
					iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[NanmanWorldInfoList]", i, true );
					if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
						return iRet;
					}
					
					// A negative indent is passed through unchanged to the nested record;
					// otherwise nesting adds one level. For example, indent 2 renders records at
					// 3.
					if (0 > indent) {
						iRet = NanmanWorldInfoList[i].visualize( ref destBuf, indent, separator );
					}
					else {
						iRet = NanmanWorldInfoList[i].visualize( ref destBuf, indent + 1, separator );
					}
					if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
						return iRet;
					}

				}
				
				return iRet;
			}
			/// <summary>
			/// Checks the array and wraps it, but the result comes entirely from the overload
			/// below.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
				
				return iRet;
			}
			/// <summary>
			/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves sizeInfo
			/// unchanged.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
			/// <summary>
			/// Number of leading slots in use. pack, unpack and visualize reject values above 12.
			/// </summary>
			public byte Count;
			/// <summary>
			/// Fixed pool of record objects, reused across unpack calls rather than rebuilt.
			/// </summary>
			public NanmanWorldInfo[] NanmanWorldInfoList;
		}
		/// <summary>
		/// Request message with a single 32-bit DestWorldID. Its packed form is one int32 and
		/// nothing else.
		/// </summary>
		public class CSReqNanmanKingChooseTarget : IPackable, IUnpackable, tsf4g_csharp_interface
		{
			public CSReqNanmanKingChooseTarget ()
			{
			}
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			public TdrError.ErrorType construct ()
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				return ret;
			}
			/// <summary>
			/// Same wrapper contract as the list message: buffer and usedSize change only on
			/// success.
			/// </summary>
			public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
				
				if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
					buffer = destBuf.getBeginPtr() ;
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
			public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				// Same clamp as the other types; with both constants at 1, cutVer always ends at
				// 1.
				if (cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if (BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// The only field written, so on success usedSize equals the width of one int32.
				iRet = destBuf.writeInt32( this.DestWorldID );
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
				
				usedSize = srcBuf.getUsedSize();
				
				return iRet;
			}
			/// <summary>
			/// Mirrors pack: clamps cutVer, then reads DestWorldID back in the same position.
			/// </summary>
			public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if ( cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if ( BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				iRet = srcBuf.readInt32( ref this.DestWorldID );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
				
				usedSize = srcBuf.getUsedSize();
				
				return iRet;
			}
			/// <summary>
			/// Same read as unpack, preceded by disableEndian on the shared read buffer.
			/// </summary>
			public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
			{
				srcBuf.disableEndian();
				
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if ( cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if ( BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				iRet = srcBuf.readInt32( ref this.DestWorldID );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType visualize( ref string buffer , int indent, char separator) {
				TdrVisualBuf visualBuf = new TdrVisualBuf();
				
				TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
				
				buffer = visualBuf.getVisualBuf();
				
				return iRet;
			}
			public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
				// Printed in decimal. For example, DestWorldID 42 shows as 42.
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[DestWorldID]", "{0:d}", DestWorldID );
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
				
				return iRet;
			}
			/// <summary>
			/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, as in the other types.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
			/// <summary>
			/// The only serialized field; its value is copied to and from the stream unchanged.
			/// </summary>
			public int DestWorldID;
		}
		/// <summary>
		/// Response message with two 32-bit integers, Result followed by DestWorldID.
		/// </summary>
		public class CSResNanmanKingChooseTarget : IPackable, IUnpackable, tsf4g_csharp_interface
		{
			public CSResNanmanKingChooseTarget ()
			{
			}
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			public TdrError.ErrorType construct ()
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				return ret;
			}
			public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
				
				if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
					buffer = destBuf.getBeginPtr() ;
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
			public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if (cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if (BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// Result is written before DestWorldID. A reader using the other order would swap
				// the two values without reporting an error.
				iRet = destBuf.writeInt32( this.Result );
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
				
				iRet = destBuf.writeInt32( this.DestWorldID );
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
				
				usedSize = srcBuf.getUsedSize();
				
				return iRet;
			}
			public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if ( cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if ( BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// Read in the same order as pack. If the DestWorldID read fails, Result has
				// already been overwritten.
				iRet = srcBuf.readInt32( ref this.Result );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				iRet = srcBuf.readInt32( ref this.DestWorldID );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
				
				usedSize = srcBuf.getUsedSize();
				
				return iRet;
			}
			public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
			{
				// disableEndian comes before both int32 reads, so the two fields are read with the
				// same setting.
				srcBuf.disableEndian();
				
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if ( cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if ( BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				iRet = srcBuf.readInt32( ref this.Result );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				iRet = srcBuf.readInt32( ref this.DestWorldID );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType visualize( ref string buffer , int indent, char separator) {
				TdrVisualBuf visualBuf = new TdrVisualBuf();
				
				TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
				
				buffer = visualBuf.getVisualBuf();
				
				return iRet;
			}
			public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
				// Both fields print in decimal, Result first, matching their wire order.
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[Result]", "{0:d}", Result );
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
					return iRet;
				}
				
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[DestWorldID]", "{0:d}", DestWorldID );
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
				
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
			/// <summary>
			/// First int32 on the wire.
			/// </summary>
			public int Result;
			/// <summary>
			/// Second int32 on the wire, directly after Result.
			/// </summary>
			public int DestWorldID;
		}
		/// <summary>
		/// Request message with the same layout as the choose-target request: one 32-bit
		/// DestWorldID. The two types differ only in class name.
		/// </summary>
		public class CSReqNanmanKingConvene : IPackable, IUnpackable, tsf4g_csharp_interface
		{
			public CSReqNanmanKingConvene ()
			{
			}
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			public TdrError.ErrorType construct ()
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				return ret;
			}
			public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
				
				if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
					buffer = destBuf.getBeginPtr() ;
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
			public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if (cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if (BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// Single field, so any TdrWriteBuf error here is the whole result of pack.
				iRet = destBuf.writeInt32( this.DestWorldID );
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
				
				usedSize = srcBuf.getUsedSize();
				
				return iRet;
			}
			public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if ( cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if ( BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// Reading fewer than four bytes' worth of stream fails here and leaves usedSize
				// reporting how far the reader got.
				iRet = srcBuf.readInt32( ref this.DestWorldID );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
				
				usedSize = srcBuf.getUsedSize();
				
				return iRet;
			}
			public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
			{
				// Same load pattern: disableEndian, clamp cutVer, then one int32 read.
				srcBuf.disableEndian();
				
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if ( cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if ( BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				iRet = srcBuf.readInt32( ref this.DestWorldID );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType visualize( ref string buffer , int indent, char separator) {
				TdrVisualBuf visualBuf = new TdrVisualBuf();
				
				TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
				
				buffer = visualBuf.getVisualBuf();
				
				return iRet;
			}
			public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[DestWorldID]", "{0:d}", DestWorldID );
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
				
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
			/// <summary>
			/// The only serialized field of this request.
			/// </summary>
			public int DestWorldID;
		}
		/// <summary>
		/// Response message carrying only a 32-bit Result, with no world identifier.
		/// </summary>
		public class CSResNanmanKingConvene : IPackable, IUnpackable, tsf4g_csharp_interface
		{
			public CSResNanmanKingConvene ()
			{
			}
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			public TdrError.ErrorType construct ()
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				return ret;
			}
			public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
				
				if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
					buffer = destBuf.getBeginPtr() ;
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
			public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if (cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if (BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// Result is the sole content, so the packed form is one int32.
				iRet = destBuf.writeInt32( this.Result );
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
				
				usedSize = srcBuf.getUsedSize();
				
				return iRet;
			}
			public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if ( cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if ( BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// Reads Result back from the position pack wrote it.
				iRet = srcBuf.readInt32( ref this.Result );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
				
				usedSize = srcBuf.getUsedSize();
				
				return iRet;
			}
			public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
			{
				// disableEndian is called before the version check, so it takes effect even if the
				// TOO_SMALL branch returns.
				srcBuf.disableEndian();
				
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
				
				if ( cutVer == 0 || CURRVERSION < cutVer ) {
					cutVer = CURRVERSION;
				}
				
				if ( BASEVERSION > cutVer ) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				iRet = srcBuf.readInt32( ref this.Result );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType visualize( ref string buffer , int indent, char separator) {
				TdrVisualBuf visualBuf = new TdrVisualBuf();
				
				TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
				
				buffer = visualBuf.getVisualBuf();
				
				return iRet;
			}
			public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
				// Printed in decimal under the [Result] label.
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[Result]", "{0:d}", Result );
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
					return iRet;
				}
				
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				
				TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
				
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
			/// <summary>
			/// The only serialized field of this response.
			/// </summary>
			public int Result;
		}
}

/*
 * Serializes two records, TransformData and QiTianLeActRecord, to and from TDR byte buffers and
 * renders them as readable text. Each class has two encodings. pack and unpack write and read a
 * compact form in which only the first count entries of the variable array follow their count
 * field. load reads a fixed layout in which every array slot is present. Each byte[] overload
 * wraps the array in a TdrWriteBuf or TdrReadBuf and delegates to the buffer overload. Every step
 * returns a TdrError code and stops at the first failure, so a failed call can leave the fields
 * partly updated.
 */
using net;
namespace net
{
	/// <summary>
	/// Holds the stats snapshot and up to 16 BuffInfo entries, of which only the first iBuffCnt
	/// count for pack, unpack and visualize.
	/// </summary>
	public class TransformData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// All 16 BuffInfo slots are filled here, so pack, load and visualize can index the array
		/// without first creating entries.
		/// </summary>
		public TransformData ()
		{
			this.astBuffInfo = new BuffInfo[16];
			for (int i = 0; i < 16; i++) {
				this.astBuffInfo [i] = new BuffInfo ();
			}
		}
		
		/// <summary>
		/// Both versions are 1, so after cutVer is normalized every method works at version 1 and
		/// the too-small error cannot be reached through the shown paths.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Does no initialization and always reports success; the field defaults come from the
		/// constructor.
		/// </summary>
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			return terr;
		}
		
		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before writing
		/// anything. On success it copies back the buffer's start pointer and the bytes written; on
		/// failure buffer and usedSize keep their old values.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType terr = this.pack (ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == terr) {
				// The array is read back from destBuf rather than assumed unchanged, so the caller
				// sees whatever array the write buffer ends up holding.
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			
			return terr;
		}
		
		/// <summary>
		/// Writes fields in declaration order, which unpack must mirror exactly. By the widths of
		/// the write calls, the fixed part is 4+4+6×8+1+10×4 = 97 bytes, followed by iBuffCnt
		/// packed BuffInfo entries.
		/// </summary>
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION means "current": for example, 0 or 5 becomes 1,
			// and 1 stays 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Each write is checked right away, and the first failing write ends the method with
			// that write's error code.
			terr = destBuf.writeInt32 ((int)this.iTransID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeUInt32 ((uint)this.dwTransTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt64 (this.llMaxHP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt64 (this.llMaxMP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt64 (this.llOldHP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt64 (this.llOldMP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt64 (this.llOldMaxHP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt64 (this.llOldMaxMP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			// The flag is stored on the wire as a single unsigned byte.
			terr = destBuf.writeUInt8 ((byte)this.bIsHPDamageByAttackCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt32 ((int)this.iMaxAttackedCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt32 ((int)this.iAttackedCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt32 ((int)this.iMeleeAttackMin);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt32 ((int)this.iMeleeAttackMax);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt32 ((int)this.iMagicAttackMin);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt32 ((int)this.iMagicAttackMax);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt32 ((int)this.iMeleeAttackDefence);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt32 ((int)this.iMagicAttackDefence);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeInt32 ((int)this.iMoveSpeed);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			// The count is written before the entries it governs, so a reader learns how many
			// BuffInfo records follow.
			terr = destBuf.writeInt32 ((int)this.iBuffCnt);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			
			// The count must lie in 0..16. A negative value or one above the 16 slots is rejected
			// before any entry is packed.
			if (0 > this.iBuffCnt) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (this.iBuffCnt > 16) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			
			// This also catches an astBuffInfo that was replaced by a shorter array. For example,
			// a count of 5 with a 3-element array gives the conflict error instead of an index
			// fault.
			if (this.astBuffInfo.Length < this.iBuffCnt) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			
			// Only the leading iBuffCnt entries are packed, and each one gets the same normalized
			// cutVer.
			for (int i = 0; i < this.iBuffCnt; ++i) {
				terr = this.astBuffInfo [i].pack (ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
					return terr;
				}
			}
			
			return terr;
		}
		
		/// <summary>
		/// usedSize is set even when unpacking fails, so it tells how far reading got before the
		/// error.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType terr = this.unpack (ref srcBuf, cutVer);
			// Reports the bytes consumed whatever terr is, unlike pack, which only reports on
			// success.
			usedSize = srcBuf.getUsedSize ();
			
			return terr;
		}
		
		/// <summary>
		/// Mirrors pack's field order and widths exactly; any reordering on one side corrupts every
		/// field read after it.
		/// </summary>
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Values are read straight into the public fields, so on an early failure the fields
			// already read hold new data and the rest keep old data.
			terr = srcBuf.readInt32 (ref this.iTransID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt32 (ref this.dwTransTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llMaxHP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llMaxMP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llOldHP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llOldMP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llOldMaxHP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llOldMaxMP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt8 (ref this.bIsHPDamageByAttackCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMaxAttackedCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iAttackedCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMeleeAttackMin);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMeleeAttackMax);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMagicAttackMin);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMagicAttackMax);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMeleeAttackDefence);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMagicAttackDefence);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMoveSpeed);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iBuffCnt);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			
			// The count read from the wire is checked against the same 0..16 range as in pack,
			// before it is used to size or index the array.
			if (0 > this.iBuffCnt) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (this.iBuffCnt > 16) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			
			// The array is only replaced when it is too short, for example after a caller shrank
			// it. Otherwise the existing entries are reused, and slots past the count keep their
			// previous contents.
			if (this.astBuffInfo.Length < this.iBuffCnt) {
				this.astBuffInfo = new BuffInfo[this.iBuffCnt];
				for (int i = 0; i < this.iBuffCnt; i++) {
					this.astBuffInfo [i] = new BuffInfo ();
				}
			}
			
			
			// Reads exactly iBuffCnt entries; with a count of 0 nothing further is consumed after
			// the 97-byte fixed part.
			for (int i = 0; i < this.iBuffCnt; ++i) {
				terr = this.astBuffInfo [i].unpack (ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
					return terr;
				}
			}
			
			return terr;
		}
		
		/// <summary>
		/// Uses the same buffer checks as unpack and also reports the bytes consumed even on
		/// failure.
		/// </summary>
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType terr = this.load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return terr;
		}
		
		/// <summary>
		/// Reads the fixed layout. The scalar fields use the same order and widths as unpack, but
		/// the array part always holds 16 BuffInfo records whatever iBuffCnt says.
		/// </summary>
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any read, so every field below, including the nested BuffInfo loads,
			// is read with endian handling turned off.
			srcBuf.disableEndian ();
			
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readInt32 (ref this.iTransID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt32 (ref this.dwTransTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llMaxHP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llMaxMP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llOldHP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llOldMP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llOldMaxHP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt64 (ref this.llOldMaxMP);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt8 (ref this.bIsHPDamageByAttackCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMaxAttackedCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iAttackedCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMeleeAttackMin);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMeleeAttackMax);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMagicAttackMin);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMagicAttackMax);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMeleeAttackDefence);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMagicAttackDefence);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readInt32 (ref this.iMoveSpeed);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			// Unlike unpack, the count is not range-checked here, because it does not control how
			// many entries are read.
			terr = srcBuf.readInt32 (ref this.iBuffCnt);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			
			
			// Makes sure all 16 slots exist, since the loop below loads every slot.
			if (this.astBuffInfo.Length < 16) {
				this.astBuffInfo = new BuffInfo[16];
				for (int i = 0; i < 16; i++) {
					this.astBuffInfo [i] = new BuffInfo ();
				}
			}
			
			
			
			// All 16 slots are consumed, so the bytes used depend only on BuffInfo's load size and
			// not on the count.
			for (int i = 0; i < 16; ++i) {
				terr = this.astBuffInfo [i].load (ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
					return terr;
				}
			}
			
			return terr;
		}
		
		/// <summary>
		/// Builds a fresh TdrVisualBuf and returns its text through buffer, even when visualize
		/// stops early with an error.
		/// </summary>
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType terr = this.visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return terr;
		}
		
		/// <summary>
		/// Prints the scalar fields in wire order, then each valid BuffInfo entry under an indexed
		/// header.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Every field uses the "{0:d}" format, so the byte flag and the unsigned time print as
			// plain integers.
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iTransID]", "{0:d}", this.iTransID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwTransTime]", "{0:d}", this.dwTransTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[llMaxHP]", "{0:d}", this.llMaxHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[llMaxMP]", "{0:d}", this.llMaxMP);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[llOldHP]", "{0:d}", this.llOldHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[llOldMP]", "{0:d}", this.llOldMP);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[llOldMaxHP]", "{0:d}", this.llOldMaxHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[llOldMaxMP]", "{0:d}", this.llOldMaxMP);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bIsHPDamageByAttackCount]", "{0:d}", this.bIsHPDamageByAttackCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iMaxAttackedCount]", "{0:d}", this.iMaxAttackedCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iAttackedCount]", "{0:d}", this.iAttackedCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iMeleeAttackMin]", "{0:d}", this.iMeleeAttackMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iMeleeAttackMax]", "{0:d}", this.iMeleeAttackMax);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iMagicAttackMin]", "{0:d}", this.iMagicAttackMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iMagicAttackMax]", "{0:d}", this.iMagicAttackMax);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iMeleeAttackDefence]", "{0:d}", this.iMeleeAttackDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iMagicAttackDefence]", "{0:d}", this.iMagicAttackDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iMoveSpeed]", "{0:d}", this.iMoveSpeed);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iBuffCnt]", "{0:d}", this.iBuffCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			
			if (0 > this.iBuffCnt) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (this.iBuffCnt > 16) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			
			// Null slots are skipped silently, so the printed entries can number fewer than
			// iBuffCnt.
			for (int i = 0; i < this.iBuffCnt; ++i) {
				if (null == this.astBuffInfo [i]) {
					continue;
				}
				
				terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astBuffInfo]", (int)(i), true);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
					return terr;
				}
				// A negative indent is passed through unchanged, while a non-negative one is
				// increased by one so that nested entries print one level deeper.
				if (indent < 0) {
					terr = this.astBuffInfo [i].visualize (ref destBuf, indent, separator);
				} else {
					terr = this.astBuffInfo [i].visualize (ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
					return terr;
				}
			}
			
			return terr;
		}
		
		/// <summary>
		/// Wraps the array in a TdrReadBuf and defers to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType terr = this.getSizeInfo (srcBuf, ref sizeInfo);
			
			return terr;
		}
		
		/// <summary>
		/// Always returns the not-set error and leaves sizeInfo untouched, because this record
		/// defines no size field.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		public int iTransID;
		public uint dwTransTime;
		public long llMaxHP;
		public long llMaxMP;
		public long llOldHP;
		public long llOldMP;
		public long llOldMaxHP;
		public long llOldMaxMP;
		public byte bIsHPDamageByAttackCount;
		public int iMaxAttackedCount;
		public int iAttackedCount;
		public int iMeleeAttackMin;
		public int iMeleeAttackMax;
		public int iMagicAttackMin;
		public int iMagicAttackMax;
		public int iMeleeAttackDefence;
		public int iMagicAttackDefence;
		public int iMoveSpeed;
		/// <summary>
		/// This is the number of leading astBuffInfo entries that pack, unpack and visualize use;
		/// they require it to be in 0..16.
		/// </summary>
		public int iBuffCnt;
		/// <summary>
		/// Has 16 slots after construction and load; unpack may replace it with a larger array.
		/// </summary>
		public BuffInfo[] astBuffInfo;
	} ;
	
	/// <summary>
	/// Holds a record with a byte id, three 16-bit values and up to 10 16-bit award entries, of
	/// which the first bAwardRecordNum are used by pack, unpack and visualize.
	/// </summary>
	public class QiTianLeActRecord : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the full 10-entry capacity so that load and pack can index up to that bound.
		/// </summary>
		public QiTianLeActRecord ()
		{
			this.aiAwardRecord = new ushort[10];
		}
		
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			return terr;
		}
		
		/// <summary>
		/// Follows the same buffer checks and success-only copy-back as TransformData.pack.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType terr = this.pack (ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == terr) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			
			return terr;
		}
		
		/// <summary>
		/// By the widths of the write calls, the layout is 1+2+2+2+1 = 8 bytes followed by 2 bytes
		/// per award. For example, 3 awards give 8+6 = 14 bytes.
		/// </summary>
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The casts here match each field's declared type, so no value is narrowed.
			terr = destBuf.writeUInt8 ((byte)this.bActID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeUInt16 ((ushort)this.wCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeUInt16 ((ushort)this.wParam1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeUInt16 ((ushort)this.wParam2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = destBuf.writeUInt8 ((byte)this.bAwardRecordNum);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			// bAwardRecordNum is a byte, so no negative check is needed; only values above 10 are
			// rejected.
			if (this.bAwardRecordNum > 10) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			
			// Guards against a caller-supplied aiAwardRecord that is shorter than the count.
			if (this.aiAwardRecord.Length < this.bAwardRecordNum) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			
			// Only the first bAwardRecordNum awards are written, each as an unsigned 16-bit value.
			for (int i = 0; i < this.bAwardRecordNum; ++i) {
				terr = destBuf.writeUInt16 ((ushort)this.aiAwardRecord [i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
					return terr;
				}
			}
			
			return terr;
		}
		
		/// <summary>
		/// Sets usedSize from the read position even when an error is returned.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType terr = this.unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			
			return terr;
		}
		
		/// <summary>
		/// Reads the same 8-byte header and per-award values that pack writes, in the same order.
		/// </summary>
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt8 (ref this.bActID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt16 (ref this.wCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt16 (ref this.wParam1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt16 (ref this.wParam2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt8 (ref this.bAwardRecordNum);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			// Rejects counts above 10 before the count is used to size or fill the array.
			if (this.bAwardRecordNum > 10) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			
			// Grows the array only when needed; a longer existing array is kept, and entries past
			// the count keep their old values.
			if (this.aiAwardRecord.Length < this.bAwardRecordNum) {
				this.aiAwardRecord = new ushort[this.bAwardRecordNum];
			}
			
			
			// Each award is read directly into its array slot through a ref to that element.
			for (int i = 0; i < this.bAwardRecordNum; ++i) {
				terr = srcBuf.readUInt16 (ref this.aiAwardRecord [i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
					return terr;
				}
			}
			
			return terr;
		}
		
		/// <summary>
		/// Same buffer checks as unpack; usedSize reflects the bytes read even on failure.
		/// </summary>
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType terr = this.load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return terr;
		}
		
		/// <summary>
		/// Fixed layout: the 8-byte header is followed by all 10 award slots, 28 bytes in total by
		/// the read widths. bAwardRecordNum is read but neither bounded nor used to limit the
		/// reads.
		/// </summary>
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian ();
			
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt8 (ref this.bActID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt16 (ref this.wCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt16 (ref this.wParam1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt16 (ref this.wParam2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = srcBuf.readUInt8 (ref this.bAwardRecordNum);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			
			
			// Restores the full 10-slot array if it was replaced by a shorter one, since all 10
			// slots are read below.
			if (this.aiAwardRecord.Length < 10) {
				this.aiAwardRecord = new ushort[10];
			}
			
			
			
			// Reads all 10 slots even when bAwardRecordNum is smaller, keeping the layout the same
			// size every time.
			for (int i = 0; i < 10; ++i) {
				terr = srcBuf.readUInt16 (ref this.aiAwardRecord [i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
					return terr;
				}
			}
			
			return terr;
		}
		
		/// <summary>
		/// Returns the text built so far even if visualize fails partway through.
		/// </summary>
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType terr = this.visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return terr;
		}
		
		/// <summary>
		/// Prints the scalar fields, then the awards on one line after an array header.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bActID]", "{0:d}", this.bActID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wCount]", "{0:d}", this.wCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wParam1]", "{0:d}", this.wParam1);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wParam2]", "{0:d}", this.wParam2);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bAwardRecordNum]", "{0:d}", this.bAwardRecordNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			if (this.bAwardRecordNum > 10) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			
			// The header is printed with the count of valid awards; the values follow it on the
			// same line.
			terr = TdrBufUtil.printArray (ref destBuf, indent, separator, "[aiAwardRecord]", (int)(this.bAwardRecordNum));
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			for (int i = 0; i < this.bAwardRecordNum; ++i) {
				terr = destBuf.sprintf ("{0:d} ", this.aiAwardRecord [i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
					return terr;
				}
			}
			// Ends the award line with the separator, because each value above is followed only by
			// a space.
			terr = destBuf.sprintf ("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
				return terr;
			}
			
			return terr;
		}
		
		/// <summary>
		/// Checks the size against the array and wraps it in a read buffer before delegating.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType terr = this.getSizeInfo (srcBuf, ref sizeInfo);
			
			return terr;
		}
		
		/// <summary>
		/// Always reports that no size info is set, so callers cannot get a length from this
		/// record.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		public byte bActID;
		public ushort wCount;
		public ushort wParam1;
		public ushort wParam2;
		/// <summary>
		/// Number of valid leading entries in aiAwardRecord; pack, unpack and visualize require it
		/// to be at most 10.
		/// </summary>
		public byte bAwardRecordNum;
		/// <summary>
		/// Has 10 slots after construction and load; unpack keeps any existing array that is
		/// already long enough.
		/// </summary>
		public ushort[] aiAwardRecord;
	} ;
	
}

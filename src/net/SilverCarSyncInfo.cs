/*
 * Serializes a fixed record of zone, map, NPC, position, fee, health and last-hurt fields to and
 * from TDR buffers, and renders it as labelled text. pack writes the fields in declaration order,
 * with the nested stPos written by its own pack between iNpcNO and dwFeeSilver. unpack and load
 * read them back in exactly that order, so adding or moving a field means changing pack, unpack,
 * load and visualize together. load differs from unpack only in calling disableEndian first and in
 * reading stPos through its load.
 */
using System;

namespace net
{
	public class SilverCarSyncInfo: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// stPos is created here because unpack, load and visualize call into the existing instance
		/// and never allocate it themselves.
		/// </summary>
		public SilverCarSyncInfo ()
		{
			stPos = new XGPosition();
		}

		/// <summary>
		/// Oldest and newest cut versions accepted; a cutVer of 0 or above CURRVERSION is lowered
		/// to CURRVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public UInt32 dwZoneID;
		public Int32 iMapIntanceID;
		public Int32 iMapStaticID;
		public Int32 iNpcID;
		public Int32 iNpcNO;
		public XGPosition stPos;
		public UInt32 dwFeeSilver;
		public UInt32 dwFeeSilverLeft;
		public Int64 llHP;
		public Int64 llMaxHP;
		public UInt32 dwRemainBloodPercent;
		public byte bLastHurtCountryID;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// buffer is built.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer );

			// buffer and usedSize are replaced only when every field was written; on failure the
			// caller keeps its old values.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: with CURRVERSION 1, a cutVer of 0 or 7 becomes 1, and that value is also
			// passed to stPos.pack.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		

			// 写入数据dwZoneID
			iRet = destBuf.writeUInt32(dwZoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 写入数据iMapIntanceID
			iRet = destBuf.writeInt32(iMapIntanceID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 写入数据iMapStaticID
			iRet = destBuf.writeInt32(iMapStaticID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 写入数据iNpcID
			iRet = destBuf.writeInt32(iNpcID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 写入数据iNpcNO
			iRet = destBuf.writeInt32(iNpcNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			{
				// The nested position is packed with the same clamped cutVer; if it fails, the fee
				// and health fields are not written.
				iRet = stPos.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			// 写入数据dwFeeSilver
			iRet = destBuf.writeUInt32(dwFeeSilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 写入数据dwFeeSilverLeft
			iRet = destBuf.writeUInt32(dwFeeSilverLeft);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 写入数据llHP
			iRet = destBuf.writeInt64(llHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 写入数据llMaxHP
			iRet = destBuf.writeInt64(llMaxHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 写入数据dwRemainBloodPercent
			iRet = destBuf.writeUInt32(dwRemainBloodPercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 写入数据bLastHurtCountryID
			iRet = destBuf.writeUInt8(bLastHurtCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Reaching here means every write returned TDR_NO_ERROR.
			return iRet;
		}


		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = unpack(ref srcBuf, cutVer );

			// usedSize is set even on failure, reporting how far the read buffer advanced before
			// the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Reads go straight into the fields, so a failure partway leaves earlier fields
			// already overwritten and later ones holding their previous values.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// 读出数据dwZoneID
			iRet = srcBuf.readUInt32(ref dwZoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据iMapIntanceID
			iRet = srcBuf.readInt32(ref iMapIntanceID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据iMapStaticID
			iRet = srcBuf.readInt32(ref iMapStaticID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据iNpcID
			iRet = srcBuf.readInt32(ref iNpcID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据iNpcNO
			iRet = srcBuf.readInt32(ref iNpcNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			{
				// stPos is read in place into the instance made by the constructor, at the same
				// spot pack wrote it.
				iRet = stPos.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			// 读出数据dwFeeSilver
			iRet = srcBuf.readUInt32(ref dwFeeSilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据dwFeeSilverLeft
			iRet = srcBuf.readUInt32(ref dwFeeSilverLeft);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据llHP
			iRet = srcBuf.readInt64(ref llHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据llMaxHP
			iRet = srcBuf.readInt64(ref llMaxHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据dwRemainBloodPercent
			iRet = srcBuf.readUInt32(ref dwRemainBloodPercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据bLastHurtCountryID
			iRet = srcBuf.readUInt8(ref bLastHurtCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load (ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = load(ref srcBuf, cutVer );

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called before any field is read; this is the only step that differs
			// from unpack apart from the nested stPos call.
			srcBuf.disableEndian ();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// 读出数据dwZoneID
			iRet = srcBuf.readUInt32(ref dwZoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据iMapIntanceID
			iRet = srcBuf.readInt32(ref iMapIntanceID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据iMapStaticID
			iRet = srcBuf.readInt32(ref iMapStaticID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据iNpcID
			iRet = srcBuf.readInt32(ref iNpcID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据iNpcNO
			iRet = srcBuf.readInt32(ref iNpcNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			{
				// The nested position also goes through load, not unpack, so both levels of the
				// record are read by the load path.
				iRet = stPos.load(ref srcBuf, cutVer );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			// 读出数据dwFeeSilver
			iRet = srcBuf.readUInt32(ref dwFeeSilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据dwFeeSilverLeft
			iRet = srcBuf.readUInt32(ref dwFeeSilverLeft);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据llHP
			iRet = srcBuf.readInt64(ref llHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据llMaxHP
			iRet = srcBuf.readInt64(ref llMaxHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据dwRemainBloodPercent
			iRet = srcBuf.readUInt32(ref dwRemainBloodPercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 读出数据bLastHurtCountryID
			iRet = srcBuf.readUInt8(ref bLastHurtCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize (ref string buffer, Int32 indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType	iRet = visualize(ref destBuf, indent, separator );

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, Int32 indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// 可视化数据dwZoneID	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwZoneID]", "{0:d}", dwZoneID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 可视化数据iMapIntanceID	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[iMapIntanceID]", "{0:d}", iMapIntanceID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 可视化数据iMapStaticID	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[iMapStaticID]", "{0:d}", iMapStaticID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 可视化数据iNpcID	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[iNpcID]", "{0:d}", iNpcID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 可视化数据iNpcNO	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[iNpcNO]", "{0:d}", iNpcNO );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// Emits the [stPos] entry ahead of the position's own fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[stPos]", true );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			{
				// A negative indent is passed down unchanged; otherwise the nested fields go one
				// level deeper, e.g. indent 2 becomes 3.
				if( 0 > indent )
				{
					iRet = stPos.visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = stPos.visualize(ref destBuf, (indent+1 ), separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			// 可视化数据dwFeeSilver	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwFeeSilver]", "{0:d}", dwFeeSilver );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 可视化数据dwFeeSilverLeft	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwFeeSilverLeft]", "{0:d}", dwFeeSilverLeft );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 可视化数据llHP	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[llHP]", "{0:d}", llHP );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 可视化数据llMaxHP	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[llMaxHP]", "{0:d}", llMaxHP );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 可视化数据dwRemainBloodPercent	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwRemainBloodPercent]", "{0:d}", dwRemainBloodPercent );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// 可视化数据bLastHurtCountryID	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[bLastHurtCountryID]", "0x{0:x2}", bLastHurtCountryID );
			// bLastHurtCountryID is printed as two-digit hex rather than decimal, so a value of 10
			// shows as 0x0a.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
		{
			
			// Validates the array, wraps it in a read buffer and returns whatever the buffer
			// overload reports.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = getSizeInfo(srcBuf, ref sizeInfo );
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input without reading srcBuf, so
			// sizeInfo is never set.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}

/*
 * Holds a close flag plus two lists of cash-award records, astRecord and astRecordWx, each with
 * its own byte count and room for 10 records. pack and unpack use a variable layout in which each
 * count is followed by exactly that many records. load instead reads a fixed layout of 10 records
 * per list, whatever the counts say. Each record encodes itself through GlobalCashAwardActRecord's
 * matching method, receiving this object's buffer and cutVer. The byte-array overloads only
 * validate the array and wrap it in a TDR buffer.
 */
using System;
namespace net {
		public class GlobalCashAwardActData:IPackable, IUnpackable, tsf4g_csharp_interface {
		
		/// <summary>
		/// Both lists start with 10 created records each, so every slot a valid count can address
		/// already holds an object before the first pack.
		/// </summary>
		public GlobalCashAwardActData()
		{
			this.astRecord = new GlobalCashAwardActRecord[10];
			for(int i = 0; i < 10; ++i)
			{ 
				this.astRecord[i] = new GlobalCashAwardActRecord();
			}
			this.astRecordWx = new GlobalCashAwardActRecord[10];
			for(int i = 0; i < 10; ++i)
			{ 
				this.astRecordWx[i] = new GlobalCashAwardActRecord();
			}
		}
		
		/// <summary>
		/// Base and current version are both 1, so any cutVer passed in, 0 included, is clamped to
		/// 1 before encoding.
		/// </summary>
		public static readonly System.UInt32 BASEVERSION = 1;
		public static readonly System.UInt32 CURRVERSION = 1;
		public TdrError.ErrorType construct() {
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
						
			return _error; 
		}
		
		/// <summary>
		/// Rejects a null or empty array or a size past its end; on success buffer and usedSize are
		/// updated, and on failure both are left as passed.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {		
			if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))){		
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType _error = pack(ref destBuf, cutVer);
			
			if (_error == TdrError.ErrorType.TDR_NO_ERROR)	{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return _error;
		}
				

		    
		/// <summary>
		/// Writes the flag, bCnt, bCnt records, bCntWx and bCntWx records, in that order; for
		/// example bCnt 2 and bCntWx 0 give the flag, 2, two records and then 0.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer ) {
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) ||(GlobalCashAwardActData.CURRVERSION < cutVer)) {
				cutVer = GlobalCashAwardActData.CURRVERSION;
			}
			
			
			if (GlobalCashAwardActData.BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
				
			_error = destBuf.writeUInt8( bCloseFlag );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
				
			_error = destBuf.writeUInt8( bCnt );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			// The count byte is already in destBuf when this range check runs, so a count above 10
			// leaves it written when the error returns.
			if (10 < this.bCnt) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			// Guards against astRecord having been replaced by an array shorter than the count.
			if (this.astRecord.Length < this.bCnt) { return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;}
			
			// Only the first bCnt records are written; slots from bCnt up to 9 are left out of the
			// stream.
			for(int i = 0; i < bCnt; ++i)
			{
				_error = this.astRecord[i].pack(ref destBuf, cutVer);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			_error = destBuf.writeUInt8( bCntWx );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			if (10 < this.bCntWx) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			if (this.astRecordWx.Length < this.bCntWx) { return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;}
			
			for(int i = 0; i < bCntWx; ++i)
			{
				_error = this.astRecordWx[i].pack(ref destBuf, cutVer);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			return _error;
		}			
		    		
		/// <summary>
		/// usedSize is copied from the read buffer whether or not unpack succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {		
			if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))){		
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return _error;
		}
				

		    
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) ||(GlobalCashAwardActData.CURRVERSION < cutVer)) {
				cutVer = GlobalCashAwardActData.CURRVERSION;
			}
			
			
			if (GlobalCashAwardActData.BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
				
			_error = srcBuf.readUInt8( ref bCloseFlag );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
				
			_error = srcBuf.readUInt8( ref bCnt );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			// A count above 10 is refused before any record of that list is read.
			if (10 < this.bCnt) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			// The array is replaced only when it is shorter than the count; a longer array is
			// kept, and its slots at or past bCnt keep whatever they held before.
			if (this.astRecord.Length < this.bCnt) { this.astRecord = new GlobalCashAwardActRecord[this.bCnt];
		for(int i = 0; i < bCnt; ++i)
				{ 
					this.astRecord[i] = new GlobalCashAwardActRecord();
				}}
			for(int i = 0; i < bCnt; ++i)
			{
				_error = this.astRecord[i].unpack(ref srcBuf, cutVer);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			_error = srcBuf.readUInt8( ref bCntWx );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			// The second list follows the same bound of 10 and the same rule for growing the
			// array.
			if (10 < this.bCntWx) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			if (this.astRecordWx.Length < this.bCntWx) { this.astRecordWx = new GlobalCashAwardActRecord[this.bCntWx];
		for(int i = 0; i < bCntWx; ++i)
				{ 
					this.astRecordWx[i] = new GlobalCashAwardActRecord();
				}}
			for(int i = 0; i < bCntWx; ++i)
			{
				_error = this.astRecordWx[i].unpack(ref srcBuf, cutVer);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			return _error;
		}			
		    		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType _error = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return _error;
		}
		
    
		    
		/// <summary>
		/// Reads a fixed layout of flag, bCnt, 10 records, bCntWx and 10 records, so the counts
		/// never limit how many records are read and are not range-checked here.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer ) {
			// The nested record loads below receive this same srcBuf after disableEndian has been
			// called on it.
			srcBuf.disableEndian();
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) ||(GlobalCashAwardActData.CURRVERSION < cutVer)) {
				cutVer = GlobalCashAwardActData.CURRVERSION;
			}
			
			//check versoin
			if (GlobalCashAwardActData.BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
				
			_error = srcBuf.readUInt8( ref bCloseFlag );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
				
			_error = srcBuf.readUInt8( ref bCnt );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			// Only an array shorter than 10 is replaced, so all 10 slots exist before the loop
			// indexes them.
			if (this.astRecord.Length < 10) { this.astRecord = new GlobalCashAwardActRecord[10];
		for(int i = 0; i < 10; ++i)
				{ 
					this.astRecord[i] = new GlobalCashAwardActRecord();
				}}
			for(int i = 0; i < 10; ++i)
			{
				_error = this.astRecord[i].load(ref srcBuf, cutVer);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			_error = srcBuf.readUInt8( ref bCntWx );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			if (this.astRecordWx.Length < 10) { this.astRecordWx = new GlobalCashAwardActRecord[10];
		for(int i = 0; i < 10; ++i)
				{ 
					this.astRecordWx[i] = new GlobalCashAwardActRecord();
				}}
			for(int i = 0; i < 10; ++i)
			{
				_error = this.astRecordWx[i].load(ref srcBuf, cutVer);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			return _error;
		}

	    
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType _error = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return _error;
		}
				
			    
		/// <summary>
		/// Prints the flag and both counts as two-digit hex, then each non-null record under its
		/// list label and index, nested one indent deeper unless indent is negative, in which case
		/// it is passed through unchanged.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCloseFlag]", "0x{0:x2}", this.bCloseFlag);
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", this.bCnt);
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			// A count above 10 stops the output after the count line and returns
			// TDR_ERR_REFER_SURPASS_COUNT.
			if (10 < this.bCnt) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			for(int i = 0; i < this.bCnt; ++i)
			{
				// Null slots are skipped without printing anything for that index.
				if (null == this.astRecord[i]) { continue;}
				_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecord]", i, true);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
				if (0 > indent) {
					_error = this.astRecord[i].visualize(ref destBuf, indent, separator);
				} else {
					_error = this.astRecord[i].visualize(ref destBuf, indent + 1, separator);
				}
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCntWx]", "0x{0:x2}", this.bCntWx);
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			if (10 < this.bCntWx) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			for(int i = 0; i < this.bCntWx; ++i)
			{
				if (null == this.astRecordWx[i]) { continue;}
				_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecordWx]", i, true);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
				if (0 > indent) {
					_error = this.astRecordWx[i].visualize(ref destBuf, indent, separator);
				} else {
					_error = this.astRecordWx[i].visualize(ref destBuf, indent + 1, separator);
				}
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			return _error;
		}
			    
		/// <summary>
		/// Validates the array and then defers to the overload below, which always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if ((buffer.GetLength(0) == 0 || size > buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType _error = getSizeInfo(srcBuf,ref sizeInfo);
			
			return _error;
		}
		
    
		    
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
			    
		public System.Byte bCloseFlag;
		/// <summary>
		/// Number of astRecord entries used by pack, unpack and visualize; those methods refuse
		/// values above 10.
		/// </summary>
		public System.Byte bCnt;
		public GlobalCashAwardActRecord[] astRecord;
		/// <summary>
		/// Number of astRecordWx entries, bounded by 10 in the same way as bCnt.
		/// </summary>
		public System.Byte bCntWx;
		public GlobalCashAwardActRecord[] astRecordWx;
	}
}

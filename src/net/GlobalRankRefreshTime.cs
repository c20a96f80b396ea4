/*
 * Holds up to 10 pairs of rank type and refresh time in two parallel Int32 arrays that share a
 * single Int16 count, bCnt. pack and unpack write or read the count followed by bCnt values of
 * each array, all rank types first and then all refresh times. load instead reads the count
 * followed by 10 values of each array. pack, unpack and load reject a cutVer of 1 to 3, since this
 * type exists only from version 4, and visualize renders the same fields as text.
 */
using System;
namespace net {
		public class GlobalRankRefreshTime:IPackable, IUnpackable, tsf4g_csharp_interface {
		
		/// <summary>
		/// Both arrays start at length 10, the largest count the code accepts.
		/// </summary>
		public GlobalRankRefreshTime()
		{
			this.aiRankType = new System.Int32[10];
			this.aiRankRefreshTime = new System.Int32[10];
		}
		
		/// <summary>
		/// With base and current both 4, a cutVer of 0 or anything above 4 becomes 4, while 1 to 3
		/// fail with TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly System.UInt32 BASEVERSION = 4;
		public static readonly System.UInt32 CURRVERSION = 4;
		public TdrError.ErrorType construct() {
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
						
			return _error; 
		}
		
		/// <summary>
		/// Rejects a null or empty array or a size past its end; buffer and usedSize change only on
		/// success.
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
		/// Example: bCnt 2, rank types {5, 7} and times {100, 200} write the Int16 2 and then the
		/// Int32 values 5, 7, 100 and 200.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer ) {
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) ||(GlobalRankRefreshTime.CURRVERSION < cutVer)) {
				cutVer = GlobalRankRefreshTime.CURRVERSION;
			}
			
			
			if (GlobalRankRefreshTime.BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
				
			// The count is written before it is checked, so a count outside 0 to 10 is already in
			// destBuf when the error returns.
			_error = destBuf.writeInt16( bCnt );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			// bCnt is signed, so a negative count is refused as well as one above 10.
			if (0 > this.bCnt) { return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;}
			if (10 < this.bCnt) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			if (this.aiRankType.Length < this.bCnt) { return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;}
			for(int i = 0; i < bCnt; ++i)
			{
				_error = destBuf.writeInt32( aiRankType[i] );
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			
			// The second array reuses bCnt, so the same bounds and length test guard its values
			// too.
			if (0 > this.bCnt) { return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;}
			if (10 < this.bCnt) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			if (this.aiRankRefreshTime.Length < this.bCnt) { return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;}
			for(int i = 0; i < bCnt; ++i)
			{
				_error = destBuf.writeInt32( aiRankRefreshTime[i] );
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			return _error;
		}			
		    		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {		
			if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))){		
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
			
			// usedSize is copied from the read buffer whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return _error;
		}
				

		    
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) ||(GlobalRankRefreshTime.CURRVERSION < cutVer)) {
				cutVer = GlobalRankRefreshTime.CURRVERSION;
			}
			
			
			if (GlobalRankRefreshTime.BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
				
			_error = srcBuf.readInt16( ref bCnt );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			// A count outside 0 to 10 is refused before any array value is read.
			if (0 > this.bCnt) { return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;}
			if (10 < this.bCnt) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			// Only a shorter array is replaced; in a longer array the values past bCnt are left
			// from earlier use.
			if (this.aiRankType.Length < this.bCnt) { this.aiRankType = new System.Int32[this.bCnt];}
			for(int i = 0; i < bCnt; ++i)
			{
				_error = srcBuf.readInt32( ref aiRankType[i] );
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			
			if (0 > this.bCnt) { return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;}
			if (10 < this.bCnt) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			if (this.aiRankRefreshTime.Length < this.bCnt) { this.aiRankRefreshTime = new System.Int32[this.bCnt];}
			for(int i = 0; i < bCnt; ++i)
			{
				_error = srcBuf.readInt32( ref aiRankRefreshTime[i] );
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
		/// Reads the count and then exactly 10 values for each array, with no range check on the
		/// count, so the stream holds one Int16 followed by twenty Int32 values.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer ) {
			srcBuf.disableEndian();
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) ||(GlobalRankRefreshTime.CURRVERSION < cutVer)) {
				cutVer = GlobalRankRefreshTime.CURRVERSION;
			}
			
			//check versoin
			if (GlobalRankRefreshTime.BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
				
			_error = srcBuf.readInt16( ref bCnt );
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			// Only an array shorter than 10 is replaced, so indexes 0 to 9 are valid for the loop.
			if (this.aiRankType.Length < 10) { this.aiRankType = new System.Int32[10];}
			
			for(int i = 0; i < 10; ++i)
			{
				_error = srcBuf.readInt32( ref aiRankType[i] );
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			if (this.aiRankRefreshTime.Length < 10) { this.aiRankRefreshTime = new System.Int32[10];}
			
			for(int i = 0; i < 10; ++i)
			{
				_error = srcBuf.readInt32( ref aiRankRefreshTime[i] );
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
		/// Prints bCnt in decimal, then for each array a label from printArray, its first bCnt
		/// values each followed by a space, and the separator; for example types {5, 7} with bCnt 2
		/// give "5 7 " and then the separator.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "{0:d}", this.bCnt);
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			// A count outside 0 to 10 stops the output after the count line.
			if (0 > this.bCnt) { return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;}
			if (10 < this.bCnt) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			
			_error = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiRankType]", this.bCnt);
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			for(int i = 0; i < this.bCnt; ++i)
			{
				_error = destBuf.sprintf("{0:d} ", this.aiRankType[i]);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			_error = destBuf.sprintf("{0}", separator);
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			if (0 > this.bCnt) { return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;}
			if (10 < this.bCnt) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
			
			
			_error = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiRankRefreshTime]", this.bCnt);
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			
			for(int i = 0; i < this.bCnt; ++i)
			{
				_error = destBuf.sprintf("{0:d} ", this.aiRankRefreshTime[i]);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
			}
			_error = destBuf.sprintf("{0}", separator);
			if(_error != TdrError.ErrorType.TDR_NO_ERROR) { return _error;}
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
			    
		/// <summary>
		/// Shared count for both arrays; pack, unpack and visualize accept only 0 to 10.
		/// </summary>
		public System.Int16 bCnt;
		public System.Int32[] aiRankType;
		public System.Int32[] aiRankRefreshTime;
	}
}

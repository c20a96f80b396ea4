/*
 * Holds a two-way union whose active member is chosen by a selector argument: 1 picks the
 * cash-award activity data and 2 picks the rank refresh times. select is the shared dispatch point
 * and creates the chosen member on first use, so construct, load and visualize never meet a null
 * member, while pack treats a null member as an error. The byte-array overloads wrap the caller's
 * array in a TDR buffer and hand off to the buffer overloads. cutVer is clamped to CURRVERSION,
 * and selector 2 takes part in pack and unpack only from version 4 on.
 */
using System;
namespace net {
		public class GlobalAttrInfo {
		
		public GlobalAttrInfo()
		{
		}
		
				
		public static readonly System.UInt32 BASEVERSION = 1;
				
		public static readonly System.UInt32 CURRVERSION = 4;
				
		/// <summary>
		/// Lowest version that carries the rank refresh member; below it pack skips the member and
		/// unpack resets it through construct instead of reading it.
		/// </summary>
		public static readonly System.UInt32 VERSION_stGlobalRankRefreshTime = 4;
				   
		/// <summary>
		/// Any selector other than 1 or 2 yields null, which every caller treats as nothing to do
		/// and answers with TDR_NO_ERROR.
		/// </summary>
		public tsf4g_csharp_interface select(long selector) {
			if ((selector == 1))
			{
				if(this.stGlobalCashAwardActData == null) {this.stGlobalCashAwardActData = new GlobalCashAwardActData();}
				return this.stGlobalCashAwardActData;
			}	
			if ((selector == 2))
			{
				if(this.stGlobalRankRefreshTime == null) {this.stGlobalRankRefreshTime = new GlobalRankRefreshTime();}
				return this.stGlobalRankRefreshTime;
			}	
			return null; 
		}
		
		public TdrError.ErrorType construct(long selector) {
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface selfObj = this.select(selector);
			if (null != selfObj)
			{
				return selfObj.construct();
			}
			return _error; 
		}
		
		public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// An empty array, or a size larger than the array, is rejected before any buffer is
			// built.
			if ((buffer.GetLength(0) == 0 || size > buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType ret = this.pack(selector,ref destBuf, cutVer);
			
			// On failure buffer and usedSize keep the values the caller passed in.
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)	{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		
    
		    
		public TdrError.ErrorType pack(long selector,ref TdrWriteBuf destBuf,uint cutVer ) {
			// cutVer 0 means the current version; for example 9 becomes 4, while 2 stays 2.
			if ((cutVer == 0) ||(GlobalAttrInfo.CURRVERSION < cutVer)) {
				cutVer = GlobalAttrInfo.CURRVERSION;
			}
			if (GlobalAttrInfo.BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
				
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			// Selector 1 is written at any accepted version, selector 2 only when cutVer is at
			// least 4; selector 2 with cutVer 3, or an unknown selector, writes nothing and
			// returns TDR_NO_ERROR.
			if ((selector == 1) )
			{
				// Unlike select, pack does not create a missing member, so an unset union field
				// fails here.
				if(this.stGlobalCashAwardActData == null) { return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;}
				_error = this.stGlobalCashAwardActData.pack(ref destBuf, cutVer);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) {return _error;}
			}	
			else			
			if ((selector == 2) && (VERSION_stGlobalRankRefreshTime <= cutVer))
			{
				if(this.stGlobalRankRefreshTime == null) { return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;}
				_error = this.stGlobalRankRefreshTime.pack(ref destBuf, cutVer);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) {return _error;}
			}	
			
			return _error;		
		}
		
    		
		public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer.GetLength(0) == 0 || size > buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = this.unpack(selector,ref srcBuf, cutVer);
			
			// usedSize is taken from the read buffer whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
    
		    
		public TdrError.ErrorType unpack(long selector,ref TdrReadBuf srcBuf,uint cutVer ) {
			if ((cutVer == 0) ||(GlobalAttrInfo.CURRVERSION < cutVer)) {
				cutVer = GlobalAttrInfo.CURRVERSION;
			}
			if (GlobalAttrInfo.BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
				
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if ((selector == 1) )
			{				
				if (this.stGlobalCashAwardActData == null) { this.stGlobalCashAwardActData = new GlobalCashAwardActData(); }
				_error = this.stGlobalCashAwardActData.unpack(ref srcBuf, cutVer);
				if(_error != TdrError.ErrorType.TDR_NO_ERROR) {return _error;}
			}
			else			
			
			if ((selector == 2) )
			{				
				// At versions below 4 the stream holds no rank refresh member, so it is created if
				// needed and reset through construct rather than read from srcBuf.
				if (VERSION_stGlobalRankRefreshTime <= cutVer )
				{
					if (this.stGlobalRankRefreshTime == null) { this.stGlobalRankRefreshTime = new GlobalRankRefreshTime(); }
					_error = this.stGlobalRankRefreshTime.unpack(ref srcBuf, cutVer);
					if(_error != TdrError.ErrorType.TDR_NO_ERROR) {return _error;}
				}
				else
				{
					if (this.stGlobalRankRefreshTime == null) { this.stGlobalRankRefreshTime = new GlobalRankRefreshTime(); }
					_error = this.stGlobalRankRefreshTime.construct();
					if(_error != TdrError.ErrorType.TDR_NO_ERROR) {return _error;}}
			}				
			
			return _error;		
		}			
		    		
		public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer.GetLength(0) == 0 || size > buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = this.load(selector,ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
    
		    
		public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer) {
			// disableEndian runs before the version check, so it is applied even when the load
			// then fails on cutVer.
			srcBuf.disableEndian();
			if ((cutVer == 0) ||(GlobalAttrInfo.CURRVERSION < cutVer)) {
				cutVer = GlobalAttrInfo.CURRVERSION;
			}
			//check version
			if (GlobalAttrInfo.BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer is clamped only against this class's limits; with selector 2 and cutVer 1 to
			// 3, GlobalRankRefreshTime's own base version of 4 makes its load return
			// TDR_ERR_CUTVER_TOO_SMALL.
			tsf4g_csharp_interface selfObj = this.select(selector);
			if (null != selfObj)
			{
				return selfObj.load(ref srcBuf, cutVer);
			}
			return _error;		
		}

	    
		public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator) {
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = this.visualize(selector, ref visualBuf, indent, separator);
			// The text is copied to buffer even when visualize reports an error.
			buffer = visualBuf.getVisualBuf();
			return ret;
		}
				
			    
		public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface selfObj = this.select(selector);
			if (null != selfObj)
			{
				return selfObj.visualize(ref destBuf, indent, separator);
			}
			return _error;		
		}
		
					    
		public GlobalCashAwardActData stGlobalCashAwardActData;
		
		public GlobalRankRefreshTime stGlobalRankRefreshTime;
		
	}
}

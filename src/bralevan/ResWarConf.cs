/*
 * Holds three independent configuration records, each decoded the same way from a TDR read buffer.
 * TripodNpcConf has two Int32 ids, C_TripodPosConf has an id, a map id and two Int32 coordinates,
 * and WarBtnConfData has twenty-five Int32 fields. In each class the byte-array load validates the
 * array, wraps it in a TdrReadBuf and calls the buffer-based load, which clamps cutVer and reads
 * the fields in declaration order. None of the classes refers to another, so each loads alone.
 */
namespace bralevan
{
using tsf4g_tdr_csharp = net;
using tsf4g_tdr_csharp;

/// <summary>
/// Record of iCountryID and iNpcID, read as two consecutive Int32 values, 8 bytes in all.
/// </summary>
public class TripodNpcConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
	public TripodNpcConf()
	{
	}
	
	public readonly static uint BASEVERSION = 1;
	public readonly static uint CURRVERSION = 1;
	/// <summary>
	/// construct() does nothing and returns TDR_NO_ERROR, so every field stays zero until load
	/// runs.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		return ret;
	}
	
	/**
	*@interface	load
	*@param[in,out]	buffer	外部传入指向数据缓冲区的指针，tdr将数据解释到对应结构变量中。
	*@param[in]		buffer	外部传入数据缓冲区的有效数据大小，以字节为单位
	*@param[in,out]	usedSize tdr内部使用的数据的大小
	*@return		成功则返回0，否则参见错误码。

	*@brief			根据TDR数据描述,引导读取网络数字节序的定长buffer到类语言结构。
	*/		  
	public tsf4g_tdr_csharp.TdrError.ErrorType load(
			ref byte[]			buffer, 
			int				size, 
			ref int			usedSize, 
			uint			cutVer ) 
	{
                // Rejects a null or empty array, or a size beyond the array's length, with
                // TDR_ERR_INVALID_BUFFER_PARAMETER. No TdrReadBuf is built in that case, and
                // usedSize keeps its incoming value.
                if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
                tsf4g_tdr_csharp.TdrError.ErrorType ret=load( ref srcBuf, cutVer );

		// usedSize is copied from the read buffer even when ret carries an error.
		usedSize=srcBuf.getUsedSize();
		return ret;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf   srcBuf, uint cutVer ) 
        {
                       
		srcBuf.disableEndian();
	
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if(cutVer==0 || CURRVERSION < cutVer)
		    cutVer = CURRVERSION;
		if(BASEVERSION > cutVer)
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
		//0
		ret=srcBuf.readInt32(ref this.iCountryID);

		// iNpcID is read only if iCountryID was read without error.
		if (ret != 0)
			return ret;
		
		//1
		ret=srcBuf.readInt32(ref this.iNpcID);

		if (ret != 0)
			return ret;
		
  		return ret;
	}
 
	/*step1: 成员定义*/
	public int iCountryID ;
	public int iNpcID ;
	
};

/// <summary>
/// Position record of ID and MapID, then PosX and PosZ, all Int32, 16 bytes when each Int32 is 4
/// bytes. There is no Y coordinate among the reads.
/// </summary>
public class C_TripodPosConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
	public C_TripodPosConf()
	{
	}
	
	public readonly static uint BASEVERSION = 1;
	public readonly static uint CURRVERSION = 1;
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		return ret;
	}
	
	/**
	*@interface	load
	*@param[in,out]	buffer	外部传入指向数据缓冲区的指针，tdr将数据解释到对应结构变量中。
	*@param[in]		buffer	外部传入数据缓冲区的有效数据大小，以字节为单位
	*@param[in,out]	usedSize tdr内部使用的数据的大小
	*@return		成功则返回0，否则参见错误码。

	*@brief			根据TDR数据描述,引导读取网络数字节序的定长buffer到类语言结构。
	*/		  
	public tsf4g_tdr_csharp.TdrError.ErrorType load(
			ref byte[]			buffer, 
			int				size, 
			ref int			usedSize, 
			uint			cutVer ) 
	{
                if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
                tsf4g_tdr_csharp.TdrError.ErrorType ret=load( ref srcBuf, cutVer );

		usedSize=srcBuf.getUsedSize();
		return ret;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf   srcBuf, uint cutVer ) 
        {
                       
		srcBuf.disableEndian();
	
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 means the current version, and any value above CURRVERSION is lowered to
		// it, so 0, 1 and 2 all load as version 1.
		if(cutVer==0 || CURRVERSION < cutVer)
		    cutVer = CURRVERSION;
		if(BASEVERSION > cutVer)
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
		//0
		ret=srcBuf.readInt32(ref this.ID);

		if (ret != 0)
			return ret;
		
		//1
		ret=srcBuf.readInt32(ref this.MapID);

		if (ret != 0)
			return ret;
		
		//2
		ret=srcBuf.readInt32(ref this.PosX);

		// PosX and PosZ are read as Int32, so positions arrive as whole numbers.
		if (ret != 0)
			return ret;
		
		//3
		ret=srcBuf.readInt32(ref this.PosZ);

		if (ret != 0)
			return ret;
		
  		return ret;
	}
 
	/*step1: 成员定义*/
	public int ID ;
	public int MapID ;
	public int PosX ;
	public int PosZ ;
	
};

/// <summary>
/// Twenty-five Int32 fields read back to back, 100 bytes in a complete record at 4 bytes each.
/// Fields named like text, such as strWarName, againstText and strUrl, are still plain Int32 values
/// here.
/// </summary>
public class WarBtnConfData : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
	public WarBtnConfData()
	{
	}
	
	public readonly static uint BASEVERSION = 1;
	public readonly static uint CURRVERSION = 1;
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		return ret;
	}
	
	/**
	*@interface	load
	*@param[in,out]	buffer	外部传入指向数据缓冲区的指针，tdr将数据解释到对应结构变量中。
	*@param[in]		buffer	外部传入数据缓冲区的有效数据大小，以字节为单位
	*@param[in,out]	usedSize tdr内部使用的数据的大小
	*@return		成功则返回0，否则参见错误码。

	*@brief			根据TDR数据描述,引导读取网络数字节序的定长buffer到类语言结构。
	*/		  
	public tsf4g_tdr_csharp.TdrError.ErrorType load(
			ref byte[]			buffer, 
			int				size, 
			ref int			usedSize, 
			uint			cutVer ) 
	{
                // size may equal the array length. A size one past it, for example 101 for a
                // 100-byte array, is rejected with TDR_ERR_INVALID_BUFFER_PARAMETER.
                if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
                tsf4g_tdr_csharp.TdrError.ErrorType ret=load( ref srcBuf, cutVer );

		usedSize=srcBuf.getUsedSize();
		return ret;
	}
	
	/// <summary>
	/// Reads directly from the caller's TdrReadBuf, taken by ref, so this record can be decoded
	/// from a buffer that other records are also read from.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf   srcBuf, uint cutVer ) 
        {
                       
		srcBuf.disableEndian();
	
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if(cutVer==0 || CURRVERSION < cutVer)
		    cutVer = CURRVERSION;
		if(BASEVERSION > cutVer)
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
		//0
		ret=srcBuf.readInt32(ref this.strWarName);

		// Any failed read returns at once. A failure at iNoticeID, the fifth field, returns before
		// the remaining twenty fields are read; the first four hold new values and the rest keep
		// their prior ones.
		if (ret != 0)
			return ret;
		
		//1
		ret=srcBuf.readInt32(ref this.iWarType);

		if (ret != 0)
			return ret;
		
		//2
		ret=srcBuf.readInt32(ref this.iPriority);

		if (ret != 0)
			return ret;
		
		//3
		ret=srcBuf.readInt32(ref this.iGroupType);

		if (ret != 0)
			return ret;
		
		//4
		ret=srcBuf.readInt32(ref this.iNoticeID);

		if (ret != 0)
			return ret;
		
		//5
		ret=srcBuf.readInt32(ref this.againstText);

		if (ret != 0)
			return ret;
		
		//6
		ret=srcBuf.readInt32(ref this.iInitialLevelLimit);

		if (ret != 0)
			return ret;
		
		//7
		ret=srcBuf.readInt32(ref this.iSignUpOnLevelLimit);

		if (ret != 0)
			return ret;
		
		//8
		ret=srcBuf.readInt32(ref this.iFightingLevelLimit);

		if (ret != 0)
			return ret;
		
		//9
		ret=srcBuf.readInt32(ref this.iInitialTextID);

		if (ret != 0)
			return ret;
		
		//10
		ret=srcBuf.readInt32(ref this.iInitialBtnTextID);

		if (ret != 0)
			return ret;
		
		//11
		ret=srcBuf.readInt32(ref this.iInitialBtnClickClose);

		if (ret != 0)
			return ret;
		
		//12
		ret=srcBuf.readInt32(ref this.iSignUpOffTextID);

		if (ret != 0)
			return ret;
		
		//13
		ret=srcBuf.readInt32(ref this.iSignUpOffBtnTextID);

		if (ret != 0)
			return ret;
		
		//14
		ret=srcBuf.readInt32(ref this.iSignUpOffBtnClickClose);

		if (ret != 0)
			return ret;
		
		//15
		ret=srcBuf.readInt32(ref this.iSignUpOnTextID);

		if (ret != 0)
			return ret;
		
		//16
		ret=srcBuf.readInt32(ref this.iSignUpOnBtnTextID);

		if (ret != 0)
			return ret;
		
		//17
		ret=srcBuf.readInt32(ref this.iSignUpOnBtnClickClose);

		if (ret != 0)
			return ret;
		
		//18
		ret=srcBuf.readInt32(ref this.iFightReadyTextID);

		if (ret != 0)
			return ret;
		
		//19
		ret=srcBuf.readInt32(ref this.iFightReadyBtnTextID);

		if (ret != 0)
			return ret;
		
		//20
		ret=srcBuf.readInt32(ref this.iFightingTextID);

		if (ret != 0)
			return ret;
		
		//21
		ret=srcBuf.readInt32(ref this.iFightingBtnTextID);

		if (ret != 0)
			return ret;
		
		//22
		ret=srcBuf.readInt32(ref this.iForbidDianZan);

		if (ret != 0)
			return ret;
		
		//23
		ret=srcBuf.readInt32(ref this.iWxdeeplink);

		if (ret != 0)
			return ret;
		
		//24
		ret=srcBuf.readInt32(ref this.strUrl);

		if (ret != 0)
			return ret;
		
  		// Reaching this return means all 25 reads returned zero, so every field holds data from
  		// this load.
  		return ret;
	}
 
	/*step1: 成员定义*/
	public int strWarName ;
	public int iWarType ;
	public int iPriority ;
	public int iGroupType ;
	public int iNoticeID ;
	public int againstText ;
	public int iInitialLevelLimit ;
	public int iSignUpOnLevelLimit ;
	public int iFightingLevelLimit ;
	public int iInitialTextID ;
	public int iInitialBtnTextID ;
	public int iInitialBtnClickClose ;
	public int iSignUpOffTextID ;
	public int iSignUpOffBtnTextID ;
	public int iSignUpOffBtnClickClose ;
	public int iSignUpOnTextID ;
	public int iSignUpOnBtnTextID ;
	public int iSignUpOnBtnClickClose ;
	public int iFightReadyTextID ;
	public int iFightReadyBtnTextID ;
	public int iFightingTextID ;
	public int iFightingBtnTextID ;
	public int iForbidDianZan ;
	public int iWxdeeplink ;
	public int strUrl ;
	
};

}

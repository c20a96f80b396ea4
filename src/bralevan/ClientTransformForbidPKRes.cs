/*
 * Decodes a record made of TransID, the Int32 ForbidPKTransCount and a fixed block of Int32 slots
 * in ForbidPKTransID. The constructor sizes that array to MAX_FORBIDPK_TRANSCOUNT (15). The
 * buffer-based load then fills the array slot by slot from the same TdrReadBuf, right after the
 * two leading Int32 fields, stopping at the first error.
 */
namespace bralevan
{
using tsf4g_tdr_csharp = net;
using tsf4g_tdr_csharp;

public class ClientTransformForbidPKRes : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
	public ClientTransformForbidPKRes()
	{
		ForbidPKTransID = new int[MAX_FORBIDPK_TRANSCOUNT];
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
		if(cutVer==0 || CURRVERSION < cutVer)
		    cutVer = CURRVERSION;
		if(BASEVERSION > cutVer)
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
		//0
		ret=srcBuf.readInt32(ref this.TransID);

		if (ret != 0)
			return ret;
		
		//1
		ret=srcBuf.readInt32(ref this.ForbidPKTransCount);

		if (ret != 0)
			return ret;
		
		//2
		for( int refix2=0; refix2<ForbidPKTransID.GetLength(0); refix2++ )
		{
			
			// The loop length is the array's length, not ForbidPKTransCount. With the default 15
			// slots and a count of 3, all 15 Int32 values are still read, making 68 bytes together
			// with the two leading fields. Replacing the public array with one of another length
			// changes how many values are read.
			ret=srcBuf.readInt32(ref this.ForbidPKTransID[refix2]);

		if (ret != 0)
			return ret;
			
		}
		
  		return ret;
	}
 
	/*step1: 成员定义*/
	public int TransID ;
	public int ForbidPKTransCount ;
	public int[] ForbidPKTransID ;
public readonly static uint MAX_FORBIDPK_TRANSCOUNT = 15;
	
};

}

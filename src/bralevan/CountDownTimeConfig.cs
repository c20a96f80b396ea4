/*
 * Decodes a countdown entry made of three fields: the Int32 iTimerID, the text szShowedText and
 * the Int32 iCountDownSeconds. The text is read as a C string into a byte array of
 * LENGTH_szShowedText (20). The constructor allocates that 20-byte array. The buffer-based load
 * reads the three fields in order from one TdrReadBuf and stops at the first error.
 */
namespace bralevan
{
using tsf4g_tdr_csharp = net;
using tsf4g_tdr_csharp;

public class CountDownTimeConfig : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
	public CountDownTimeConfig()
	{
		szShowedText = new byte[LENGTH_szShowedText];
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
		ret=srcBuf.readInt32(ref this.iTimerID);

		if (ret != 0)
			return ret;
		
		//1
		int bufszszShowedText=(int)LENGTH_szShowedText;
		// The array is public and can be replaced between loads. If it is shorter than 20, say 5
		// bytes, it is swapped for a fresh 20-byte array so readCString has room for the full
		// limit; a longer array is kept as it is.
		if(szShowedText.GetLength(0) < bufszszShowedText) { szShowedText=new byte[LENGTH_szShowedText]; }

		// readCString receives the array by ref with 20 as its limit, so szShowedText may refer to
		// a different array after this call.
		ret=srcBuf.readCString( ref szShowedText, bufszszShowedText);

		if (ret != 0)
			return ret;
		
		//2
		ret=srcBuf.readInt32(ref this.iCountDownSeconds);

		if (ret != 0)
			return ret;
		
  		return ret;
	}
 
	/*step1: 成员定义*/
	public int iTimerID ;
	public byte[] szShowedText ;
public readonly static uint LENGTH_szShowedText = 20;
	public int iCountDownSeconds ;
	
};

}

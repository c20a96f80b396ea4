/*
 * Decodes a war honor record together with a fixed set of award entries. ResWarHonor reads six
 * header fields: three signed bytes via readInt8 and three Int32 values. It then calls
 * ResWarHonorAwardInfo.load on each AwardInfo element, passing the same TdrReadBuf and its already
 * clamped cutVer, so the award bytes are read right after HonorDesc. Each ResWarHonorAwardInfo is
 * a 5-byte entry of a UInt8 AwardType and an Int32 AwardDesc.
 */
namespace bralevan
{
using tsf4g_tdr_csharp = net;
using tsf4g_tdr_csharp;

public class ResWarHonorAwardInfo : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
	public ResWarHonorAwardInfo()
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
		if(cutVer==0 || CURRVERSION < cutVer)
		    cutVer = CURRVERSION;
		if(BASEVERSION > cutVer)
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
		//0
		ret=srcBuf.readUInt8(ref this.AwardType);

		// AwardType is a single unsigned byte, so AwardDesc begins one byte into the entry.
		if (ret != 0)
			return ret;
		
		//1
		ret=srcBuf.readInt32(ref this.AwardDesc);

		if (ret != 0)
			return ret;
		
  		return ret;
	}
 
	/*step1: 成员定义*/
	public byte AwardType ;
	public int AwardDesc ;
	
};

public class ResWarHonor : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
	public ResWarHonor()
	{
		// All five slots get fresh ResWarHonorAwardInfo objects here, because load calls load on
		// each element and creates none itself.
		AwardInfo = new ResWarHonorAwardInfo[MAX_AWARD_COUNT];
		for(int i0=0; i0<MAX_AWARD_COUNT; ++i0)
		{
			AwardInfo[i0] = new ResWarHonorAwardInfo();
		}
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
		// The clamped cutVer, 1 while CURRVERSION is 1, is what each nested AwardInfo load
		// receives, so the nested clamp leaves it unchanged.
		if(cutVer==0 || CURRVERSION < cutVer)
		    cutVer = CURRVERSION;
		if(BASEVERSION > cutVer)
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
		//0
		ret=srcBuf.readInt8(ref this.HonorID);

		if (ret != 0)
			return ret;
		
		//1
		ret=srcBuf.readInt32(ref this.HonorIcon);

		if (ret != 0)
			return ret;
		
		//2
		ret=srcBuf.readInt32(ref this.HonorTitle);

		if (ret != 0)
			return ret;
		
		//3
		ret=srcBuf.readInt8(ref this.HonorLevel);

		if (ret != 0)
			return ret;
		
		//4
		ret=srcBuf.readInt8(ref this.MaxHonorLevel);

		if (ret != 0)
			return ret;
		
		//5
		ret=srcBuf.readInt32(ref this.HonorDesc);

		if (ret != 0)
			return ret;
		
		//6
		for( int refix6=0; refix6<AwardInfo.Length; refix6++ )
		{
			
			// The loop runs over AwardInfo.Length, not MAX_AWARD_COUNT, so replacing the public
			// array changes how many awards are read. With the default 5, the record is 15 header
			// bytes plus 5 × 5 award bytes, 40 in total. A failing award stops the loop and
			// returns its error, leaving later awards unread.
			ret=AwardInfo[refix6].load( ref srcBuf, cutVer );
		if (ret != 0)
			return ret;
			
		}
		
  		return ret;
	}
 
	/*step1: 成员定义*/
	public sbyte HonorID ;
	public int HonorIcon ;
	public int HonorTitle ;
	/// <summary>
	/// HonorLevel and MaxHonorLevel, like HonorID, are sbyte fields read with readInt8. Each holds
	/// -128 to 127, so a stored byte 0xFF reads as -1.
	/// </summary>
	public sbyte HonorLevel ;
	public sbyte MaxHonorLevel ;
	public int HonorDesc ;
	public ResWarHonorAwardInfo[] AwardInfo ;
public readonly static uint MAX_AWARD_COUNT = 5;
	
};

}

/*
 * Decodes a thirteen-field record from a TDR read buffer in declaration order: nine Int32 values,
 * a Float for modelHeight, a UInt8 for forbidUseHpItem, then two more Int32 values. The byte-array
 * load validates the buffer, wraps it and delegates to the buffer-based load. All reads in that
 * load advance the same TdrReadBuf, so reordering any read shifts every field after it.
 */
namespace bralevan
{
using tsf4g_tdr_csharp = net;
using tsf4g_tdr_csharp;

public class ClientTransData : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
	public ClientTransData()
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
		ret=srcBuf.readInt32(ref this.transID);

		if (ret != 0)
			return ret;
		
		//1
		ret=srcBuf.readInt32(ref this.transModelId);

		if (ret != 0)
			return ret;
		
		//2
		ret=srcBuf.readInt32(ref this.transIconId);

		if (ret != 0)
			return ret;
		
		//3
		ret=srcBuf.readInt32(ref this.attackSkillId);

		if (ret != 0)
			return ret;
		
		//4
		ret=srcBuf.readInt32(ref this.skillId01);

		if (ret != 0)
			return ret;
		
		//5
		ret=srcBuf.readInt32(ref this.skillId02);

		if (ret != 0)
			return ret;
		
		//6
		ret=srcBuf.readInt32(ref this.skillId03);

		if (ret != 0)
			return ret;
		
		//7
		ret=srcBuf.readInt32(ref this.canCancel);

		if (ret != 0)
			return ret;
		
		//8
		ret=srcBuf.readInt32(ref this.stateRelated);

		if (ret != 0)
			return ret;
		
		//9
		ret=srcBuf.readFloat(ref this.modelHeight);

		// modelHeight is the only Float in the record. An error here returns before
		// forbidUseHpItem, effectId and showLevel are read.
		if (ret != 0)
			return ret;
		
		//10
		ret=srcBuf.readUInt8(ref this.forbidUseHpItem);

		// forbidUseHpItem is one byte, so effectId starts at byte offset 41 (nine Int32 at 36
		// bytes, plus 4 for the Float, plus 1) rather than on a 4-byte boundary.
		if (ret != 0)
			return ret;
		
		//11
		ret=srcBuf.readInt32(ref this.effectId);

		if (ret != 0)
			return ret;
		
		//12
		ret=srcBuf.readInt32(ref this.showLevel);

		if (ret != 0)
			return ret;
		
  		// Summing the reads at 4 bytes per Int32 or Float and 1 per UInt8 gives 9×4 + 4 + 1 + 2×4
  		// = 49 bytes for a complete record.
  		return ret;
	}
 
	/*step1: 成员定义*/
	public int transID ;
	public int transModelId ;
	public int transIconId ;
	public int attackSkillId ;
	public int skillId01 ;
	public int skillId02 ;
	public int skillId03 ;
	public int canCancel ;
	public int stateRelated ;
	public float modelHeight ;
	public byte forbidUseHpItem ;
	public int effectId ;
	public int showLevel ;
	
};

}

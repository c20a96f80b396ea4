// auto generated, DO NOT EDIT! <ALL>
using System.Xml.XPath;
using tsf4g_tdr_csharp;

namespace pelnelix
{
public class ExtraQuestionAwark :tsf4g_csharp_interface
{
	public ExtraQuestionAwark()
	{
		AwarkMoney = new AwarkNubric[2];
		for (int i = 0; i < 2; ++i)
		{
			AwarkMoney[i] = new AwarkNubric();
		}
		this.AwarkItem = new AwarkItem[3];
		for (int i = 0; i < 3; ++i)
		{
			this.AwarkItem[i] = new AwarkItem();
		}
	}

	public int AnswerType;
	public int LevelSec;
	public int TotalQuestion;
	public int AwarkNode;
	public AwarkNubric[] AwarkMoney;
	public AwarkItem[] AwarkItem;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size , ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref this.AnswerType);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref this.LevelSec);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref this.TotalQuestion);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref this.AwarkNode);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		for (int i0 = 0; i0 < 2; ++i0 )
		{
			ret = AwarkMoney[i0].load(ref srcBuf, cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		for (int i0 = 0; i0 < 3; ++i0 )
		{
			ret = this.AwarkItem[i0].load(ref srcBuf, cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}

		return ret;
	}
};

}

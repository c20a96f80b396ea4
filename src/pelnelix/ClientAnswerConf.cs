// auto generated, DO NOT EDIT! <ALL>
using System.Xml.XPath;
using tsf4g_tdr_csharp;

namespace pelnelix
{
public class ClientAnswerConf :tsf4g_csharp_interface
{
	public ClientAnswerConf()
	{
		Answers = new byte[4][];
		for (int i = 0; i < 4; ++i)
		{
			Answers[i] = new byte[128];
		}
	}

	public int QuestionLibNo;
	public int QuestionNo;
	public int QuestionName;
	public int QuestionDes;
	public byte[][] Answers;
	public int RightAswer;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public static readonly uint LENGTH_Answers = 128;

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

		ret = srcBuf.readInt32(ref this.QuestionLibNo);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref this.QuestionNo);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref this.QuestionName);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref this.QuestionDes);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		for (int i0 = 0; i0 < 4; ++i0 )
		{
		{
			int count = 128;
			if(Answers[i0].GetLength(0) < count)
			{
				Answers[i0] = new byte[LENGTH_Answers];
			}
			ret = srcBuf.readCString(ref Answers[i0], count);
		}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		ret = srcBuf.readInt32(ref this.RightAswer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}
};

}

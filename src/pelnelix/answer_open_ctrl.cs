// auto generated, DO NOT EDIT! <ALL>
using System.Xml.XPath;
using tsf4g_tdr_csharp;

namespace pelnelix
{
public class AnswerTime :tsf4g_csharp_interface
{
	public AnswerTime()
	{
		Start = new byte[10];
		End = new byte[10];
	}

	public byte[] Start;
	public byte[] End;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public static readonly uint LENGTH_Start = 10;
	public static readonly uint LENGTH_End = 10;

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
	{
			int count = 10;
			if(Start.GetLength(0) < count)
			{
				Start = new byte[LENGTH_Start];
			}
		ret = srcBuf.readCString(ref Start, count);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}
	{
			int count = 10;
			if(End.GetLength(0) < count)
			{
				End = new byte[LENGTH_End];
			}
		ret = srcBuf.readCString(ref End, count);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}

		return ret;
	}
};

public class AnswerOpenCtrl :tsf4g_csharp_interface
{
	public AnswerOpenCtrl()
	{
		TimeCtrl = new AnswerTime[4];
		for (int i = 0; i < 4; ++i)
		{
			TimeCtrl[i] = new AnswerTime();
		}
	}

	public int AnswerType;
	public AnswerTime[] TimeCtrl;
	public int QuestionNum;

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
		for (int i0 = 0; i0 < 4; ++i0 )
		{
			ret = TimeCtrl[i0].load(ref srcBuf, cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		ret = srcBuf.readInt32(ref this.QuestionNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}
};

}

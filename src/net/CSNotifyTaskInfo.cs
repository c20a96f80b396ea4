namespace net
{
	/// <summary>
	/// Wire order: stMainTask, the 16-bit count shDoneTaskNum, that many DoneTaskInfo records (0 to
	/// 100), stLastDoneMainTask, every element of astInfoList, then the 16-bit shTaskNum.
	/// </summary>
	public class CSNotifyTaskInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TaskInfo stMainTask;
		public short shDoneTaskNum;
		public DoneTaskInfo[] astDoneTaskList;
		public TaskInfo stLastDoneMainTask;
		public TaskInfo[] astInfoList;
		public short shTaskNum;

		public CSNotifyTaskInfo()
		{
			stMainTask = new TaskInfo();
			// The done list is pre-filled to its capacity of 100 and the info list to 30, so every
			// slot is non-null.
			astDoneTaskList = new DoneTaskInfo[100];
			for(int i = 0; i < 100; ++i)
				astDoneTaskList[i] = new DoneTaskInfo();
			stLastDoneMainTask = new TaskInfo();
			astInfoList = new TaskInfo[30];
			for(int i = 0; i < 30; ++i)
				astInfoList[i] = new TaskInfo();
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			// Nested structs are packed with the clamped cutVer, in field order.
			ret = stMainTask.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt16(shDoneTaskNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count is signed 16-bit. Negative values are rejected before the upper bound, and
			// both checks run after the count has already been written.
			if(0 > shDoneTaskNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < shDoneTaskNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			if(astDoneTaskList.Length < (int)shDoneTaskNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i = 0; i < (int)shDoneTaskNum; ++i)
			{
				ret = astDoneTaskList[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = stLastDoneMainTask.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// astInfoList has no count on the wire. Every element of the array is packed, so its
			// length fixes the message size; the default array always sends 30 entries. shTaskNum
			// comes after the list and does not limit it.
			for(int i = 0; i < astInfoList.Length; ++i)
			{
				ret = astInfoList[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = destBuf.writeInt16(shTaskNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = stMainTask.unpack(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt16(ref shDoneTaskNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > shDoneTaskNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < shDoneTaskNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array only grows, and then to exactly shDoneTaskNum. Entries past the count in a
			// longer array keep earlier values.
			if(astDoneTaskList.Length < (int)shDoneTaskNum)
			{
				astDoneTaskList = new DoneTaskInfo[(int)shDoneTaskNum];
				for(int i = 0; i < (int)shDoneTaskNum; ++i)
					astDoneTaskList[i] = new DoneTaskInfo();
			}
			for(int i = 0; i < (int)shDoneTaskNum; ++i)
			{
				ret = astDoneTaskList[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = stLastDoneMainTask.unpack(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(astInfoList.Length < astInfoList.Length)
			{
				astInfoList = new TaskInfo[astInfoList.Length];
				for(int i = 0; i < astInfoList.Length; ++i)
					astInfoList[i] = new TaskInfo();
			}
			// As many TaskInfo entries are read as the array currently holds. Sender and receiver
			// must therefore agree on its length, 30 by default.
			for(int i = 0; i < astInfoList.Length; ++i)
			{
				ret = astInfoList[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			// shTaskNum is read last and has no effect on how many info entries were read.
			ret = srcBuf.readInt16(ref shTaskNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = stMainTask.load(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt16(ref shDoneTaskNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load does not range-check shDoneTaskNum, and it always reads 100 done-task entries
			// regardless of the count.
			if(astDoneTaskList.Length < 100)
			{
				astDoneTaskList = new DoneTaskInfo[100];
				for(int i = 0; i < 100; ++i)
					astDoneTaskList[i] = new DoneTaskInfo();
			}
			for(int i = 0; i < 100; ++i)
			{
				ret = astDoneTaskList[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = stLastDoneMainTask.load(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(30 < 30)
			{
				astInfoList = new TaskInfo[30];
				for(int i = 0; i < 30; ++i)
					astInfoList[i] = new TaskInfo();
			}
			// load always reads 30 info entries rather than using the array length as pack and
			// unpack do.
			for(int i = 0; i < 30; ++i)
			{
				ret = astInfoList[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readInt16(ref shTaskNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMainTask]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stMainTask.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shDoneTaskNum]", "{0:d}", shDoneTaskNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The same bounds as pack apply. An out-of-range count stops the dump before any list
			// entries are printed.
			if(0 > shDoneTaskNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < shDoneTaskNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < (int)shDoneTaskNum; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDoneTaskList]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = astDoneTaskList[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLastDoneMainTask]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stLastDoneMainTask.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Every element of astInfoList is printed, which matches what pack sends.
			for(int i = 0; i < astInfoList.Length; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInfoList]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = astInfoList[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shTaskNum]", "{0:d}", shTaskNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return getSizeInfo(srcBuf, ref sizeInfo);
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}

/*
 * Holds a MingJiangID byte, a 20-byte name field and ten AttrNode entries, and loads them from
 * binary data. The constructor allocates the name array and all ten AttrNode objects. The buffer
 * load reads the ID, then the name through readCString, then has each AttrNode read its ID and
 * Value from the same TdrReadBuf in index order.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class C_MingJiangSuiteDefine : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public C_MingJiangSuiteDefine ()
        {
			this.MingJiangName = new byte[LENGTH_MingJiangName];
			// All ten entries must exist before load is called, because load calls Attrs[i].load
			// for i from 0 to 9 without a null or length check.
			this.Attrs = new AttrNode[10];
			for (int i = 0; i < 10; i++) {
				this.Attrs[i] = new AttrNode();
			}
        }

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte MingJiangID;
		public static readonly uint LENGTH_MingJiangName = 20;
		public byte[] MingJiangName;
		public AttrNode[] Attrs;

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf stBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref stBuf, cutVer);
			usedSize = stBuf.getUsedSize();
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref this.MingJiangID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			unchecked {
				int iMingJiangNameCount = 20;
				// If MingJiangName was replaced with a shorter array, it is reallocated at
				// LENGTH_MingJiangName (20) before readCString is called with a count of 20. A
				// longer array is kept.
				if (this.MingJiangName.GetLength(0) < iMingJiangNameCount)
				{
					this.MingJiangName = new byte[LENGTH_MingJiangName];
				}
				
				iRet = srcBuf.readCString(ref this.MingJiangName, iMingJiangNameCount);
			}

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			for( int i = 0; i < 10; ++i )
			{
				// A failure in entry 3 returns at once, leaving entries 4 to 9 with their previous
				// values.
				iRet = this.Attrs[i].load( ref srcBuf, cutVer );
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}	
			return iRet;
		}
    }

}


/*
 * Reads a refine record from a TDR read buffer: one unsigned byte, one 32-bit integer, then four
 * MaterialPair entries. The constructor creates the array and all four MaterialPair objects, which
 * load then fills in place. The buffer load reads the two scalars and calls each MaterialPair's
 * buffer load on the same reader, so the entries are read back to back.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class PropMaterialMeta : tsf4g_tdr_csharp.tsf4g_csharp_interface 
	{
		/// <summary>
		/// The array length 4 must equal the loop bound in load; a missing element would make the
		/// nested load throw.
		/// </summary>
		public PropMaterialMeta ()
		{
			Materials = new MaterialPair[4];
			for (int i = 0; i < 4; ++i)
			{
				Materials[i] = new MaterialPair();
			}
		}
	
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		
		 public byte propBias;
		 public int RefinePropType;
		 public MaterialPair[] Materials;
		
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
        }

		 public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		 {
		 	if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
        }

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf  srcBuf, uint cutVer)
		{
		    srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
			  cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
			  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// propBias is a single byte, so RefinePropType starts one byte after it.
			iRet = srcBuf.readUInt8(ref propBias);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref RefinePropType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}
			// Every MaterialPair receives the clamped cutVer; an error from any entry stops the
			// loop, and later entries keep their previous values.
			for (int i = 0; i < 4; i++)
			 {
			 iRet = Materials[i].load(ref srcBuf, cutVer);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
			 return iRet;
			 }
			 }
			return iRet;
		}
	};
}

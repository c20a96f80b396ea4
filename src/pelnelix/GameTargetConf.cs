/*
 * Reads a target record from a binary buffer that mixes int32 fields with seven fixed-size byte
 * fields read by readCString, each with its own length from 64 to 256 bytes. The constructor sizes
 * each byte array to its LENGTH_ constant. Load keeps an existing array if it is at least that
 * long and replaces it only when it is too short. The byte-array load validates input, wraps it in
 * a TdrReadBuf and reports the consumed size. The reader load does the ordered reads and stops at
 * the first error code.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class GameTargetConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public GameTargetConf()
        {
            // These sizes match the LENGTH_ constants below and the iCount values used in load.
            ActName = new byte[64];
            ActTarget = new byte[128];
            ActDesc = new byte[256];
            szReachCondText = new byte[256];
            szReachCondJumpPanel = new byte[128];
            szNotReachCondText = new byte[256];
            szNotReachCondJumpPanel = new byte[128];
        }

        public int Seq;
        public byte[] ActName;
        public int ActType;
        public int Identity;
        public int NpcID;
        public byte[] ActTarget;
        public byte[] ActDesc;
        public int iLevel;
        public byte[] szReachCondText;
        public byte[] szReachCondJumpPanel;
        public byte[] szNotReachCondText;
        public byte[] szNotReachCondJumpPanel;
        public int iAwardID;
        public int iAwardCount;
        public int iGameHelpID;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Load reallocates a field to these lengths when its array is too short. Each one equals
        /// the literal iCount used for the same field in load, so a change must be made in both
        /// places.
        /// </summary>
        public static readonly uint LENGTH_ActName = 64;
        public static readonly uint LENGTH_ActTarget = 128;
        public static readonly uint LENGTH_ActDesc = 256;
        public static readonly uint LENGTH_szReachCondText = 256;
        public static readonly uint LENGTH_szReachCondJumpPanel = 128;
        public static readonly uint LENGTH_szNotReachCondText = 256;
        public static readonly uint LENGTH_szNotReachCondJumpPanel = 128;


        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size past its end, is rejected before any field changes.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer , size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf , cutVer );
            // Set from the reader even when ret reports a failure.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, which is 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            
            ret = srcBuf.readInt32(ref Seq);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
             
			
			{
				// For example, if ActName was replaced with a 10-byte array, 10 < 64, so a fresh
				// 64-byte array is made. A 100-byte array is kept, and readCString is still passed
				// 64.
				int iCount = 64;
				if (ActName.GetLength(0) < iCount)
				{
				    ActName = new byte[LENGTH_ActName];
				}

				// The array is passed by ref, so readCString may change which array ActName refers
				// to.
				ret = srcBuf.readCString(ref ActName, iCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

            
            
            ret = srcBuf.readInt32(ref ActType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
             
			
            
            ret = srcBuf.readInt32(ref Identity);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
             
			
            
            ret = srcBuf.readInt32(ref NpcID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
             
			
			{
				// Same check-then-read steps, with 128 as the count for ActTarget.
				int iCount = 128;
				if (ActTarget.GetLength(0) < iCount)
				{
				    ActTarget = new byte[LENGTH_ActTarget];
				}

				ret = srcBuf.readCString(ref ActTarget, iCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

			
			{
				// ActDesc uses 256, the largest count in this record.
				int iCount = 256;
				if (ActDesc.GetLength(0) < iCount)
				{
				    ActDesc = new byte[LENGTH_ActDesc];
				}

				ret = srcBuf.readCString(ref ActDesc, iCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

            
            
            // iLevel sits between ActDesc and the condition byte fields, so the byte fields are
            // not contiguous in the layout.
            ret = srcBuf.readInt32(ref iLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
             
			
			{
				// The four condition fields alternate text and jump panel at 256, 128, 256 and 128
				// bytes.
				int iCount = 256;
				if (szReachCondText.GetLength(0) < iCount)
				{
				    szReachCondText = new byte[LENGTH_szReachCondText];
				}

				ret = srcBuf.readCString(ref szReachCondText, iCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

			
			{
				int iCount = 128;
				if (szReachCondJumpPanel.GetLength(0) < iCount)
				{
				    szReachCondJumpPanel = new byte[LENGTH_szReachCondJumpPanel];
				}

				ret = srcBuf.readCString(ref szReachCondJumpPanel, iCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

			
			{
				int iCount = 256;
				if (szNotReachCondText.GetLength(0) < iCount)
				{
				    szNotReachCondText = new byte[LENGTH_szNotReachCondText];
				}

				ret = srcBuf.readCString(ref szNotReachCondText, iCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

			
			{
				int iCount = 128;
				if (szNotReachCondJumpPanel.GetLength(0) < iCount)
				{
				    szNotReachCondJumpPanel = new byte[LENGTH_szNotReachCondJumpPanel];
				}

				ret = srcBuf.readCString(ref szNotReachCondJumpPanel, iCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

            
            
            // The three closing ints come after the last byte field, and any earlier error returns
            // before they are read.
            ret = srcBuf.readInt32(ref iAwardID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
             
			
            
            ret = srcBuf.readInt32(ref iAwardCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
             
			
            
            ret = srcBuf.readInt32(ref iGameHelpID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
             
			
			// Here ret holds the code from the iGameHelpID read, which the check above proved is
			// TDR_NO_ERROR.
			return ret;
        }
    }
}

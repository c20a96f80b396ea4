/*
 * Decodes one effect record from a binary buffer: two Int32 fields, a C string of at most 128
 * bytes into PrefabPath, and three more Int32 fields. The byte-array load checks and wraps the
 * input, then reports the bytes the buffer load consumed. Decoding stops at the first read that
 * fails and returns that error.
 */
using UnityEngine;

namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    public class EffectResource : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        /// <summary>
        /// Capacity of PrefabPath; load allocates an array of this size when the current one is
        /// shorter than the read limit.
        /// </summary>
        public static readonly System.UInt32 LENGTH_PrefabPath = 128;

        public System.Int32 EffectID;
        public System.Int32 LOD;
        public System.Byte[] PrefabPath;
        public System.Int32 BindPos;
        public System.Int32 InWorldSpace;
        public System.Int32 ManuallyDestroy;

        public EffectResource()
        {
            // Pre-sized to the 128-byte limit so the first load can read into it without
            // reallocating.
            this.PrefabPath = new System.Byte[128];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, System.Int32 size, ref System.Int32 usedSize, System.UInt32 cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or above CURRVERSION, is clamped to CURRVERSION.
            if(cutVer == 0 || EffectResource.CURRVERSION < cutVer)
            {
                cutVer = EffectResource.CURRVERSION;
            }

            if(EffectResource.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                iRet = srcBuf.readInt32(ref EffectID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref LOD);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                {
                    // Literal 128 matching LENGTH_PrefabPath; the check below compares the array
                    // against this value, not against the constant.
                    int maxSize = 128;
                    // PrefabPath is public and may have been replaced: an array of 10 bytes is
                    // swapped for a fresh 128-byte one here, while an array of 128 or more bytes
                    // is reused as it is.
                    if(PrefabPath.GetLength(0) < maxSize)
                    {
                        PrefabPath = new System.Byte[(int) LENGTH_PrefabPath];
                    }
                    // The ref lets readCString fill or replace the array passed in, with maxSize
                    // as its limit.
                    iRet = srcBuf.readCString(ref PrefabPath, maxSize);
                }
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref BindPos);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref InWorldSpace);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref ManuallyDestroy);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

            }
            while(false);

            return iRet;
        }
    }

}

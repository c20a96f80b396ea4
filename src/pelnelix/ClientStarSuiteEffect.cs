/*
 * Reads one record of effect ids from a binary buffer: a suite number, one effect per weapon kind,
 * male and female body effects, and three extra effects. The byte-array load checks the array,
 * wraps it in a TdrReadBuf and hands off to the TdrReadBuf load. That load reads eleven 32-bit
 * integers in declaration order and stops at the first failed read, keeping values already read.
 */
using System;
using tsf4g_tdr_csharp;
namespace pelnelix
{
    /// <summary>
    /// With four-byte reads the record is 11 × 4 = 44 bytes. The array field extraFxArr takes the
    /// last 12 of them.
    /// </summary>
    public class ClientStarSuiteEffect : tsf4g_csharp_interface
    {
        // 星座套装编号
        public int suiteNo;

        //武器：1_1	单手剑
        public int weaponLongswordFx;

        //武器：1_2	刀
        public int weaponFanFx;

        //武器：1_3	弓
        public int weaponBowFx;

        //武器：1_4	双手剑
        public int weaponBroadswordFx;

        //武器：1_5 赢枪
        public int weaponYingQiang;

        //身体：2,1 男
        public int bodyMaleFx;

        //身体： 2_2 女
        public int bodyFemaleFx;

        //左右手（额外）、左右脚（额外）、头（额外）：4_1,4_2,4_3
        public int[] extraFxArr;

        public ClientStarSuiteEffect()
        {
            // Three slots to match the read loop. Elements start at 0, and a shorter array makes
            // load throw IndexOutOfRangeException at the first index it lacks.
            extraFxArr = new int[3];
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // usedSize is set even after a failed read and reports where reading stopped.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //检查版本信息
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                // A cutVer of 0, or one above 1, is clamped to 1 before the base check.
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref suiteNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref weaponLongswordFx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref weaponFanFx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref weaponBowFx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref weaponBroadswordFx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref weaponYingQiang);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref bodyMaleFx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref bodyFemaleFx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The extra effects are read last, into slots 0, 1 and 2 in order. A failure at one
            // slot leaves the later slots unchanged.
            for (int i = 0; i < 3; i++)
            {
                iRet = srcBuf.readInt32(ref extraFxArr[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }


    }
}

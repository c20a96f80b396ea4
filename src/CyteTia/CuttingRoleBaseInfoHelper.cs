/*
 * Appends typed attributes to a CuttingRoleBaseInfo record, which keeps an array of type/value
 * slots and a count in bTotal. Each setter writes the slot at index bTotal, stores the attribute
 * type and the value in the field of stValue that matches its width, and then advances bTotal.
 * Because of this, the order of calls decides the slot order, and a caller building a fresh record
 * sets bTotal to zero first. A null record is ignored.
 */
using System;
using net;
using UnityEngine;
using CyteTia.Framework;


namespace CyteTia
{
    public class CuttingRoleBaseInfoHelper
    {
        /// <summary>
        /// Set CuttingRoleBaseInfo value
        /// </summary>
        /// <param name="sType">CuttingRoleBaseInfo type</param>
        /// <param name="bValue">CuttingRoleBaseInfo value</param>
        public static void SetByteAttr(ref CuttingRoleBaseInfo stData, short sType, byte bValue)
        {
            if (stData != null)
            {
                byte bPos = stData.bTotal;
                stData.astAttr[bPos].nType = sType;
                stData.astAttr[bPos].stValue.bValue = bValue;
                stData.bTotal++;
            }
        }

        public static void SetShortAttr(ref CuttingRoleBaseInfo stData, short sType, short sValue)
        {
            if (stData != null)
            {
                byte bPos = stData.bTotal;
                stData.astAttr[bPos].nType = sType;
                stData.astAttr[bPos].stValue.shValue = sValue;
                stData.bTotal++;
            }
        }

        public static void SetIntAttr(ref CuttingRoleBaseInfo stData, short sType, Int32 iValue)
        {
            if (stData != null)
            {
                byte bPos = stData.bTotal;
                stData.astAttr[bPos].nType = sType;
                stData.astAttr[bPos].stValue.iValue = iValue;
                stData.bTotal++;
            }
        }

        public static void SetUIntAttr(ref CuttingRoleBaseInfo stData, short sType, UInt32 uiValue)
        {
            if (stData != null)
            {
                byte bPos = stData.bTotal;
                stData.astAttr[bPos].nType = sType;
                stData.astAttr[bPos].stValue.uiValue = uiValue;
                stData.bTotal++;
            }
        }

        /// <summary>
        /// 64-bit values go into llValue; callers use this for HP-style attributes.
        /// </summary>
        public static void SetLongAttr(ref CuttingRoleBaseInfo stData, short sType, Int64 lValue)
        {
            if (stData != null)
            {
                byte bPos = stData.bTotal;
                stData.astAttr[bPos].nType = sType;
                stData.astAttr[bPos].stValue.llValue = lValue;
                stData.bTotal++;
            }
        }

        public static void SetULongAttr(ref CuttingRoleBaseInfo stData, short sType, UInt64 ulValue)
        {
            if (stData != null)
            {
                byte bPos = stData.bTotal;
                stData.astAttr[bPos].nType = sType;
                stData.astAttr[bPos].stValue.ullValue = ulValue;
                stData.bTotal++;
            }
        }

        /// <summary>
        /// A null or empty string adds no slot and leaves bTotal unchanged. Any other string is
        /// stored as UTF-8 bytes produced by StringUtility.StringToUTF8Bytes.
        /// </summary>
        public static void SetStringAttr(ref CuttingRoleBaseInfo stData, short sType, string strValue)
        {
            if (stData != null && !string.IsNullOrEmpty(strValue))
            {
                byte bPos = stData.bTotal;
                stData.astAttr[bPos].nType = sType;
                stData.astAttr[bPos].stValue.sValue = StringUtility.StringToUTF8Bytes(strValue);
                stData.bTotal++;
            }
        }
    }
}

/*
 * Plain data records: a blacklist entry with a name byte array and a role ID, and a target
 * summary.
 */
using System;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 黑名单玩家信息
    /// </summary>
    public class AddBlackInfo
    {
        public Byte[] bName; 	    //玩家名称 
        public UInt64 roleId;	    //ROLEID 
    }   

    public class tempTargetInfo
    {
        public ulong uiId;   
	    public String strName;   
	    public int iCharaType;   
	    public byte bCountryId;
	    public short iLevel;
    }
}

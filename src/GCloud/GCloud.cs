/*
 * Holds plain types exchanged with native code: a token kind, tree node kind, tag and flag enums,
 * static-info and user-role structs whose strings marshal as ANSI pointers, and an internal
 * three-pointer message delegate.
 */
using System;
using System.Runtime.InteropServices;

namespace GCloud
{
	public enum TokenType
	{
		None = 0,
		Access = 1,
		Refresh = 2,
		Pay = 3,
	};
	
	public struct TreeCommonData
	{
		public int ispCode;
		public int provinceCode;
	}
	
	public enum TreeNodeType
	{
		Category = 0,
		Leaf = 1
	}
	
	/// <summary>
	/// Tags are single bits, so one node can carry several: Hot | New is 0x05, and (tag &amp;
	/// TreeNodeTag.New) != 0 tests for one of them.
	/// </summary>
	[FlagsAttribute]
	public enum TreeNodeTag
	{
		Hot = 0x01,
		Recommend = 0x02,
		New = 0x04,
		Limited = 0x8,
		Experience = 0x10
	}

	[FlagsAttribute]
	public enum TreeNodeFlag
	{
		Heavy = 0x10,
		Crown = 0x20,
		Fine = 0x40,
		Unavailable = 0x80
	}

	public struct TdirStaticInfo
	{
		public int cltAttr;
		public int cltAttr1;

		/// <summary>
		/// LPStr marshals the string as a pointer to null-terminated ANSI text.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public string appAttr;

		[MarshalAs(UnmanagedType.LPStr)]				
		public string curVersion;
		public int windowAttr;

		public int appID;
		public int cltFlag;
		public uint bitmapMask;
		
		[MarshalAs(UnmanagedType.LPStr)]		
		public string virConnUrl;// 测试机的接入ip字符串 such as "xx.yy.zz.ww:port"
	}

	public struct TdirUserRoleInfo
	{
		public int zoneID;
		public ulong roleID;
		public uint lastLoginTime;
		
		[MarshalAs(UnmanagedType.LPStr)]
		public string roleName;
		
		[MarshalAs(UnmanagedType.LPStr)]
		public string roleLevel; 
		
		public uint appLen;
		
		/// <summary>
		/// Marshals as 256 bytes stored inline in the struct, not as a pointer.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public byte[] appBuff;
	}

	/// <summary>
	/// All three arguments are raw pointers, so the caller converts strings to and from native
	/// memory.
	/// </summary>
	internal delegate void UnitySendMessageDelegate(IntPtr obj, IntPtr method, IntPtr msg);
}

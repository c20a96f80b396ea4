/*
 * Holds country war data in three independent classes. CountryWarInfo is filled once through
 * Initiate with the start time, ally flag, identity and the ally, attacking and defending country
 * IDs, and it reads the war duration from DataConfCenter rather than from the caller.
 * CountryWarAchieveInfo carries settable progress values for one honor and judges whether that
 * honor is finished. CountryWarBeginInfo fixes the attacking and defending country bytes at
 * construction and only exposes them for reading.
 */
using UnityEngine;

namespace CyteTia
{
	/// <summary>
	/// <para>国战数据信息</para>
	/// </summary>
	public class CountryWarInfo
	{
		public CountryWarInfo()
		{
		}
			
		/// <summary>
		/// <para>初始化数据</para>
		/// </summary>
		public void Initiate( int iStartTime , bool bAlly , EnmWarIdentity eIdentity , net.ENMCountryID eAllyCountryID , net.ENMCountryID eAttackCountryID , net.ENMCountryID eDefCountryID )
		{
			// Duration comes from the CountrySys config entry with key 2. Until Initiate runs,
			// WarTime and StartTime read 0 and IsAllyCountryWar reads false.
			this.iWarTime 		= DataConfCenter.Instance.GetIntValue( EServiceType.CountrySys , 2 );
			this.iStartTime 	= iStartTime;
			this.bAlly			= bAlly;
			this.eIdentity 		= eIdentity;
			this.eAllyCountryID = eAllyCountryID;
			this.eAttackCountryID= eAttackCountryID;
			this.eDefCountryID 	= eDefCountryID;
		}
		
		/// <summary>
		/// <para>属性-国战开始时间</para>
		/// </summary>
		public int StartTime
		{
			get{ return this.iStartTime; }
		}
		/// <summary>
		/// <para>属性-国战持续时间</para>
		/// </summary>
		public int WarTime
		{
			get{ return this.iWarTime; }
		}
		/// <summary>
		/// <para>属性-盟国参战</para>
		/// </summary>
		public bool IsAllyCountryWar
		{
			get{ return this.bAlly; }
		}
		/// <summary>
		/// <para>属性-身份类型</para>
		/// </summary>
		public EnmWarIdentity EnmIdentity
		{
			get{ return this.eIdentity; }
		}
		/// <summary>
		/// <para>属性-盟国ID</para>
		/// </summary>
		public net.ENMCountryID EnmAllyCountryID
		{
			get{ return this.eAllyCountryID; }
		}
		/// <summary>
		/// <para>属性-攻城方国家ID</para>
		/// </summary>
		public net.ENMCountryID EnmAttackCountryID
		{
			get{ return this.eAttackCountryID; }
		}
		/// <summary>
		/// <para>属性-防守方国家ID</para>
		/// </summary>
		public net.ENMCountryID EnmDefCountryID
		{
			get{ return this.eDefCountryID; }
		}

		private int  			iStartTime;				// 开战时间
		private int  			iWarTime;				// 持续时间
		private bool 			bAlly;					// 是否盟国参战
		private net.ENMCountryID 	eAllyCountryID;		// 盟国ID
		private net.ENMCountryID 	eAttackCountryID;		// 攻城方国家
		private net.ENMCountryID 	eDefCountryID;			// 防城方国家ID
		/// <summary>
		/// Stays None until Initiate assigns the caller's identity.
		/// </summary>
		private EnmWarIdentity	eIdentity = EnmWarIdentity.None;	// 国战身份
	}
	
	/// <summary>
	/// <para>国战成就数据</para>
	/// </summary>
	public class CountryWarAchieveInfo
	{
		public CountryWarAchieveInfo()
		{
		}
		
		/// <summary>
		/// <para>属性-ID</para>
		/// </summary>
		public byte HonorID
		{
			set{ this.bHonorID = value; }
			get{ return this.bHonorID; }
		}
		/// <summary>
		/// <para>属性-等级</para>
		/// </summary>
		public byte Level
		{
			// Level is stored as a byte, so only 0 to 255 fits, while MaxLevel is an int.
			set{ this.iLevel = value; }
			get{ return this.iLevel; }
		}
		/// <summary>
		/// <para>属性-最大等级</para>
		/// </summary>
		public int MaxLevel
		{
			set{ this.iMaxLevel = value; }
			get{ return this.iMaxLevel; }
		}
		/// <summary>
		/// <para>属性-计数</para>
		/// </summary>
		public int Count
		{
			set{ this.iCount = value; }
			get{ return this.iCount; }
		}
		/// <summary>
		/// <para>属性-最大计数</para>
		/// </summary>
		public int MaxCount
		{
			set{ this.iMaxCount = value; }
			get{ return this.iMaxCount; }
		}

		/// <summary>
		/// <para>成就是否全部完成</para>
		/// </summary>
		public bool IsComplete()
		{
			// Needs the level to equal the maximum exactly, and the count to reach or pass its
			// maximum. Example: level 5 with max 5 and count 12 with max 10 gives true. Level 4
			// gives false whatever the count is.
			if( this.iLevel == this.iMaxLevel && this.iCount >= this.iMaxCount )
				return true;

			return false;
		}

		private byte bHonorID;
		private byte iLevel;
		private int iMaxLevel;
		private int iCount;
		private int iMaxCount;
	}

	/// <summary>
	/// <para>国战开战数据</para>
	/// </summary>
	public class CountryWarBeginInfo
	{
		/// <summary>
		/// Both country values are kept exactly as passed and cannot be changed afterwards.
		/// </summary>
		public CountryWarBeginInfo( byte bAttackCountry , byte bDefenceCountry )
		{
			this.bAttackCountry = bAttackCountry;
			this.bDefenceCountry= bDefenceCountry;
		}
		/// <summary>
		/// 属性-进攻方国家
		/// </summary>
		public byte AttackCountry
		{
			get{ return this.bAttackCountry; }
		}
		/// <summary>
		/// 属性-防守方国家ID
		/// </summary>
		public byte DefenceCountry
		{
			get{ return this.bDefenceCountry; }
		}

		private byte bAttackCountry;
		private byte bDefenceCountry;
	}
}

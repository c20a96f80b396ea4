/*
 * Stores per-country data records in a fixed six-slot array indexed by the integer value of the
 * country ID, and looks them up by ID or by the hero's country. AddCountryBaseData stores or
 * replaces a record. Lookups return null for IDs outside the valid range or for slots never
 * filled.
 */
using System;
using System.Collections.Generic;
using net;
using CyteTia.Framework;

namespace CyteTia
{

    //!< 国家基础数据
    public class CountryBaseData
    {
        //!< 国家ID
        public ENMCountryID enmCountryID;
        //!< 国家拥有者名字
        public string strKingName;
        //!< 国家拥有者性别
        public ENMGender enmKingGender;
        //!< 国家拥有者可控制的权限
        public uint dwKingControlPower;
        //!< 是否是皇帝，1表示是，其他表示不是
        public byte bEmperorFlag;
        //!< 皇帝所处的国家ID
        public ENMCountryID enmEmperoCountryId;
        //!< 国库银币
        public int iCountrySilver;
        //!< 可用国库银币
        public int iAvailableCountrySilver;
        //!< 可用国库银币比率
        public int iAvailableCountrySilverRate;
        //!< 国家公告
        public Announcements stAnnouncement;
        //!< 国王家族GID
        public UInt64 ullKingFamilyGID;

        /// <summary>
        /// Starts as an empty list, so a new record never holds a null list here.
        /// </summary>
        public List<CSOfficialSalaryRate> lstOfficialSalrayRate = new List<CSOfficialSalaryRate>();
    }

    //!< 国家数据
    public class CountryBase
    {
		/// <summary>
		/// Only indices 1 through 5 are used: add and get both reject IDs that are not above zero,
		/// so slot 0 stays empty.
		/// </summary>
		private CountryBaseData[] m_kCountryBaseDataList = new CountryBaseData[6];	//!< 国家数据

        public CountryBase()
        { 
        }

        public void Initialize()
        {
        }

        public void UnInitialize()
        {
        }

		public void AddCountryBaseData(CountryBaseData kCountryBaseData)
		{
            // A null record or an ID outside 1..5 is dropped silently, and a second record with
            // the same ID replaces the first. For example, ID 3 goes to slot 3 and ID 6 is
            // ignored.
            if (kCountryBaseData != null && (int)kCountryBaseData.enmCountryID > 0 && (int)kCountryBaseData.enmCountryID < m_kCountryBaseDataList.Length)
				m_kCountryBaseDataList[(int)kCountryBaseData.enmCountryID] = kCountryBaseData;
		}

		public CountryBaseData GetCountryBaseData(ENMCountryID enmCountryID)
		{
            if ((int)enmCountryID > 0 && (int)enmCountryID < m_kCountryBaseDataList.Length)
                return m_kCountryBaseDataList[(int)enmCountryID];
            return null;
		}

		public CountryBaseData GetHeroCountryBaseData()
		{
            IActorManager kActorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (kActorManager != null && kActorManager.GetHero() != null)
            {
                // The hero's country is read as a byte attribute and cast to ENMCountryID. A value
                // of 0 or above 5 therefore makes the lookup return null.
                int iCountryID = kActorManager.GetHero().Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);

                return GetCountryBaseData((ENMCountryID)iCountryID);
            }
            // Also reached when there is no actor manager or no hero.
            return null;
		}
    }
}

/*
 * Holds one country office holder's record, with read-only properties that shape the raw fields
 * for display. officialName picks a gendered title from the king's gender. With a male or female
 * king, the king post takes the king's gender, the queen post takes the opposite gender, and every
 * other post uses the invalid gender. roleName and familyName turn empty strings into null, so
 * callers test for a single case.
 */
using System;
using net;

namespace CyteTia
{
    //!< 官员数据
    public class CountryOfficialData
    {
        public ENMCountryOfficialID m_OfficialID;	//!< 官员职位ID
		public UInt64 m_RoleId;					//!< 玩家ID
		public String m_RoleName;				//!< 玩家名字
		public String m_FamilyName;				//!< 家族名字
		public bool m_Online;					//!< 玩家上线
        public ENMGender m_KingGender;                //!< 国王性别

		/// <summary>
		//!< 职位名称（考虑性别）
		/// </summary>
		public String officialName
		{
			get
			{
				// With a female king, the king title uses the female form and the queen post uses
				// the male form.
				if (m_KingGender == ENMGender.ENM_GENDER_FEMALE)
				{
					if (m_OfficialID == ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_KING)
						return CountryOfficial.GetOfficialName(m_OfficialID, ENMGender.ENM_GENDER_FEMALE);

					if( m_OfficialID == ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_QUEEN )
						return CountryOfficial.GetOfficialName(m_OfficialID, ENMGender.ENM_GENDER_MALE);

					return CountryOfficial.GetOfficialName(m_OfficialID, ENMGender.ENM_GENDER_INVALID);
				}
				else if (m_KingGender == ENMGender.ENM_GENDER_MALE)
				{
					if (m_OfficialID == ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_KING)
						return CountryOfficial.GetOfficialName(m_OfficialID, ENMGender.ENM_GENDER_MALE);

					if (m_OfficialID == ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_QUEEN)
						return CountryOfficial.GetOfficialName(m_OfficialID, ENMGender.ENM_GENDER_FEMALE);

					return CountryOfficial.GetOfficialName(m_OfficialID, ENMGender.ENM_GENDER_INVALID);
				}

				// 暂时返回一个名字
				return CountryOfficial.GetOfficialName(m_OfficialID, ENMGender.ENM_GENDER_INVALID);
			}
		}

		/// <summary>
		/// ID
		/// </summary>
		public UInt64 roleId
		{
			get { return m_RoleId; }
		}

		/// <summary>
		/// 名字
		/// </summary>
		public String roleName
		{
			get
			{
				// An empty name and a null name both return null.
				if (m_RoleName != null && !m_RoleName.Equals(String.Empty))
					return m_RoleName;

				return null;
			}
		}

		/// <summary>
		/// 家族
		/// </summary>
		public String familyName
		{
			get
			{
				if (m_FamilyName != null && !m_FamilyName.Equals(String.Empty))
					return m_FamilyName;

				return null;
			}
		}

		/// <summary>
		/// 在线
		/// </summary>
		public bool online
		{
			get { return m_Online; }
		}
	}
}

/*
 * Plain data holders for the family contest. They cover an enrolled family, a group ranking row
 * with score and fight value kept as preformatted strings, and per-fighter rank, name, kill and
 * death counts that the result panel lists.
 */
using UnityEngine;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{ 
	public class EnrolledFamilyInfo
	{
		public string szFamilyName;
		public string szMasterRoleName;
		public net.ENMCountryID iCountryID;
		public EnrolledFamilyInfo(string fn,string ln,net.ENMCountryID country)
		{
			szFamilyName = fn;
			szMasterRoleName = ln;
			iCountryID = country;
		}
	}

	public class GroupRankInfo
	{
		public string szFamilyName;
		public string szMasterRoleName;
		public net.ENMCountryID iCountryID;
		public string szScore;
		public string szFightValue;
		public byte bPromotion;
		public int irank;
		public GroupRankInfo(string fn,string ln,net.ENMCountryID country, string sc,string fv,byte Promotion,int rank)
		{
			szFamilyName = fn;
			szMasterRoleName = ln;
			iCountryID = country;
			szScore = sc;
			szFightValue = fv;
			bPromotion = Promotion;
			// The incoming rank is zero-based and is stored one-based, so rank 0 becomes irank 1.
			irank = rank + 1;
		}
	}
	public class FamilyPKFighterInfo
	{
		public int m_RankNumber;
		public string m_Name;
		public int m_KillNumber;
		public int m_DeadNumber;
	}
}

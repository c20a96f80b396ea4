/*
 * Declares the skill service in three groups: config lookups, installing skills into slots per
 * career, and learning and upgrade state. Lookups come keyed by spell ID, by spell number, or by a
 * spell and runne number pair, as with GetSkillBaseDataBySkillID and GetSkillBaseDataBySpellNo, or
 * SpellLearned and SpellLearnedBySkillID. SkillCooldwonProcess starts a cooldown with a float
 * total time, and IsSkillInCooldown checks it by spell ID.
 */
using System.Collections.Generic;
using bralevan;

namespace CyteTia
{
    public interface ISkillSys
    {
        string GetSkillLearnTips(uint uiSpellID, uint uiNextLevelSpellID, string strBaseTips);
        SkillBaseData GetSkillBaseDataBySkillID(uint uiSpellID);
        SkillBaseData GetSkillBaseDataBySpellNo(uint uiSpellNo);
        RunneBaseData GetRunneBaseDataBySpellNoAndRunneNo(uint uiSpellNo, uint uiRunneNo);
        SkillLearnConfData GetSkillLearnDataBySpellID(uint uiSpellID,bool bSkillLearnFlag);
        SkillImapctConfData GetSkillImpactData(uint uiSpellID);
        SkillTreeDataConf GetSkillTreeInfo(uint uiSpellID);
        string GetSkillTreeDataString(int stringID);

        int GetTotalSkillCount();

        //Install And Uninstall
        bool SetupSkillBySpellID(ref SkillDescriptor skill);
        /// <summary>
        /// InstallSkill takes a spell ID and a slot. bSvrResInstall defaults to false, as it does
        /// on AutoInstallSkillByCareerAndWeapon.
        /// </summary>
        bool InstallSkill(uint uiSpellID, int iSkillSlot, bool bSvrResInstall = false);
        void UninstallSkill();
        void AutoInstallSkillByCareerAndWeapon(bool bSvrResInstall = false);
        /// <summary>
        /// Overloaded for either a single spell and slot or a uint array of skills.
        /// </summary>
        void ReqInstallSkill(uint uiSpellID, int iSlot);
        void ReqInstallSkill(uint[] listSkill);
        List<DefaultSkillConfData> GetDefaultSkillInfo(int iCareer);
        /// <summary>
        /// GetCurInstallSkill takes a career, GetCurEffectingSkill takes none, and both return uint
        /// arrays.
        /// </summary>
        uint[] GetCurInstallSkill(int iCareer);
        uint[] GetCurEffectingSkill();

        /// <summary>
        /// Installed lookups are per career: slot by spell number, installed ID by spell number,
        /// and installed ID by slot.
        /// </summary>
        int GetSkillInstalledSlotBySpellNo(int iCareer, uint uiSpellNo);
        uint GetInstallSkillIDBySkillNo(int iCareer, uint uiSpellNo);
        uint GetInstallSkillIDBySlot(int iCareer, int iSlot);

        //Learn And Upgrade
        List<SkillTreeDataConf> GetSpellLearnListByCareer(int iCareer);
        /// <summary>
        /// Learned lists are per career. Learned levels are queried by spell number, or by spell
        /// and runne number.
        /// </summary>
        List<uint> GetLearnedSkillListByCareer(int iCareer);
        bool GetSkillLockState(uint uiSpellID, bool bSpellFlag);

        List<uint> GetLearnSpellsBySpellNo(uint uiSpellNo);
        uint GetLearnSpellLevelBySpellNo(uint uiSpellNo);
        uint GetLearnRunneLevel(uint uiSpellNo, uint uiRunneNo);

        uint GetLearnSpellIDBySpellAndRunneNo(uint uiSpellNo, uint uiRunneNo);
        bool SpellLearned(uint uiSpellNo);
        bool SpellLearnedBySkillID(uint uiSkillID);
        bool RunneLearned(uint uiSpellNo, uint uiRunneNo);

        void LearnAndInstallSkill(uint uiSkillID, int iSlot);

        /// <summary>
        /// uiRunneNo defaults to 0 in both maximum level queries.
        /// </summary>
        uint SpellOrRunneMaxCanLearnLevel(uint uiSpellNo, uint uiRunneNo = 0);
        uint SpellOrRunneMaxConfiLevel(uint uiSpellNo, uint uiRunneNo = 0);
        bool CheckHasSkillToLearn();

        void SkillCooldwonProcess(uint uiSpellID, float fTotalTime);

        bool IsSkillInCooldown(uint uiSpellID);
    }
}

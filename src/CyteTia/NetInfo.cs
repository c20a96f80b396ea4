using net;

namespace CyteTia
{
    public class NetInfo
    {
        /// <summary>
        /// Command ids of the skill messages. ID_InfoRequestSkillBefore is the do-skill notify;
        /// the skill result comes one id before it and the skill effect one after.
        /// </summary>
        public enum eMSGID
        {
            ID_LearnSkill = (int)EnmCmdID.CS_CMD_REQ_LEARN_SKILL,
            ID_SpellLearned = (int)EnmCmdID.CS_CMD_RES_LEARN_SKILL,
            ID_SpellNotLearn = (int)EnmCmdID.CS_CMD_RES_FORGET_SKILL,
            ID_InfoRequestSkillBefore = (int)EnmCmdID.CS_CMD_NOTIFY_DO_SKILL,
            ID_SkillList = (int)EnmCmdID.CS_CMD_NOTIFY_SKILL_LIST,
            ID_StopSkill = (int)EnmCmdID.CS_CMD_NOTIFY_STOP_SKILL,
            ID_InstallSkillReq = (int)EnmCmdID.CS_CMD_REQ_INSTALL_SKILL,
            ID_CSInstallSkillRes = (int)EnmCmdID.CS_CMD_RES_INSTALL_SKILL,
            ID_CSNotifyInstalledSkillList = (int)EnmCmdID.CS_CMD_NOTIFY_INSTALLED_SKILL_LIST,
            ID_CSNotifyAddAdvanceSkill = (int)EnmCmdID.CS_CMD_NOTIFY_ADD_ADVANCE_SKILL,
        }
    }
}

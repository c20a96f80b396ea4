/*
 * NPC talk event identifiers. The values are fixed, sparse numbers rather than positions, so gaps
 * and out-of-order entries are part of the numbering.
 */
using UnityEngine;

namespace CyteTia
{
    public enum eTalkEventType
    {
        Introduction = 1,
        /// <summary>
        /// Same number as eTaskFuncID.EquipJobDisplay.
        /// </summary>
        EquipJobDisplay = 2,
        JiMao = 5,
        Emigrate = 7,
        EmperorWarEnroll = 8,
        EmperoRule = 9,
        GiveUpCity = 10,
        Carter = 66,
        EnterDungeonSinglePlayer = 74,
        EnterDungeonMultiPlayer = 75,
        EnterGuajiMap = 99,
        CityWarBid = 100,
        GetSpaInfo = 101,
        LeaveSpa = 102,
        OpenFamilyBuildingUI = 103,
        PlantWhiteTree = 104,
        PlantBlueTree = 105,
        PlantYellowTree = 106,
        PlantGreenTree = 107,
        PlantPurpleTree = 108,
        WaterTree = 109,
        EnterFamilyManorMap = 111,
        GetFamilyManorMap = 112,
        EnterZuiLongYuanSpa = 113,
        EnterZuiLongYuanDrink = 114,
        /// <summary>
        /// ExitFamiliManor is 110 even though it is listed after 111 to 114.
        /// </summary>
        ExitFamiliManor = 110,
        HorseBreed = 115,
        RespectStatuary = 116,
        WishStatuary = 117,
        Exchange = 118,
        OpenFamilySkillUI = 119,
        CountryWarReqAttackChariot = 120,
        CountryWarReqDefenceChariot = 121,
        SignUpWarBattle = 122,
        GetTjbdReward = 123,
        Gather = 124,
        SavageAssaultCommitMusician = 125,
        SavageAssaultCommitTreasure = 126,
        SavageAssaultReqMusicianAward = 127,
        SavageAssaultReqTreasureAward = 128,
        MapTransfer = 129,
        TalkWithStrongestFamily = 130,
        JieYi_Task = 131,
        JieYi_Create = 132,
        JieYi_AddBrother = 133,
        JieYi_OpenHelp = 134,
        Open_Warehouse = 135,
        Open3V3ChampionHistory = 136,
        EmperorWarBet = 139,
        SGZGCC = 140,//三国战百晓生报名
        SGZJT = 141,//三国战统帅执政进攻
        SGZFN = 142,//三国战统帅执政防守
        SGZCS = 143,//三国战侧室加入
        SGZSQC = 144,//三国战上朝拜见

        /// <summary>
        /// LUA_BEGIN and LUA_END bracket a range; the three marriage events that follow count on
        /// from 1999 to get 2000, 2001 and 2002.
        /// </summary>
        LUA_BEGIN = 1999,
        Jiehun_guohunxibang,//国宴
        Jiehun_Suili,//随礼
        Jiehun_Zhufu,//祝福
        LUA_END = 20000,
        /// <summary>
        /// Introduce is an alias for Introduction; both are 1.
        /// </summary>
        Introduce = Introduction,
        /// <summary>
        /// 20001 lies above LUA_END.
        /// </summary>
        JieYi_ChangeNick = 20001,
    }



}

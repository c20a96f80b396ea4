/*
 * Holds shared text templates, the grid size and icon path helpers for the family skill UI as
 * public static fields. The templates' {0} and {1} slots are filled with string.Format, and some
 * templates carry rich-text colour tags.
 */
using UnityEngine;

using CyteTia;
using CyteTia.Framework;

public class FamilySkillCommDef : MonoBehaviour
{
    public static string RESEARCH_SKILL_NEED_HALL_LEVEL_DESC = "研究下一等級需<color=#12ff00ff>演武堂{0}級</color>";
    public static string RESEARCH_SKILL_NEED_HALL_LEVEL_RED_DESC = "研究下一等級需<color=red>演武堂{0}級</color>";

    public static string RESEARCH_SKILL_MAX_LEVEL = "已研究到最高等級，敬請期待";

    public static string RESEARCH_SKILL_COST_DESC = "消耗{0}家族資金";

    public static string LEARN_SKILL_NEED_ACTOR_LEVEL_DESC = "學習下一等級需人物<color=#12ff22>{0}級</color>";
    public static string LEARN_SKILL_NEED_ACTOR_LEVEL_RED_DESC = "學習下一等級需人物<color=red>{0}級</color>";

    public static string LEARN_SKILL_COST_DESC = "消耗{0}個人工資";

    /// <summary>
    /// Default grid size for FamilySkillIconGrid: 3 rows of 4 cells, 12 in total.
    /// </summary>
    public static int GRID_MAX_ROW = 3;
    public static int GRID_MAX_COLUM = 4;

    public static string NOT_OPEN_SKILL = "未開放";

    //技能等級
    public static string FAMILY_SKILL_LEVEL_DESC = "{0}/{1}";
    //修煉等級
    public static string FAMILY_SKILL_LEARN_LEVEL_DESC = "{0}/{1}";
    //研究等級
    public static string FAMILY_SKILL_RESEARCH_LEVEL_DESC = "{0}/{1}";

    public static string DEFAULT_SKILL_ATLAS = "Resources/UI/Texture/skillicon_1/skillicon_1_rgbs/skillicon_1_RGB_32";
    public static string DEFAULT_SKILL_ICON = "dao_0_RGB";

    /// <summary>
    /// 获得技能图集加载路径
    /// </summary>
    /// <param name="atlasName"></param>
    /// <returns></returns>
    public static string GetSkillAtlastPath(string atlasName)
    {
        // atlasName fills all three slots. For example, "skillicon_1" yields exactly the
        // DEFAULT_SKILL_ATLAS path.
        return string.Format("Resources/UI/Texture/{0}/{0}_rgbs/{1}_RGB_32", atlasName, atlasName);
    }

    /// <summary>
    /// 获得技能icon名字 dao_X_RGB
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static string GetSkillIconName(string name)
    {
        // For example, "dao_0" becomes "dao_0_RGB", which is the DEFAULT_SKILL_ICON value.
        return string.Format("{0}_RGB", name);
    }
}

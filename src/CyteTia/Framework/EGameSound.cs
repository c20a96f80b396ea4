namespace CyteTia.Framework
{
    /// <summary>
    /// The four sound events have explicit values from 0 to 3; inserting a member must not renumber
    /// them.
    /// </summary>
    public enum EGameSound
    {
        EVENT_SKILL_UPDATE = 0,
        EVENT_BUTTON_CLICK = 1,
        EVENT_UI_SKILLSTREE_UPGRADESKILL = 2,
        EVENT_UI_SKILLSTREE_UPGRADESKILL2 = 3,
    }
}

namespace CyteTia
{
    /// <summary>
    /// Zero is the default, so an unset value selects the equipment sub-panel.
    /// </summary>
    public enum RideSubPanelType
    {
        EquipMentSubPanel = 0,
    }
}

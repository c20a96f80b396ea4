namespace CyteTia
{
    /// <summary>
    /// How one effect is made: its prefab, the dummy point it binds to, whether it stays in world
    /// space, plays at once, and waits for an explicit DestroyEffect.
    /// </summary>
    public class EffectDesc
    {
        public string m_EffectPrefabPath;
        public eDummyPoint m_eBindPos = eDummyPoint.DM_ROOT;
        public bool m_bInWorldSpace;
        public bool m_bAutoPlay = true;
        public bool m_bManuallyDestroy;
    }
}

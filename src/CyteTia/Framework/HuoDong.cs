namespace CyteTia.Framework
{
    public class HuoDong
    {
        /// <summary>
        /// Professions, numbered as their skill description texts.
        /// </summary>
        public enum ENUM_PROF_ID
        {
            PROF_WARRIOR = 1,
            PROF_MAGICOR = 2,
            PROF_ARCHER = 3,
            PROF_DEFENDER = 4,
            PROF_ASSASIN = 5,
        }
    }
}

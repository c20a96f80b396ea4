namespace CyteTia
{
    public enum ESceneID
    {
        /// <summary>
        /// The values 1, 2 and 4 are distinct bits; 3 names no member.
        /// </summary>
        Story_TalkM11 = 1,
        Story_TalkM12 = 2,
        Story_TalkJF1 = 4,
    }
}

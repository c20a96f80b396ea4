namespace CyteTia
{
    public static class FRAMEWORK
    {
        public enum ATTRIBUTE
        {
            ObjectRoleID = 0,
        }
    }
}

namespace CyteTia
{
    public static class ENM_AttributeDefine
    {
        public const int ENM_AttributeDefine_country = 0;
    }
}

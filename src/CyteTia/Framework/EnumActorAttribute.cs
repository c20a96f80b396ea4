namespace CyteTia.Framework
{
    public enum EnumActorAttribute
    {
        Fashion_CustomTitle = 0,
        Fashion_ViewTitle = 1,
    }
}

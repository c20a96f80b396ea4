namespace pelnelix
{
    public enum EnMoneyType
    {
    }
}

namespace Protocol
{
    public enum UDP_CMD
    {
    }
}

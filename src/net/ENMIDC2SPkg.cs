namespace net
{
    public enum ENMIDC2SPkg
    {
        ENM_ID_C2SREQ_REFRESH_TREE = 60030,
        ENM_ID_C2SREQ_ACCEPT_TREE_TASK = 60031,
    }
}

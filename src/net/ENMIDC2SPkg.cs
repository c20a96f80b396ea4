namespace net
{
    /// <summary>
    /// Members are EnmCmdID values cast to int; they change if EnmCmdID is renumbered.
    /// </summary>
    public enum ENMIDC2SPkg
    {
        ENM_ID_C2SREQ_REFRESH_TREE = (int)EnmCmdID.CS_REQ_REFRESH_TAONI_ACT_QUALITY,
        ENM_ID_C2SREQ_ACCEPT_TREE_TASK = (int)EnmCmdID.CS_REQ_ACCEPT_TAONI_TASK,
    }
}

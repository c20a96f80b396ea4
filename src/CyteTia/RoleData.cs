namespace CyteTia
{
    /// <summary>
    /// Base of the role data kept by the data centre, one object per key in a RoleDataManager.
    /// </summary>
    public class RoleData
    {
    }
}

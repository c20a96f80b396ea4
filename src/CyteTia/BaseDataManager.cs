namespace CyteTia
{
    /// <summary>
    /// A store of the data centre: table data or role data.
    /// </summary>
    public class BaseDataManager
    {
        public virtual void Release()
        {
        }
    }
}

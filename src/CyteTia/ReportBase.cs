namespace CyteTia
{
    /// <summary>
    /// One reporter of ReportSystem: ticked every frame, it collects data, sends it as one report
    /// event in DoReport and drops what it sent in Clean.
    /// </summary>
    public abstract class ReportBase
    {
        public virtual void Update()
        {
        }

        public abstract void DoReport();

        public abstract void Clean();

        public void Report()
        {
            DoReport();
            Clean();
        }
    }
}

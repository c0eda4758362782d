// Stand-in for Brimeto.Vce.Epm.Adapter.ProgressInterpretation of the host application's SDK: how the job monitor reads a job's progress number.
namespace Brimeto.Vce.Epm.Adapter
{
    public enum ProgressInterpretation
    {
        /// <summary>A percentage, 0 to 100.</summary>
        ZeroToOneHundred,
    }
}

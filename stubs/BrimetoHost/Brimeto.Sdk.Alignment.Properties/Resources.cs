// Stand-in for Brimeto.Sdk.Alignment.Properties.Resources of the host application's SDK: the alignment module's strings the parts read.
namespace Brimeto.Sdk.Alignment.Properties
{
    public static class Resources
    {
        /// <summary>The name of the computation property that holds the active alignment (the one the computation manager sets).</summary>
        public static string AlignmentNameComputer_AtomStart_Name_Start => "ComputationManager.ActiveAlignment";
    }
}

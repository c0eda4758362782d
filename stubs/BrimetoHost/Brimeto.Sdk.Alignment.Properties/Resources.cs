// Stand-in for Brimeto.Sdk.Alignment.Properties.Resources of the host application's SDK: the alignment module's strings the parts read.
namespace Brimeto.Sdk.Alignment.Properties
{
    public static class Resources
    {
        /// <summary>The name of the computation property that holds the alignment under the cursor.</summary>
        public static string AlignmentNameComputer_AtomStart_Name_Start => "Start";
    }
}

// The volume computation's strings (VolumeComputation.resx beside this file).
namespace Brimeto.Vce.UI.ScanningCommands
{
    internal static class Resources
    {
        private static System.Resources.ResourceManager resourceManager;

        internal static System.Resources.ResourceManager ResourceManager
            => resourceManager ?? (resourceManager = new System.Resources.ResourceManager("Brimeto.Vce.UI.ScanningCommands.VolumeComputation", typeof(Resources).Assembly));

        /// <summary>The name a new grid volume starts from.</summary>
        internal static string VolumeGridNameBase => ResourceManager.GetString("VolumeGridNameBase");
    }
}

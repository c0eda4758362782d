// Stand-in for Brimeto.Vce.Scanning.Restoration.RestoreClouds of the host application's scan engine: plain; the
// stand-in keeps its point clouds in memory with the project, so none is ever lost from it and none needs restoring.
namespace Brimeto.Vce.Scanning.Restoration
{
    public static class RestoreClouds
    {
        /// <summary>Brings back the project's clouds the point cloud database holds but the project lost.</summary>
        public static void RestoreCloudsFromDatabase(Brimeto.Vce.Interfaces.Client.IProject project)
        {
        }
    }
}

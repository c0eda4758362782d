// Stand-in for Brimeto.DiskIO.ProjectOptionsManager of the host application's SDK: the project options store; the parts name only its load result.
namespace Brimeto.DiskIO
{
    public class ProjectOptionsManager
    {
        /// <summary>How loading the options went.</summary>
        public enum LoadOptionsFeedback
        {
        }
    }
}

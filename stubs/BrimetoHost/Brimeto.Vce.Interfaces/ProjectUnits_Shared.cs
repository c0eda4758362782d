// Stand-in for Brimeto.Vce.Interfaces.ProjectUnits_Shared of the host application's SDK: strings the host's units and commands share
// (a blank, the keys of the host's helper commands).
namespace Brimeto.Vce.Interfaces
{
    public static class ProjectUnits_Shared
    {
        public const string s_BLANKSPACE = " ";

        public static class CommandKeys
        {
            /// <summary>The key of the command that recomputes the project.</summary>
            public const string Project_Recompute = "ComputeProject";
        }
    }
}

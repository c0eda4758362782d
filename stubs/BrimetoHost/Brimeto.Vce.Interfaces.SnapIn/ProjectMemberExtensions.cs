// Stand-in for the description of a project member in the host application's SDK: what the member says it is.
using Brimeto.Vce.Core.Transactions;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class ProjectMemberExtensions
    {
        extension(IProjectMember member)
        {
            /// <summary>The member's description (its name where it has none of its own).</summary>
            public string Description => (member as SnapInTransact)?.Description;
        }
    }
}

// Stand-in for the host application's SDK's IConcordanceAccess.Remove: takes a member out of the project.
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Core
{
    public static class ConcordanceRemoval
    {
        /// <summary>Removes the member from the container it sits in, which unregisters it; a member in none is only unregistered.</summary>
        public static void Remove(this IConcordanceAccess concordance, uint serialNumber)
        {
            var member = concordance.Lookup(serialNumber);
            if ((member as IProjectEntity)?.GetSite() is IMemberManagement site)
                site.Remove(serialNumber);
            else
                (concordance as Brimeto.Vce.Core.Concordance)?.Unregister(serialNumber);
        }
    }
}

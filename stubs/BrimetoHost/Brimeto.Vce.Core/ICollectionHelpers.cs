// Stand-in for Brimeto.Vce.Core.ICollectionHelpers of the host SDK: name checks over a container's members.
using System.Collections;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class ICollectionHelpers
    {
        /// <summary>Whether no named member of the container (other than the one given) has that name.</summary>
        public static bool IsUniqueNameInImitationCategory(string name, ImitationTypeCategories category, ISnapIn except, object container)
            => !((container as IEnumerable)?.OfType<INamedSnapIn>().Any(m => !ReferenceEquals(m, except) && m.Name == name) ?? false);
    }
}

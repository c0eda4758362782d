// Stand-in for IConcordanceAccess.GetObserversOf of the host application's SDK (Brimeto.Vce.Interfaces.Core): the members
// observing the given one, as the concordance's observer links hold them.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Core
{
    public static class ConcordanceAccessObservers
    {
        public static IEnumerable<ISnapIn> GetObserversOf(this IConcordanceAccess concordance, uint observed) => concordance.GetIsObservedBy(observed);
    }
}

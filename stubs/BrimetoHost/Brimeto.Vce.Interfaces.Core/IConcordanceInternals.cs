// Stand-in for Brimeto.Vce.Interfaces.Core.IConcordanceInternals of the host application's SDK: the concordance's view of
// its members in the order they are computed (members the parts call).
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Core
{
    public interface IConcordanceInternals
    {
        /// <summary>The members, each after the members it observes.</summary>
        IEnumerable<ISnapIn> GetCalculationOrder();
    }
}

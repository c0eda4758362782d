using System.Collections;
using System.Linq;
using Moq;
using Brimeto.Vce.Core;

namespace Brimeto.Sdk.UI.Testing
{
    public partial class GlobalSelectionFake
    {
        /// <summary>
        /// The selection as set algebra over the held serials: Set replaces them and Union appends
        /// them (through the helpers above, which raise SelectionEdited); the other operations
        /// read or change the held serials.
        /// </summary>
        private ISelectionSetAlgebra GetSelectionSetAlgebra(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            var algebra = new Mock<ISelectionSetAlgebra>();
            algebra.SetupGet(x => x.Empty).Returns(() => m_Serials.Count == 0);
            algebra.Setup(x => x.Contains(It.IsAny<uint>())).Returns<uint>(serial => m_Serials.Contains(serial));
            algebra.Setup(x => x.Add(It.IsAny<uint>())).Callback<uint>(serial => m_Serials.Add(serial));
            algebra.Setup(x => x.Remove(It.IsAny<uint>())).Callback<uint>(serial => m_Serials.Remove(serial));
            algebra.Setup(x => x.Set(It.IsAny<ICollection>(), It.IsAny<bool>())).Callback<ICollection, bool>(Call_with_set_serials);
            // The collection Union returns a snapshot of all held serials after the append, not
            // just the added ones.
            algebra.Setup(x => x.Union(It.IsAny<IEnumerable>(), It.IsAny<bool>()))
                .Callback<IEnumerable, bool>(Call_with_append_serials)
                .Returns(() => m_Serials.ToArray());
            // Unlike Add, the single-serial Union refuses duplicates and reports whether the
            // serial was newly added.
            algebra.Setup(x => x.Union(It.IsAny<uint>())).Returns<uint>(serial =>
            {
                if (m_Serials.Contains(serial)) return false;
                m_Serials.Add(serial);
                return true;
            });
            // Remove and Difference on a single serial take out only the first occurrence.
            algebra.Setup(x => x.Difference(It.IsAny<uint>())).Returns<uint>(serial => m_Serials.Remove(serial));
            // These overloads remove every occurrence of each listed serial, and the notify flag
            // is ignored.
            algebra.Setup(x => x.Difference(It.IsAny<ICollection>())).Callback<ICollection>(serials => m_Serials.RemoveAll(s => serials.Cast<uint>().Contains(s)));
            algebra.Setup(x => x.Difference(It.IsAny<ICollection>(), It.IsAny<bool>())).Callback<ICollection, bool>((serials, notify) => m_Serials.RemoveAll(s => serials.Cast<uint>().Contains(s)));
            // Symmetric difference that keeps order: held serials not toggled stay first, then
            // toggled serials not yet held are appended. Example: held {1,2}, toggled {2,3} gives
            // {1,3}. A serial listed twice in toggled and not held is appended twice.
            algebra.Setup(x => x.Not(It.IsAny<ICollection>(), It.IsAny<bool>())).Callback<ICollection, bool>((serials, notify) =>
            {
                var toggled = serials.Cast<uint>().ToList();
                var kept = m_Serials.Where(s => !toggled.Contains(s)).ToList();
                kept.AddRange(toggled.Where(s => !m_Serials.Contains(s)));
                m_Serials.Clear();
                m_Serials.AddRange(kept);
            });
            return algebra.Object;
        }
    }
}

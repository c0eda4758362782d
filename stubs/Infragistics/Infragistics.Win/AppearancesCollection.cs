// Stand-in for Infragistics.Win.AppearancesCollection of the Infragistics WinForms controls: a control's named appearances.
using System.Collections.ObjectModel;
using System.Linq;

namespace Infragistics.Win
{
    public class AppearancesCollection : Collection<Appearance>
    {
        /// <summary>The appearance with that key (null where none has it).</summary>
        public Appearance this[string key] => this.FirstOrDefault(a => a.Key == key);
    }
}

// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingRegRun2Comparer of the host application's SDK: orders runs for the registration panels: by mission name, then by run name (digit runs by value).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingRegRun2Comparer : IComparer<MobileMappingRun2>
    {
        public int Compare(MobileMappingRun2 x, MobileMappingRun2 y)
        {
            if (ReferenceEquals(x, y)) return 0;
            if (x == null) return -1;
            if (y == null) return 1;
            int byMission = string.Compare(x.ContainingMission?.Name, y.ContainingMission?.Name, StringComparison.OrdinalIgnoreCase);
            return byMission != 0 ? byMission : CompareNames(x.Name ?? string.Empty, y.Name ?? string.Empty);
        }

        private static int CompareNames(string a, string b)
        {
            string Pad(string s) => Regex.Replace(s, @"\d+", m => m.Value.PadLeft(20, '0'));
            return string.Compare(Pad(a), Pad(b), StringComparison.OrdinalIgnoreCase);
        }
    }
}

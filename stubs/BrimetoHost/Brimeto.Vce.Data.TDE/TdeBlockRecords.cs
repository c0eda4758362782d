// Stand-in for what the host application's text data exchange reader (Brimeto.Vce.Data.TDE) keeps for one raw data block: its records and finished sections.
using System.Collections.Generic;

namespace Brimeto.Vce.Data.TDE
{
    public class TdeBlockRecords
    {
        public List<TdeRecord> Records { get; } = new List<TdeRecord>();
        public List<string> FinalizedSections { get; } = new List<string>();
    }
}

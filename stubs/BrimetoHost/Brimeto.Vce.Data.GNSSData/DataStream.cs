// Stand-in for Brimeto.Vce.Data.GNSSData.DataStream of the host application's SDK: one receiver's data in a GNSS session: its
// occupation and the survey states (occupations among them) it passed through.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.RawData;

namespace Brimeto.Vce.Data.GNSSData
{
    public class DataStream
    {
        public IOccupation Occupation { get; set; }
        public List<ISurveyState> SurveyStates { get; } = new List<ISurveyState>();
    }
}

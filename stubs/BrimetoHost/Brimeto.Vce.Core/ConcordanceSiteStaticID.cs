// Stand-in for Brimeto.Vce.Core.ConcordanceSiteStaticID of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    /// <summary>Serial numbers of the members every project holds.</summary>
    public enum ConcordanceSiteStaticID : uint
    {
        SURVEY_FEATURESETTINGS_SNAPINS = 10
    }
}

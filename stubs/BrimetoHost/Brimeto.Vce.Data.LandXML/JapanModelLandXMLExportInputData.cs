// Stand-in for Brimeto.Vce.Data.LandXML.JapanModelLandXMLExportInputData of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.LandXML
{
    /// <summary>The choice for a LandXML export in the Japanese model.</summary>
    public class JapanModelLandXMLExportInputData
    {
    }
}

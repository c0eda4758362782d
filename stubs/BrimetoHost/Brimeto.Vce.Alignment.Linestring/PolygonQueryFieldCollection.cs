// Stand-in for Brimeto.Vce.Alignment.Linestring.PolygonQueryFieldCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Query;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class PolygonQueryFieldCollection : LinestringQueryFieldCollection
    {
    }
}

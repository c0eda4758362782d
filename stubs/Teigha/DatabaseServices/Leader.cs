// Stand-in for the CAD library's Teigha.DatabaseServices.Leader: a leader line; plain (no geometry of its own in the stand-in).
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class Leader : Curve
    {
        public ObjectId TextStyleId { get; set; }
    }
}

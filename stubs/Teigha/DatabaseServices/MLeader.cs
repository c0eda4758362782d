// Stand-in for the CAD library's Teigha.DatabaseServices.MLeader: a multileader; plain (no geometry of its own in the stand-in).
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class MLeader : Entity
    {
        public ObjectId TextStyleId { get; set; }
        public ObjectId MLeaderStyle { get; set; }
    }
}

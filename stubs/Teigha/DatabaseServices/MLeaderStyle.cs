// Stand-in for the CAD library's Teigha.DatabaseServices.MLeaderStyle: a multileader style.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class MLeaderStyle : DBObject
    {
        public string Name { get; set; } = "";
    }
}

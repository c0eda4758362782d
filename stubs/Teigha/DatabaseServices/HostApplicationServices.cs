// Stand-in for the CAD library's Teigha.DatabaseServices.HostApplicationServices: the host side of the library: the working database and where files are found.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class HostApplicationServices
    {
        public static Database WorkingDatabase { get; set; }
        public static HostApplicationServices Current { get; set; }
    }
}

// Stand-in for the CAD library's Teigha.DatabaseServices.HostApplicationServices: the host side of the library: the working database and where files are found.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public abstract class HostApplicationServices
    {
        public static Database WorkingDatabase { get; set; }
        public static HostApplicationServices Current { get; set; }
        public virtual string Program => "";
        public virtual string CompanyName => "";
        public virtual string VersionString => "";
        public virtual int ReleaseMajorVersion => 0;
        public virtual int ReleaseMinorVersion => 0;
        /// <summary>The full path of a file the library needs, or empty when the host cannot find it.</summary>
        public abstract string FindFile(string fileName, Database database, FindFileHint hint);
    }
}

// Stand-in for Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses.LicenseInfo of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses
{
    public class LicenseInfo
    {
        public string id { get; set; }
        public int maxProjects { get; set; }
        public int usedProjects { get; set; }
    }
}

// Stand-in for Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses.ProjectInfo of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses
{
    public class ProjectInfo
    {
        public string id { get; set; }
        public string name { get; set; }
        public override string ToString() => name;
    }
}

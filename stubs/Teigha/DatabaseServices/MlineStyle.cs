// Stand-in for the CAD library's Teigha.DatabaseServices.MlineStyle: a multiline style.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class MlineStyle : DBObject
    {
        public string Name { get; set; } = "";
    }
}

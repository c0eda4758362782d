// Stand-in for the CAD library's Teigha.DatabaseServices.UnderlayReference: a placed underlay (a PDF page) shown from its definition.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class UnderlayReference : Entity
    {
        public string Path { get; set; } = "";
        public ObjectId DefinitionId { get; set; }
        public Point3d Position { get; set; }
        public double ScaleFactor { get; set; } = 1.0;
    }
}

// Stand-in for the CAD library's Teigha.Colors.Transparency: an entity's transparency (alpha), kept as a value.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.Colors
{
    [Serializable]
    public struct Transparency
    {
        public Transparency(byte alpha) { Alpha = alpha; }
        public byte Alpha { get; }
    }
}

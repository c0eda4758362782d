// Stand-in for the CAD library's Teigha.GraphicsSystem.Device: a rendering device with its properties and palette. Plain stand-in: nothing is drawn.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.GraphicsSystem
{
    [Serializable]
    public class Device : IDisposable
    {
        public static readonly System.Drawing.Color[] DarkPalette = new System.Drawing.Color[256];
        public Teigha.Runtime.Dictionary Properties { get; } = new Teigha.Runtime.Dictionary();
        public System.Drawing.Color[] LogicalPalette { get; private set; }
        public void SetLogicalPalette(System.Drawing.Color[] palette) { LogicalPalette = palette; }
        public void Dispose() { }
    }
}

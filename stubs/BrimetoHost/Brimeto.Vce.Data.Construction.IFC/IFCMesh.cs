// Stand-in for Brimeto.Vce.Data.Construction.IFC.IFCMesh of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.Construction.IFC
{
    /// <summary>A building-model mesh: shells of faces (each face its vertex count, then its vertex indices).</summary>
    public class IFCMesh : EntityBase
    {
        public IFCMesh(uint serialNumber) : base(serialNumber) { }

        public string _Name { get => Name; set => Name = value; }
        public string _Description { get; set; }

        public List<Shell> Shells { get; } = new List<Shell>();

        /// <summary>Adds a shell of the file (by its serial number) with its vertices and faces.</summary>
        public void CreateShell(int fileSerialNumber, Guid id, Point3D[] vertices, int[] faces, Point3D[] normals, int options)
            => Shells.Add(new Shell { FileSerialNumber = fileSerialNumber, Id = id, Vertices = vertices, Faces = faces });

        public class Shell
        {
            public int FileSerialNumber;
            public Guid Id;
            public Point3D[] Vertices;
            public int[] Faces;
        }
    }
}

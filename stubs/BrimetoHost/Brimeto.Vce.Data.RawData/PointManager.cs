// Stand-in for Brimeto.Vce.Data.RawData.PointManager of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>Finds the project's points by name.</summary>
    public class PointManager
    {
        private readonly Brimeto.Vce.Interfaces.Client.IProject project;

        internal PointManager(Brimeto.Vce.Interfaces.Client.IProject project) { this.project = project; }

        /// <summary>Makes a point of that name in the project's points.</summary>
        public Brimeto.Vce.Coordinates.Point CreatePoint(string name) => Brimeto.Vce.Coordinates.Point.CreatePoint(project, name);

        /// <summary>The first of the project's points with that name (the block it is looked for from does not narrow the search), or null.</summary>
        public Brimeto.Vce.Coordinates.Point FindFirstPoint(string name, RawDataBlock block)
            => Brimeto.Vce.Coordinates.PointCollection.ProvidePointCollection(project).OfType<Brimeto.Vce.Coordinates.Point>().FirstOrDefault(p => p.Name == name);

        /// <summary>The first of the project's points with that name, or null.</summary>
        public Brimeto.Vce.Coordinates.Point FindFirstPoint(string name) => FindFirstPoint(name, null);

        /// <summary>Whether a point may take that name: the stand-in keeps several observations of one point under one name, so any
        /// non-empty name will do.</summary>
        public bool CanRename(string name) => !string.IsNullOrWhiteSpace(name);
    }
}

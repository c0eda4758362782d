// Stand-in for Brimeto.Vce.Gem.Model3DCompSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Gem
{
    /// <summary>A project's surface computation settings.</summary>
    public class Model3DCompSettings : IModel3DCompSettings
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<IProject, Model3DCompSettings> settings = new System.Runtime.CompilerServices.ConditionalWeakTable<IProject, Model3DCompSettings>();

        public double MaximumSegmentLength { get; set; } = 1.0;

        public static Model3DCompSettings ProvideSettingsObject(IProject project) => settings.GetValue(project, p => new Model3DCompSettings());

        /// <summary>Triangles of a smaller plan area than this are taken as having none.</summary>
        public double ZeroAreaTolerance { get; set; } = 1e-8;
        /// <summary>How far a computed line may stray from the true curve, across and up (metres).</summary>
        public double HorzProximityTolerance { get; set; } = 0.01;
        public double VertProximityTolerance { get; set; } = 0.01;
        /// <summary>The name of the cut/fill map (isopach) the volume computations keep, and how its two surfaces are met.</summary>
        public string IsopachName { get; set; } = "Isopach";
        public SurfaceIntersectMethod DefaultIsopachCalculationMethod { get; set; } = SurfaceIntersectMethod.Vertical;

        /// <summary>The horizontal proximity tolerance where a project has no settings.</summary>
        public const double DefaultHorzProximityTolerance = 0.01;
    }
}

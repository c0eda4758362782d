// Stand-in for Brimeto.Vce.ForeignCad.Leader of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A leader: an arrow line to an annotation.</summary>
    public class Leader : LinearEntity
    {
        public Leader(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the annotation the leader points from (0: none).</summary>
        public uint AnnotationSerial { get; set; }

        /// <summary>The project's leader of the annotation with that serial number, or null.</summary>
        public static Leader GetRelatedLeader(Brimeto.Vce.Interfaces.Client.IProject project, uint annotationSerial)
        {
            var concordance = (project as Brimeto.Vce.Core.Components.Project)?.Concordance as Brimeto.Vce.Core.Concordance;
            return concordance?.All.OfType<Leader>().FirstOrDefault(l => l.AnnotationSerial == annotationSerial);
        }

        /// <summary>The leader's points, from its arrow head on.</summary>
        public List<Brimeto.Vce.Geometry.Point3D> Vertices { get; } = new List<Brimeto.Vce.Geometry.Point3D>();

        /// <summary>The leader as a line through its points.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg() => new Brimeto.Vce.Geometry.PolySeg.PolySeg(Vertices);
    
        /// <summary>The leader's points under their list name; setting them puts those points in place of its own.</summary>
        public List<Brimeto.Vce.Geometry.Point3D> Points
        {
            get => Vertices;
            set
            {
                if (ReferenceEquals(value, Vertices)) return;
                Vertices.Clear();
                if (value != null) Vertices.AddRange(value);
            }
        }
    }
}

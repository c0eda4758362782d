/*
 * Point data settings: a version, the format model with its records, text size and rotation, raw
 * annotation bytes, a text specification, display flags, an id as a string and as a nullable long,
 * and a list of four-part tuples.
 */
using System;
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Model.Styles;

namespace Brimeto.Solvarix.Storage.Core.Model.PointData
{
    public class PointDataModel
    {
        public int Version { get; set; }
        public PointDataFormatModel PointDataFormat { get; set; }
        public double TextHeight { get; set; }
        public double TextWidth { get; set; }
        public double TextRotation { get; set; }
        public byte[] AnnotationData { get; set; }
        public TextSpecification TextSpecification { get; set; }
        public bool Hide { get; set; }
        public bool Explode { get; set; }
        public bool Spacer { get; set; }
        public bool WinHide { get; set; }
        public string IdString { get; set; }
        public long? Id { get; set; }
        public List<Tuple<long, long, string, string>> ObsoleteData { get; set; }
    }
}

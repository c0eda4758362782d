// Stand-in for Brimeto.Vce.ForeignCad.TextEntity of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>
    /// A CAD text: its string (lines split at '\n'), alignment point (the start of the first line's base line),
    /// height and rotation (radians, counter-clockwise from east). Each character is taken as wide as the text is high.
    /// </summary>
    public class TextEntity : ViewEntityWithExtrusion
    {
        public TextEntity(uint serialNumber) : base(serialNumber) { }

        public string TextString { get; set; } = string.Empty;

        public Point3D AlignmentPoint { get; set; }

        public double Height { get; set; } = 1;

        public double Rotation { get; set; }

        /// <summary>One segment a line, each line one line spacing (1.5 heights) below the one before.</summary>
        public IReadOnlyList<TextSegment> GetTextSegments
        {
            get
            {
                var segments = new List<TextSegment>();
                string[] lines = (TextString ?? string.Empty).Replace("\r\n", "\n").Split('\n');
                double down = Rotation - Math.PI / 2;
                for (int i = 0; i < lines.Length; i++)
                {
                    double offset = i * 1.5 * Height;
                    var start = new Point3D(AlignmentPoint.X + offset * Math.Cos(down), AlignmentPoint.Y + offset * Math.Sin(down), AlignmentPoint.Z);
                    segments.Add(new TextSegment(lines[i], start, lines[i].Length * Height, Height, Rotation));
                }
                return segments;
            }
        }

        /// <summary>The project the text belongs to.</summary>
        public Project MyProject() => GetProject() as Project;

        /// <summary>One line of a text as it is laid out.</summary>
        public class TextSegment
        {
            public TextSegment(string textString, Point3D point0, double length, double height, double rotateAngle)
            {
                TextString = textString;
                Point0 = point0;
                Length = length;
                Height = height;
                RotateAngle = rotateAngle;
            }

            public string TextString { get; }

            /// <summary>Start of the line's base line.</summary>
            public Point3D Point0 { get; }

            /// <summary>Same as <see cref="Point0"/>.</summary>
            public Point3D Point => Point0;

            public double Length { get; }

            public double Height { get; }

            public double RotateAngle { get; }
        }

        /// <summary>The text's rotation (radians): its Rotation.</summary>
        public double RotateAngle { get => Rotation; set => Rotation = value; }
    }
}

namespace Takeoff.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Geometry.PolySeg;
    using Brimeto.Vce.ForeignCad;
    using Brimeto.Vce.Geometry.PolySeg.Segment;

    /// <summary>
    /// TextInfo extracts out of the VCE text, information specific to the elevation offsets. This class guarantees that valid text is identified and
    /// offers various user conveniences.
    /// </summary>
    public class TextInfo
    {
        /// <summary>
        /// The _text
        /// </summary>
        private TextEntity _text;

        /// <summary>
        /// The _text box
        /// </summary>
        private PolySeg _textBox;

        /// <summary>
        /// The _text center
        /// </summary>
        private Point3D _textCenter;

        /// <summary>
        /// The _have box center
        /// </summary>
        private bool _haveBoxCenter;

        /// <summary>
        /// The _text start point
        /// </summary>
        private Point3D _textStartPoint;

        /// <summary>
        /// The _text end point
        /// </summary>
        private Point3D _textEndPoint;

        /// <summary>
        /// The got box
        /// </summary>
        private bool _gotBox;

        /// <summary>
        /// The is m text
        /// </summary>
        private bool _isMText;

        /// <summary>
        /// The text lines
        /// </summary>
        private List<TextLine> _textLines;

        /// <summary>
        /// The selected line
        /// </summary>
        private int _selectedLine;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextInfo"/> class.
        /// </summary>
        /// <param name="inText">The text entity to be parsed.</param>
        public TextInfo(TextEntity inText)
        {
            this._textLines = new List<TextLine>();
            this._text = inText;
            this._textLines.Clear();

            MText t = this._text as MText;
            this._isMText = false;
            if (t != null)
            {
                this._isMText = true;
            }

            if (t != null)
            {
                IReadOnlyList<TextEntity.TextSegment> sgs = this._text.GetTextSegments;
                if (sgs == null)
                {
                    return;
                }

                foreach (TextEntity.TextSegment ts in sgs)
                {
                    this._textLines.Add(new TextLine(this._text.MyProject(), ts.TextString));
                }
            }
            else
            {
                this._textLines.Add(new TextLine(this._text.MyProject(), this._text.TextString));
            }
        }

        /// <summary>
        /// Gets the selected text entity.
        /// </summary>
        public TextEntity Text
        {
            get { return this._text; }
        }

        /// <summary>
        /// Gets the is m text.
        /// </summary>
        public bool IsMText
        {
            get { return this._isMText; }
        }

        /// <summary>
        /// Gets all parsed text lines.
        /// </summary>
        public List<TextLine> TextLines
        {
            get { return this._textLines; }
        }

        /// <summary>
        /// Gets the selected line.
        /// </summary>
        public TextLine SelectedLine
        {
            get { return this._textLines[this._selectedLine]; }
        }

        /// <summary>
        /// Sets the line.
        /// </summary>
        /// <param name="index">The index.</param>
        public void SetLine(int index)
        {
            if (index >= 0 && index < this._textLines.Count)
            {
                this._selectedLine = index;
            }
        }

        /// <summary>
        /// Determines whether the specified text is marker text.
        /// </summary>
        /// <param name="line">The text line.</param>
        /// <returns>
        ///   <c>true</c> if the specified text is marker text; otherwise, <c>false</c>.
        /// </returns>
        private bool IsMarkerText(TextLine line)
        {
            string t = line.Line.ToUpper().Trim();
            if (t == "SURFACE" || t == "CENTERLINE")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the elevation of first valid elevation line.
        /// </summary>
        public double Elevation
        {
            get
            {
                foreach (TextLine et in this._textLines)
                {
                    double e = et.Elevation;
                    if (!double.IsNaN(e))
                    {
                        return e;
                    }

                    if (this.IsMarkerText(et))
                    {
                        return 0.0;
                    }
                }

                return double.NaN;
            }
        }

        /// <summary>
        /// Gets the elevation of the line at the given index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>Elevation</returns>
        public double GetElevation(int index)
        {
            if (index >= 0 && index < this._textLines.Count)
            {
                return this._textLines[index].Elevation;
            }

            return double.NaN;
        }

        /// <summary>
        /// Determines whether has decimal portion in text.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>
        ///   <c>true</c> if decimal; otherwise, <c>false</c>.
        /// </returns>
        public bool HasDecimal(int index)
        {
            if (index >= 0 && index < this._textLines.Count)
            {
                return this._textLines[index].HasDecimal;
            }

            return false;
        }

        /// <summary>
        /// Gets the text bounding rectangle.
        /// </summary>
        public PolySeg TextBox
        {
            get
            {
                if (this._textBox == null)
                {
                    this._textBox = this.CalculateTextBox();
                }

                return this._textBox;
            }
        }

        /// <summary>
        /// Gets the text center.
        /// </summary>
        public Point3D CenterBox
        {
            get
            {
                if (this._haveBoxCenter == true)
                {
                    return this._textCenter;
                }

                PolySeg b = this.TextBox;
                if (b == null)
                {
                    return this._textCenter;
                }

                double a;
                Side c;
                b.Area(out a, out this._textCenter, out c);
                this._haveBoxCenter = true;
                return this._textCenter;
            }
        }

        /// <summary>
        /// Gets the starting text position.
        /// </summary>
        public Point3D StartPoint
        {
            get
            {
                if (this._gotBox == false)
                {
                    this.GetStartEnd();
                }

                return this._textStartPoint;
            }
        }

        /// <summary>
        /// Gets the ending text position.
        /// </summary>
        public Point3D EndPoint
        {
            get
            {
                if (this._gotBox == false)
                {
                    this.GetStartEnd();
                }

                return this._textEndPoint;
            }
        }

        /// <summary>
        /// Gets the width of the text.
        /// </summary>
        public double Width
        {
            get
            {
                IReadOnlyList<TextEntity.TextSegment> g = this._text.GetTextSegments;
                if (g == null)
                {
                    return 0.0d;
                }

                if (g.Count == 1)
                {
                    return g[0].Length;
                }

                double w = 0.0;
                foreach (TextEntity.TextSegment tS in g)
                {
                    if (tS.Length > w)
                    {
                        w = tS.Length;
                    }
                }

                return w;
            }
        }

        /// <summary>
        /// Gets the start end.
        /// </summary>
        private void GetStartEnd()
        {
            this._gotBox = false;
            if (this._text == null)
            {
                return;
            }

            this._textStartPoint = this._text.AlignmentPoint;
            PolySeg b = this.TextBox;
            this._textEndPoint = this._text.AlignmentPoint;
            if (b == null)
            {
                return;
            }

            Segment s = b.FirstSegment;
            Point3D p;
            Point3D q = s.BeginPoint;
            Point3D r = s.EndPoint;
            Vector3D ang;
            Line2D.Inverse(ref q, ref r, out ang);
            ang.Rotate90(Side.Right);
            s.ComputePoint(0.5, out p);
            Line2D.Traverse(p, ang.Angle, this._text.Height, out this._textEndPoint);
            s = b.Next(s);
            Segment opposite = b.Next(s);
            opposite = b.Next(opposite);
            opposite.ComputePoint(0.5, out p);
            ang.Rotate180();
            Line2D.Traverse(p, ang.Angle, this._text.Height, out this._textStartPoint);
            this._gotBox = true;
        }

        /// <summary>
        /// Calculates the text outline rectangle.
        /// </summary>
        /// <returns>Bounding rectangle.</returns>
        private PolySeg CalculateTextBox()
        {
            IReadOnlyList<TextEntity.TextSegment> g = this._text.GetTextSegments;
            if (g == null)
            {
                return null;
            }

            if (g.Count == 1)
            {
                TextEntity.TextSegment tS = g[0];
                return this.CalcBoundingSegment(tS.Point0, tS.RotateAngle, tS.Length, tS.Height);
            }

            Point3D p0 = default(Point3D);
            Point3D pd = new Point3D();
            double angle = 0.0;
            double height = double.NaN;
            double len = 0.0;
            int segIndex = 0;
            foreach (TextEntity.TextSegment tS in g)
            {
                if (segIndex == 0)
                {
                    p0 = tS.Point0;
                    pd = tS.Point0;
                    height = tS.Height;
                    angle = tS.RotateAngle;
                }
                else
                {
                    if (segIndex == g.Count - 1)
                    {
                        if (tS.Length > 0.0 || segIndex > 1)
                        {
                            pd = tS.Point0;
                            height = Line2D.Length(ref p0, ref pd) + tS.Height;
                            angle = tS.RotateAngle;
                        }
                    }
                }

                if (tS.Length > len)
                {
                    len = tS.Length;
                }

                segIndex++;
            }

            if (double.IsNaN(height))
            {
                return null;
            }

            return this.CalcBoundingSegment(pd, angle, len, height);
        }

        /// <summary>
        /// Starts the specified in character.
        /// </summary>
        /// <param name="inChar">In character.</param>
        /// <returns>Point to start.</returns>
        public Point3D Start(char inChar)
        {
            Point3D end = this._text.AlignmentPoint;

            IReadOnlyList<TextEntity.TextSegment> g = this._text.GetTextSegments;
            if (g == null)
            {
                return end;
            }

            if (g.Count > 1)
            {
                return end;
            }

            TextEntity.TextSegment ts = g[0];

            if (ts.TextString.Length == 0)
            {
                return end;
            }

            int idx = ts.TextString.ToLower().IndexOf(inChar);
            if (idx == -1)
            {
                return end;
            }

            double avgLength = ts.Length / ts.TextString.Length;

            double distance = idx * avgLength;
            Point3D start = ts.Point0;
            double x = start.X + (distance * Math.Cos(ts.RotateAngle));
            start = ts.Point0;
            double y = start.Y + (distance * Math.Sin(ts.RotateAngle));
            return new Point3D(x, y);
        }

        /// <summary>
        /// Centers the specified in character.
        /// </summary>
        /// <param name="inChar">In character.</param>
        /// <returns>Center location of character.</returns>
        public Point3D Center(char inChar)
        {
            Point3D end = this._text.AlignmentPoint;

            IReadOnlyList<TextEntity.TextSegment> g = this._text.GetTextSegments;
            if (g == null)
            {
                return end;
            }

            if (g.Count > 1)
            {
                return end;
            }

            TextEntity.TextSegment ts = g[0];
            if (ts.TextString.Length == 0)
            {
                return end;
            }

            double avgLength = ts.Length / ts.TextString.Length;

            Point3D[] b = this.CalcBox(this.Start(inChar), ts.RotateAngle, avgLength, ts.Height);
            end = new Point3D(0, 0, 0);
            foreach (Point3D p in b)
            {
                end.X += p.X;
                end.Y += p.Y;
            }

            end.X /= 4;
            end.Y /= 4;
            return end;
        }

        /// <summary>
        /// Calculates the bounding segment.
        /// </summary>
        /// <param name="start">The starting point.</param>
        /// <param name="angle">Angle.</param>
        /// <param name="length">Length.</param>
        /// <param name="height">Height.</param>
        /// <returns>PolySeg.</returns>
        private PolySeg CalcBoundingSegment(Point3D start, double angle, double length, double height)
        {
            Point3D[] box = this.CalcBox(start, angle, length, height);
            if (box == null)
            {
                return null;
            }

            PolySeg p = new PolySeg();
            p.Add(box);
            p.Close(true);
            return p;
        }

        /// <summary>
        /// Calculates the box.
        /// </summary>
        /// <param name="start">The Starting point.</param>
        /// <param name="angle">Angle of text.</param>
        /// <param name="length">Length of text.</param>
        /// <param name="height">Height of text.</param>
        /// <returns>Bounding point array.</returns>
        private Point3D[] CalcBox(Point3D start, double angle, double length, double height)
        {
            Point3D[] pList = new Point3D[5];

            pList[0] = new Point3D(start.X, start.Y);

            double x = start.X + (length * Math.Cos(angle));
            double y = start.Y + (length * Math.Sin(angle));
            pList[1] = new Point3D(x, y);

            double ang = angle - (Math.PI / 2.0);
            double sn = Math.Sin(ang);
            double cs = Math.Cos(ang);
            x = pList[1].X - (height * cs);
            y = pList[1].Y - (height * sn);
            pList[4] = new Point3D(x, y);

            x = start.X - (height * cs);
            y = start.Y - (height * sn);
            pList[3] = new Point3D(x, y);

            return pList;
        }

        /// <summary>
        /// Strips all codes out of text.
        /// </summary>
        /// <param name="source">The text.</param>
        /// <returns>String.</returns>
        public static string StripMTextCodes(string source)
        {
            Regex r = new Regex("(?i)(?<=\\\\[CFH][^;]*;|\\\\[ACFHLOTW])\\\\|\\\\[ACFHLOpqTW][^;]*;|\\\\P");
            source = r.Replace(source, string.Empty);

            Regex r1 = new Regex("{(?<text>.+)}");
            source = r1.Replace(source, @"${text}");

            Regex r2 = new Regex("\\\\[ACFHLOpqTW]{1}[^;]*;(?<text>.+)");
            source = r2.Replace(source, @"${text}");

            Regex r3 = new Regex("^ ");
            source = r3.Replace(source, string.Empty);

            Regex r4 = new Regex("_");
            return r4.Replace(source, " ");
        }
    }
}

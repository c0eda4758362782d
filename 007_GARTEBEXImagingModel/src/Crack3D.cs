using GARTEBEX.Imaging.Model.Geometry;

namespace GARTEBEX.Imaging.Model
{
    /// <summary>
    /// Crack data stored in the Image
    /// </summary>    
    public class Crack3D
    {
        private Point3D _startPt3D;
        private Point3D _endPt3D;

        /// <summary>
        /// Gets and sets the Path taken by the actual crack we detected.
        /// Coordinates are made in the Cracks' coordinate space.
        /// Typically from (0,0) and (width,height)
        /// </summary>
        public Point[] Path { get; set; }

        /// <summary>
        /// The Average Measured Width in Milimeters
        /// </summary>
        public float CrackWidthMM { get; set; }

        public Crack3D() { }

        public Crack3D(Crack3D other)
        {
            DeepCloneMembers(other);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Crack3D(Roi roi, float width, Point3D end, Point3D start, Point3D mid, Point3D surveyEnd, Point3D surveyStart, Point3D surveyMid)
        {
            RoiValue = roi;
            EndPt = end;
            MidPt = mid;
            StartPt = start;
            SurveyEndPt = surveyEnd;
            SurveyMidPt = surveyMid;
            SurveyStartPt = surveyStart;
        }

        /// <summary>
        /// Gets and sets the end point
        /// </summary>
        public Point3D EndPt
        {
            get
            {
                return this._endPt3D;
            }
            set
            {
                this._endPt3D = value;
            }
        }

        /// <summary>
        /// Gets and sets the start point
        /// </summary>
        public Point3D StartPt
        {
            get
            {
                return this._startPt3D;
            }
            set
            {
                this._startPt3D = value;
            }
        }

        /// <summary>
        /// Gets or sets the mid point
        /// </summary>
        public Point3D MidPt { get; set; }

        /// <summary>
        /// Gets and sets the region of interest
        /// </summary>
        public Roi RoiValue { get; set; }

        /// <summary>
        /// Gets and sets the survey end point
        /// </summary>
        public Point3D SurveyEndPt { get; set; }

        /// <summary>
        /// Gets and sets the survey mid point
        /// </summary>
        public Point3D SurveyMidPt { get; set; }

        /// <summary>
        /// Gets and sets the survey start point
        /// </summary>
        public Point3D SurveyStartPt { get; set; }

        /// <summary>
        /// The identification number of the crack
        /// </summary>
        public uint SerialNumber { get; set; }

        /// <summary>
        /// Roi
        /// </summary>
        public class Roi
        {
            public Roi()
            {
            }

            public Roi(Roi other)
            {
                this.DeepCloneMembers(other);
            }

            /// <summary>
            /// Constructor
            /// </summary>
            public Roi(int heigh, int width, int x0, int x1, int y0, int y1)
            {
                Height = heigh;
                Width = width;
                X0 = x0;
                X1 = x1;
                Y0 = y0;
                Y1 = y1;
            }

            /// <summary>
            /// Gets or sets the Heigh
            /// </summary>
            public int Height { get; set; }

            /// <summary>
            /// Gets or sets the Width
            /// </summary>
            public int Width { get; set; }

            /// <summary>
            /// Gets or sets the X0
            /// </summary>
            public int X0 { get; set; }

            /// <summary>
            /// Gets or sets the X1
            /// </summary>
            public int X1 { get; set; }

            /// <summary>
            /// Gets or sets the Y0
            /// </summary>
            public int Y0 { get; set; }

            /// <summary>
            /// Gets or sets the Y1
            /// </summary>
            public int Y1 { get; set; }
            internal void DeepCloneMembers(Roi other)
            {
                if (other == null)
                {
                    return;
                }

                Height = other.Height;
                Width = other.Width;
                X0 = other.X0;
                X1 = other.X1;
                Y0 = other.Y0;
                Y1 = other.Y1;
            }
        }

        /// <summary>
        /// RoiValue is always replaced, even when the source has none, so a null source Roi becomes
        /// a Roi of all zeros. The Point3D values and the Path elements are copied as they stand.
        /// </summary>
        internal void DeepCloneMembers(Crack3D other)
        {
            Crack3D obj;
            if (other != null)
            {
                obj = other;
            }
            else
            {
                return;
            }
            RoiValue = new Roi(obj.RoiValue);
            EndPt = obj.EndPt;
            MidPt = obj.MidPt;
            StartPt = obj.StartPt;
            SurveyEndPt = obj.SurveyEndPt;
            SurveyMidPt = obj.SurveyMidPt;
            SurveyStartPt = obj.SurveyStartPt;
            SerialNumber = obj.SerialNumber;

            if (obj.Path != null)
            {
                Path = new Point[obj.Path.Length];
                // Copies the elements into a new array, so changes to the source array do not
                // reach this one.
                System.Array.Copy(obj.Path, Path, Path.Length);
            }
        }
    }
}

using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Units;
using Brimeto.Vce.Geometry;

namespace Takeoff.Reports
{
    /// <summary>
    /// Re-implementation of DTX_TEXT class from the original program.
    /// </summary>
    public class XText : XEntity
    {
        #region Data Members

        private TextInfo m_TextInfo;
        private XGrid m_Grid;
        public double m_Distance = 8.0;

        #endregion

        #region - Construction -

        public XText(ISnapIn entity, GraphItemType type) :
            base(entity, type)
        {
            TextEntity te = entity as TextEntity;
            if (te != null)
                m_TextInfo = new TextInfo(te);
        }

        #endregion

        #region - Properties -

        // location of Alignment point
        public double X
        {
            get
            {
                double x = 0.0;
                if (m_TextInfo != null && m_TextInfo.Text != null)
                    x = m_TextInfo.Text.AlignmentPoint.X;
                return x;
            }
        }

        public double Y
        {
            get
            {
                double y = 0.0;
                if (m_TextInfo != null && m_TextInfo.Text != null)
                    y = m_TextInfo.Text.AlignmentPoint.Y;
                return y;
            }
        }

        public double Rotation
        {
            get
            {
                double rotation = 0.0;
                if (m_TextInfo != null && m_TextInfo.Text != null)
                    rotation = m_TextInfo.Text.RotateAngle;
                return rotation;
            }
        }

        #endregion

        /// <summary>
        /// Defines whether this text entity is associated with 
        /// the nearest grid of the same type (vertical or horizontal)
        /// </summary>
        /// <param name="bVertical"></param>
        /// <param name="grid"></param>
        public void CheckGrid(bool bVertical, XGrid grid)
        {
            Point3D myPt = new Point3D();
            Point3D gridPt = new Point3D();

            if (OneXSection.GetXPoint(this, ref myPt) == false) return;
            if (OneXSection.GetXPoint(grid, ref gridPt) == false) return;

            double dist = 
                (bVertical == true) ? 
                    System.Math.Abs(myPt.X - gridPt.X):
                    System.Math.Abs(myPt.Y - gridPt.Y);
            
            // The text is associated with the nearest grid of the same type
            if (dist < m_Distance)
            {
                m_Distance = dist;
                this.m_Grid = grid;
            }
        }

        // For an XText object associated with an XGrid object, update the value
        // based on the value of the Elevation in the TextInfo object
        public void SetGridValue()
        {
            if (m_Grid == null)
                return;
            m_Grid.Value = m_TextInfo.Elevation;
        }

        // Read-only access to the internal TextInfo object
        public TextInfo Text
        {
            get { return m_TextInfo; }
        }

        public double Value
        {
            get
            {
                if (m_TextInfo == null) return 0;
                return m_TextInfo.Elevation;
            }
        }

        public double Station(ISnapIn alignment)
        {
            double stationValue = 0.0;
            try
            {
                // retrieve the data as a list of lines 
                List<TextLine> linesOfText = Text.TextLines;
                Project p =
                    ((( (alignment as ProfileView).GetSite() 
                        as IProjectSite).HostingProject) as Project);
                Station station = (p as IProjectInternals).Units.Station;

                string text;
                // Trim off any and all text that is extraneous in this: i.e. <B> </B>
                if (linesOfText.Count > 0)
                {
                    text = linesOfText[0].Line;
                    int idx = text.IndexOfAny("<".ToCharArray());
                    if (idx > 0) text = text.Substring(0, idx);
                    text = System.Text.RegularExpressions.Regex.Replace(text,
                     "&nbsp", string.Empty);
                    stationValue = station.Parse(text, (alignment as IStationComputation), LinearType.HorizontalAlignmentAndStation);
                }
            }
            catch 
            {
            }

            return stationValue;
        }
    }
}

namespace Brimeto.Vce.UI.ReportsChina
{
    #region Using Directives
    using System;
    using System.Drawing;

    using Brimeto.Sdk.Coordinates;
    using Brimeto.Sdk.Core;
    using Brimeto.Sdk.Features;
    using Brimeto.Sdk.GNSSData;
    using Brimeto.Sdk.Math;
    using Brimeto.Sdk.Results;
    using Brimeto.Sdk.Units;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.Data.GNSSProcessor;
    using Brimeto.Vce.Interfaces.Report;
    using Brimeto.Vce.ReportEngine;
    using Brimeto.Vce.ReportEngine.ReportComponents;
    using Brimeto.Vce.UI.ReportsChina.Properties;

    #endregion Using Directives

    /// <summary>
    /// Report Object
    /// </summary>
    public partial class CtrlNetworkAdjust : ReportBase
    {
        /// <summary>
        /// Point Data
        /// </summary>
        public partial class PointData
        {
            internal PointData()
            {
                m_SerialNumber = 1;
                m_PointName = string.Empty;
                m_PointX = 0;
                m_PointY = 0;
                m_PointZ = 0;
            }

            /// <summary>
            /// Gets or sets Serial No
            /// </summary>
            public uint SerialNumber
            {
                get { return m_SerialNumber; }
                set { m_SerialNumber = value; }
            }

            /// <summary>
            /// Gets or sets Point Name
            /// </summary>
            public string PointName
            {
                get { return m_PointName; }
                set { m_PointName = value; }
            }

            /// <summary>
            /// Gets or sets Point X
            /// </summary>
            public double PointX
            {
                get { return m_PointX; }
                set { m_PointX = value; }
            }

            /// <summary>
            /// Gets or sets Point Y
            /// </summary>
            public double PointY
            {
                get { return m_PointY; }
                set { m_PointY = value; }
            }

            /// <summary>
            /// Gets or sets Point Z
            /// </summary>
            public double PointZ
            {
                get { return m_PointZ; }
                set { m_PointZ = value; }
            }

            /// <summary>
            /// Write information to xml file
            /// </summary>
            /// <param name="node">xml node</param>
            public void Write(IReportNode node)
            {
                node.Add(DataName.SerialNumber, m_SerialNumber);
                node.Add(DataName.PointName, m_PointName);
                node.Add(DataName.PointX, m_PointX);
                node.Add(DataName.PointY, m_PointY);
                node.Add(DataName.PointZ, m_PointZ);
            }
        }

        /// <summary>
        /// Adjust Point Data
        /// </summary>
        [Serializable]
        public class AdjustPointData
        {
            internal AdjustPointData()
            {
                m_SerialNumber = 1;
                m_PointName = string.Empty;
                m_Latitude = 0;
                m_Dx = 0;
                m_Longtitude = 0;
                m_Dy = 0;
                m_Height = 0;
                m_Dz = 0;
                m_X = 0;
                m_Y = 0;
                m_Z = 0;
                m_E = 0;
                m_F = 0;
                m_T = 0;
            }

            /// <summary>
            /// Gets or sets Serial No
            /// </summary>
            public uint SerialNumber
            {
                get { return m_SerialNumber; }
                set { m_SerialNumber = value; }
            }

            /// <summary>
            /// Gets or sets Point Name
            /// </summary>
            public string PointName
            {
                get { return m_PointName; }
                set { m_PointName = value; }
            }

            /// <summary>
            /// Gets or sets latitude
            /// </summary>
            public double Latitude
            {
                get { return m_Latitude; }
                set { m_Latitude = value; }
            }

            /// <summary>
            /// Gets or sets dx
            /// </summary>
            public double DX
            {
                get { return m_Dx; }
                set { m_Dx = value; }
            }

            /// <summary>
            /// Gets or sets longtitude
            /// </summary>
            public double Longtitude
            {
                get { return m_Longtitude; }
                set { m_Longtitude = value; }
            }

            /// <summary>
            /// Gets or sets dy
            /// </summary>
            public double DY
            {
                get { return m_Dy; }
                set { m_Dy = value; }
            }

            /// <summary>
            /// Gets or sets height
            /// </summary>
            public double Height
            {
                get { return m_Height; }
                set { m_Height = value; }
            }

            /// <summary>
            /// Gets or sets dz
            /// </summary>
            public double DZ
            {
                get { return m_Dz; }
                set { m_Dz = value; }
            }

            /// <summary>
            /// Gets or sets point x
            /// </summary>
            public double PointX
            {
                get { return m_X; }
                set { m_X = value; }
            }

            /// <summary>
            /// Gets or sets point y
            /// </summary>
            public double PointY
            {
                get { return m_Y; }
                set { m_Y = value; }
            }

            /// <summary>
            /// Gets or sets point z
            /// </summary>
            public double PointZ
            {
                get { return m_Z; }
                set { m_Z = value; }
            }

            /// <summary>
            /// Gets or sets semi long axis
            /// </summary>
            public double SemiMaAxis
            {
                get { return m_E; }
                set { m_E = value; }
            }

            /// <summary>
            /// Gets or sets semi short axis
            /// </summary>
            public double SemiMiAxis
            {
                get { return m_F; }
                set { m_F = value; }
            }

            /// <summary>
            /// Gets or sets azimuth
            /// </summary>
            public double Azimuth
            {
                get { return m_T; }
                set { m_T = value; }
            }

            /// <summary>
            /// Write information to xml node
            /// </summary>
            /// <param name="node">xml node</param>
            public void Write(IReportNode node)
            {
                node.Add(DataName.SerialNumber, m_SerialNumber);
                node.Add(DataName.PointName, m_PointName);
                node.Add(DataName.Latitude, m_Latitude);
                node.Add(DataName.DX, m_Dx);
                node.Add(DataName.Longitude, m_Longtitude);
                node.Add(DataName.DY, m_Dy);
                node.Add(DataName.Height, m_Height);
                node.Add(DataName.DZ, m_Dz);
                node.Add(DataName.PointX, m_X);
                node.Add(DataName.PointY, m_Y);
                node.Add(DataName.PointZ, m_Z);
                node.Add(DataName.SemiMaAxis, m_E);
                node.Add(DataName.SemiMiAxis, m_F);
                node.Add(DataName.Azimuth, m_T);
            }

            private uint m_SerialNumber;
            private string m_PointName;
            private double m_Latitude;
            private double m_Dx;
            private double m_Longtitude;
            private double m_Dy;
            private double m_Height;
            private double m_Dz;
            private double m_X;
            private double m_Y;
            private double m_Z;
            private double m_E;
            private double m_F;
            private double m_T;
        }

        /// <summary>
        /// Tolerance Data
        /// </summary>
        [Serializable]
        public class ToleranceVectorData
        {
            internal ToleranceVectorData()
            {
                m_ObsName = string.Empty;
                m_FromName = string.Empty;
                m_ToName = string.Empty;
                m_EllipsoidDistance = 0;
                m_DeltaX = 0;
                m_DeltaY = 0;
                m_DeltaZ = 0;
                m_Tolerance = 0;
                m_Sigma = 0;
                m_ObsName = string.Empty;
            }

            /// <summary>
            /// Gets or sets obs name
            /// </summary>
            public string ObsName
            {
                get { return m_ObsName; }
                set { m_ObsName = value; }
            }

            /// <summary>
            /// Gets or sets from name
            /// </summary>
            public string FromName
            {
                get { return m_FromName; }
                set { m_FromName = value; }
            }

            /// <summary>
            /// Gets or sets to name
            /// </summary>
            public string ToName
            {
                get { return m_ToName; }
                set { m_ToName = value; }
            }

            /// <summary>
            /// Gets or sets ellipsoid distance
            /// </summary>
            public double EllipsoidDistance
            {
                get { return m_EllipsoidDistance; }
                set { m_EllipsoidDistance = value; }
            }

            /// <summary>
            /// Gets or sets delta x
            /// </summary>
            public double DeltaX
            {
                get { return m_DeltaX; }
                set { m_DeltaX = value; }
            }

            /// <summary>
            /// Gets or sets delta y
            /// </summary>
            public double DeltaY
            {
                get { return m_DeltaY; }
                set { m_DeltaY = value; }
            }

            /// <summary>
            /// Gets or sets delta z
            /// </summary>
            public double DeltaZ
            {
                get { return m_DeltaZ; }
                set { m_DeltaZ = value; }
            }

            /// <summary>
            /// Gets or sets tolerance
            /// </summary>
            public double Tolerance
            {
                get { return m_Tolerance; }
                set { m_Tolerance = value; }
            }

            /// <summary>
            /// Gets or sets sigma
            /// </summary>
            public double Sigma
            {
                get { return m_Sigma; }
                set { m_Sigma = value; }
            }

            /// <summary>
            /// Gets or sets status
            /// </summary>
            public bool Status
            {
                get { return m_Status; }
                set { m_Status = value; }
            }

            /// <summary>
            /// Write information to xml node
            /// </summary>
            /// <param name="node">xml node</param>
            public void Write(IReportNode node)
            {
                node.Add(DataName.ObservationName, m_ObsName);
                node.Add(DataName.FromPoint, m_FromName);
                node.Add(DataName.ToPoint, m_ToName);
                node.Add(DataName.EllipsoidDistance, m_EllipsoidDistance);
                node.Add(DataName.DX, m_DeltaX);
                node.Add(DataName.DY, m_DeltaY);
                node.Add(DataName.DZ, m_DeltaZ);
                node.Add(DataName.Tolerance, m_Tolerance);
                node.Add(DataName.Sigma, m_Sigma);
                node.Add(DataName.Status, m_Status);
            }

            private string m_ObsName;
            private string m_FromName;
            private string m_ToName;
            private double m_EllipsoidDistance;
            private double m_DeltaX;
            private double m_DeltaY;
            private double m_DeltaZ;
            private double m_Tolerance;
            private double m_Sigma;
            private bool m_Status;
        }

        /// <summary>
        /// Adjust mentype
        /// </summary>
        public enum AdjustMentType
        {
            /// <summary>
            /// Unconstrined
            /// </summary>
            Unconstrined,

            /// <summary>
            /// Constrained
            /// </summary>
            Constrained
        }
    }
}

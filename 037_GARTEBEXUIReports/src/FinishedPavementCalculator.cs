/*
 * Lays a grid of cells over the design surface's extent and measures, for each cell, how
 * inspection data compares with two design surfaces. It reports either the inspected top height
 * against the upper design surface (AlongDesign) or the inspected thickness against the design
 * thickness. CreateGridData drives the run: it finds the extents, builds a jagged array of
 * CreatingGridManager cells from a template, and fills each cell with design points picked at its
 * center and inspection points from model vertices or a point cloud. ComputeGridError then turns
 * each usable cell into a GridData result plus an OriginalDataOfCalculation record. Cells compute
 * their inspection heights lazily, cache them, and set reversal flags as side effects.
 * CheckInsufficientData, CheckReverseCondition and ComputeRemovedAreaPercentage read the grid
 * CreateGridData left behind, and the shared progress bar is polled for cancellation at every
 * stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.ProgressBar;

namespace GARTEBEX.UI.Reports
{
    partial class FinishedPavementCalculator
    {
        /// <summary>
        /// One grid cell. It holds at most one point per design surface and any number of
        /// inspection and under-inspection points, and derives heights, thickness and altitude
        /// errors from them. Several getters here write the reversal flags, so the flags depend on
        /// which of them were read first.
        /// </summary>
        public class CreatingGridManager : GridManager
        {
            /// <summary>
            /// Owning calculator; the cell only asks it whether an under-inspection entity exists,
            /// which changes what InspectionValid requires.
            /// </summary>
            FinishedPavementCalculator m_calculator;
            /// <summary>
            /// Selects which slot SetPointToRole fills. The two design roles overwrite a single
            /// point, and the two inspection roles append to a list.
            /// </summary>
            public enum DataRole
            {
                Design,
                UnderDesign,
                Inspection,
                UnderInspection
            }

            /// <summary>
            /// Both stay Point3D.Undefined until a surface pick hits this cell's center;
            /// DesignValid needs both to be defined.
            /// </summary>
            Point3D m_pt3DDesign = Point3D.Undefined;
            Point3D m_pt3DUnderDesign = Point3D.Undefined;
            Model3D m_mdDesign;
            Model3D m_mdUnderDesign;
            /// <summary>
            /// Every point accepted for this cell, with no limit on count; both heights are derived
            /// from these lists.
            /// </summary>
            List<Point> m_listPtInspection = new List<Point>();
            List<Point> m_listPtUnderInspection = new List<Point>();

            /// <summary>
            /// Set true when the under-design point is higher than the design point, by
            /// LowerDataError, ThicknessOfDesign or GetAltitudeError; nothing here resets it to
            /// false.
            /// </summary>
            bool m_bDesignReverse = false;
            bool m_bInspectionReverse = false;
            /// <summary>
            /// NaN means not yet computed; the matching property fills it on first read.
            /// </summary>
            double m_dInspectionHeight = double.NaN;
            double m_dUnderInspectionHeight = double.NaN;

            FinishedPavementReport.PavementToleranceSetting m_eTolerance;
            FinishedPavementReport.InspectionValue m_eInspectionValue;
            /// <summary>
            /// Counts points that fell inside a removed area and were dropped from this cell
            /// instead of stored.
            /// </summary>
            int m_iRemovedPointCount = 0;

            public CreatingGridManager(FinishedPavementCalculator x) { m_calculator = x; }
            /// <summary>
            /// Used when a cell is created for an existing GridData, which ComputeGridError later
            /// reads for the center point and writes results into.
            /// </summary>
            public CreatingGridManager(FinishedPavementCalculator x,GridData gridData) : base(gridData)
            {
                m_calculator = x;
            }
            /// <summary>
            /// Prototype copy: the new cell keeps InspectionValue, both surfaces and Tolerance, but
            /// has fresh empty point lists, undefined design points and no GridData from this cell.
            /// </summary>
            public override GridManager CreateManager()
            {
                CreatingGridManager gm = new CreatingGridManager(m_calculator)
                {
                    InspectionValue = InspectionValue,
                    m_mdDesign = m_mdDesign,
                    m_mdUnderDesign = m_mdUnderDesign,
                    Tolerance = m_eTolerance
                };

                return gm;
            }
            /// <summary>
            /// Allocates only the rows; every entry starts null and must be filled by the caller
            /// before the grid is walked.
            /// </summary>
            public override GridManager[][] CreateGridArray(int iRowCount, int iColumnCount)
            {
                CreatingGridManager[][] gmGrid = new CreatingGridManager[iRowCount][];

                for(int iIndex=0;iIndex < iRowCount; iIndex++)
                {
                    gmGrid[iIndex] = new CreatingGridManager[iColumnCount];
                }
                return gmGrid;
            }

            #region Properties

            public Point3D DesignPoint
            {
                get
                {
                    return m_pt3DDesign;
                }
                set
                {
                    m_pt3DDesign = value;
                }
            }
            public Point3D UnderDesignPoint
            {
                get
                {
                    return m_pt3DUnderDesign;
                }
                set
                {
                    m_pt3DUnderDesign = value;
                }
            }
            public Model3D DesignSurface
            {
                get
                {
                    return m_mdDesign;
                }
                set
                {
                    m_mdDesign = value;
                }
            }
            public Model3D UnderDesignSurface
            {
                get
                {
                    return m_mdUnderDesign;
                }
                set
                {
                    m_mdUnderDesign = value;
                }
            }
            public FinishedPavementReport.PavementToleranceSetting Tolerance
            {
                get
                {
                    return m_eTolerance;
                }
                set
                {
                    m_eTolerance = value;
                }
            }
            /// <summary>
            /// Cached on first read. Points added after that read do not change the value, so read
            /// it only after AddIntoGridData has finished. A NaN result is recomputed on each read.
            /// </summary>
            public double InspectionHeight
            {
                get
                {
                    if(double.IsNaN(m_dInspectionHeight))
                    {
                        CalculateInspectionHeight();
                    }
                    return m_dInspectionHeight;
                }
            }
            
            /// <summary>
            /// A cell is usable only when both design points are defined and InspectionValid holds;
            /// ComputeGridError and the checks skip all other cells.
            /// </summary>
            public bool ValidGrid
            {
                get
                {
                    if(DesignValid)
                    {
                        return InspectionValid;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            public bool DesignValid
            {
                get
                {
                    if(!m_pt3DDesign.IsUndefined &&!m_pt3DUnderDesign.IsUndefined)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            /// <summary>
            /// With an under-inspection entity both lists must be non-empty; without one, only the
            /// inspection list matters.
            /// </summary>
            public bool InspectionValid
            {
                get
                {
                    if(m_calculator.HasUnderInspectionData)
                    {
                        if(m_listPtInspection.Count > 0 && m_listPtUnderInspection.Count > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return (m_listPtInspection.Count > 0);
                    }
                }
            }
            public FinishedPavementReport.InspectionValue InspectionValue
            {
                get
                {
                    return m_eInspectionValue;
                }
                set
                {
                    m_eInspectionValue = value;
                }
            }
            public int RemovedPointCount
            {
                get
                {
                    return m_iRemovedPointCount;
                }
                set
                {
                    m_iRemovedPointCount = value;
                }
            }

            /// <summary>
            /// Reflects only the design-height getters already called on this cell; before any of
            /// them it reads false.
            /// </summary>
            public bool DesignReverse
            {
                get
                {
                    return m_bDesignReverse;
                }
            }
            public bool InspectionReverse
            {
                get
                {
                    return m_bInspectionReverse;
                }
            }
            /// <summary>
            /// Same caching rule as InspectionHeight: it is computed once, on first read, from the
            /// points present at that moment.
            /// </summary>
            public double UnderInspectionHeight
            {
                get
                {
                    if(double.IsNaN(m_dUnderInspectionHeight))
                    {
                        CalculateUnderInspectionHeight();
                    }
                    return m_dUnderInspectionHeight;
                }
            }
            /// <summary>
            /// Distance of the lower inspected height above the lower of the two design points. For
            /// example, under-inspection 10.012 against design points 10.05 and 10.00 gives 0.012.
            /// It is NaN when the design points are incomplete.
            /// </summary>
            public double LowerDataError
            {
                get
                {
                    if (DesignValid)
                    {
                        double dDesignHeight;
                        if(m_pt3DUnderDesign.Z <= m_pt3DDesign.Z)
                        {
                            dDesignHeight = m_pt3DUnderDesign.Z;
                        }
                        else
                        {
                            m_bDesignReverse = true;
                            dDesignHeight = m_pt3DDesign.Z;
                        }

                        return UnderInspectionHeight - dDesignHeight;
                    }
                    else
                    {
                        return double.NaN;
                    }
                }
            }

            /// <summary>
            /// Absolute gap between the two design points, whichever is higher; for 10.00 and 10.05
            /// it is 0.05 in both orders, and the second order sets DesignReverse.
            /// </summary>
            private double ThicknessOfDesign
            {
                get
                {
                    if (DesignValid)
                    {
                        if (m_pt3DUnderDesign.Z <= m_pt3DDesign.Z)
                        {
                            return m_pt3DDesign.Z - m_pt3DUnderDesign.Z;
                        }
                        else
                        {
                            m_bDesignReverse = true;
                            return m_pt3DUnderDesign.Z - m_pt3DDesign.Z;
                        }
                    }
                    else
                    {
                        return double.NaN;
                    }
                }
            }
            /// <summary>
            /// Upper inspected height minus lower inspected height; NaN unless InspectionValid.
            /// Reading it fills both height caches.
            /// </summary>
            private double ThicknessOfInspection
            {
                get
                {
                    if (InspectionValid)
                    {
                        return InspectionHeight - UnderInspectionHeight;
                    }
                    else
                    {
                        return double.NaN;
                    }
                }
            }
            #endregion
            /// <summary>
            /// Computes the upper inspected height. BottomPoint and ThicknessDifference measure the
            /// upper point set against the upper design surface and add that offset to the upper
            /// design Z. Every other InspectionValue simply takes the larger of the two mean Z
            /// values.
            /// </summary>
            private bool CalculateInspectionHeight()
            {
                if(m_eInspectionValue == FinishedPavementReport.InspectionValue.BottomPoint || m_eInspectionValue == FinishedPavementReport.InspectionValue.ThicknessDifference)
                {
                    // The upper surface is chosen by comparing this cell's two design point
                    // heights, not by the surfaces' roles.
                    Model3D mdBase = m_pt3DDesign.Z > m_pt3DUnderDesign.Z ? m_mdDesign : m_mdUnderDesign;
                    if(m_calculator.HasUnderInspectionData)
                    {
                        // The lists are treated as swapped when the inspection points average
                        // lower than the under-inspection points; without an under-inspection
                        // entity no swap is possible.
                        m_bInspectionReverse = this.CalculatepermissibleError(m_listPtInspection) < this.CalculatepermissibleError(m_listPtUnderInspection);
                    }
                    else
                    {
                        m_bInspectionReverse = false;
                    }
                    double dError;    
                    if(m_eInspectionValue == FinishedPavementReport.InspectionValue.BottomPoint)
                    {
                        // BottomPoint uses the most frequent rounded offset, chosen by
                        // CalculateModeError; ThicknessDifference uses
                        // FinishedReportCalculator.GetAverageError on the same list and surface.
                        dError = m_bInspectionReverse?CalculateModeError(m_listPtUnderInspection, mdBase):CalculateModeError(m_listPtInspection,mdBase);
                    }
                    else
                    {
                        dError = m_bInspectionReverse ? FinishedReportCalculator.GetAverageError(m_listPtUnderInspection, mdBase) : FinishedReportCalculator.GetAverageError(m_listPtInspection, mdBase);
                    }
                    // Example: design points 10.05 and 10.00 with a chosen offset of 0.012 give
                    // 10.05 + 0.012 = 10.062.
                    m_dInspectionHeight = (m_pt3DDesign.Z > m_pt3DUnderDesign.Z ? m_pt3DDesign.Z : m_pt3DUnderDesign.Z) + dError;

                    return true;
                }
                else
                {
                    double dAverageInspectionError = this.CalculatepermissibleError(m_listPtInspection);
                    double dAverageUnderInspectionError = this.CalculatepermissibleError(m_listPtUnderInspection);
                    // If the under-inspection list is empty its mean is NaN and the comparison is
                    // false, so the inspection mean is used unchanged.
                    m_bInspectionReverse = dAverageInspectionError < dAverageUnderInspectionError;
                    m_dInspectionHeight = m_bInspectionReverse ? dAverageUnderInspectionError : dAverageInspectionError;

                    return true;    
                }
            }
            /// <summary>
            /// Mirror of CalculateInspectionHeight for the lower layer: the lower point set is
            /// measured against the lower design surface, and the offset is added to the lower
            /// design Z. It also rewrites InspectionReverse using the same comparison.
            /// </summary>
            private bool CalculateUnderInspectionHeight()
            {
                if(m_eInspectionValue == FinishedPavementReport.InspectionValue.BottomPoint || m_eInspectionValue == FinishedPavementReport.InspectionValue.ThicknessDifference)
                {
                    Model3D mdBase = m_pt3DDesign.Z > m_pt3DUnderDesign.Z ? m_mdUnderDesign : m_mdDesign;
                    if(m_calculator.HasUnderInspectionData)
                    {
                        m_bInspectionReverse = this.CalculatepermissibleError(m_listPtInspection) < this.CalculatepermissibleError(m_listPtUnderInspection);
                    }
                    else
                    {
                        m_bInspectionReverse = false;
                    }
                    double dError;
                    if(m_eInspectionValue == FinishedPavementReport.InspectionValue.BottomPoint)
                    {
                        dError = m_bInspectionReverse?
                            this.CalculateModeError(m_listPtInspection,mdBase):
                            this.CalculateModeError(m_listPtUnderInspection,mdBase);
                    }
                    else
                    {
                        dError = m_bInspectionReverse ? 
                            FinishedReportCalculator.GetAverageError(m_listPtInspection,mdBase) :
                            FinishedReportCalculator.GetAverageError(m_listPtUnderInspection,mdBase);
                    }
                    m_dUnderInspectionHeight = (m_pt3DDesign.Z > m_pt3DUnderDesign.Z ? m_pt3DUnderDesign.Z : m_pt3DDesign.Z) + dError;

                    return true;
                }
                else
                {
                    double dAverageInspectionError = this.CalculatepermissibleError(m_listPtInspection);
                    double dAverageUnderInspectionError = this.CalculatepermissibleError(m_listPtUnderInspection);
                    m_bInspectionReverse = dAverageInspectionError < dAverageUnderInspectionError;
                    // Takes the smaller mean. With an empty under-inspection list the comparison
                    // is false, so this becomes NaN.
                    m_dUnderInspectionHeight = m_bInspectionReverse ? dAverageInspectionError : dAverageUnderInspectionError;

                    return true;
                }
            }
            /// <summary>
            /// Plain mean of the points' Z values, NaN for an empty list; for Z values 1.0, 1.2 and
            /// 1.4 it returns 1.2.
            /// </summary>
            private double CalculatepermissibleError(List<Point> listPoint)
            {
                int inspectionPointCount = listPoint.Count;
                if(inspectionPointCount == 0)
                {
                    return double.NaN;
                }
                double dX = 0.0;
                foreach(var inspectionPoint in listPoint)
                {
                    dX += inspectionPoint.Z;
                }
                dX /= inspectionPointCount;
                return dX;
            }
            /// <summary>
            /// Finds the most common vertical offset of the points above the surface, in steps of
            /// 0.001. Among keys tied at the top count it prefers the one with the highest ratio to
            /// its tolerance bound. It then returns the most extreme raw offset that rounds to the
            /// chosen key.
            /// </summary>
            private double CalculateModeError(List<Point> listPoint,Model3D model3D)
            {
                if(listPoint.Count == 0)
                {
                    return double.NaN;
                }
                List<double> listError = new List<double>();
                Dictionary<double,int> dicFrequency = new Dictionary<double, int>();
                foreach(var inspectionPoint in listPoint)
                {
                    Point3D ptOnDesign;
                    // Points with no design surface below them are skipped. If none lands on the
                    // surface, the dictionary stays empty and NaN is returned.
                    if(model3D.PickSurface(inspectionPoint.Position,out ptOnDesign))
                    {
                        double dError = inspectionPoint.Z - ptOnDesign.Z;
                        listError.Add(dError);
                        // Offsets are grouped by their value rounded to three decimals; 0.0118,
                        // 0.0121 and 0.0124 all count toward key 0.012.
                        double dKeyError = Math.Round(dError,3);
                        if (dicFrequency.Keys.Contains(dKeyError))
                        {
                            dicFrequency[dKeyError]++;
                        }
                        else
                        {
                            dicFrequency.Add(dKeyError, 1);
                        }
                    }
                }
                if(dicFrequency.Count == 0)
                {
                    return double.NaN;
                }
                // Top count among all keys; only keys with exactly this count compete below.
                int iMaxFrequency = dicFrequency.Max(x=>x.Value);
                double dErrorTemp = 0.0;
                double dMaxRatio = 0.0;
                // A NaN bound leaves the ratio for keys on that side at 0.0.
                double dMaximumTolerance = Tolerance.MaximumTolerance;
                double dMinimumTolerance = Tolerance.MinimumTolerance;
                foreach(var pair in dicFrequency)
                {
                    if(pair.Value == iMaxFrequency)
                    {
                        double dTemp = 0.0;
                        if(pair.Key >= 0.0)
                        {
                            if (!double.IsNaN(dMaximumTolerance))
                            {
                                dTemp = pair.Key / dMaximumTolerance;
                            }
                        }
                        if(pair.Key < 0.0)
                        {
                            if(!double.IsNaN(dMinimumTolerance))
                            {
                                dTemp = pair.Key / dMinimumTolerance;
                            }
                        }
                        // The running best starts at ratio 0.0 and key 0.0. A key replaces it only
                        // with a strictly higher ratio, or with an equal ratio and a larger
                        // absolute offset.
                        if(dTemp > dMaxRatio || (dTemp == dMaxRatio && (Math.Abs(pair.Key) > Math.Abs(dErrorTemp))))
                        {
                            dMaxRatio = dTemp;
                            dErrorTemp = pair.Key;
                        }
                    }
                }

                // Rounding each raw offset again gives exactly the stored key, so this selects the
                // raw values of the chosen group. In the example above the result is 0.0124, the
                // largest of the three.
                var matchList = listError.Where(val => Math.Round(val,3) == dErrorTemp);

                if(dErrorTemp >= 0)
                {
                    return matchList.Max();
                }
                else
                {
                    return matchList.Min();
                }
            }

            /// <summary>
            /// Design roles replace any earlier point, so the last pick wins; inspection roles wrap
            /// the point and append it.
            /// </summary>
            public void SetPointToRole(Point3D pt, DataRole eRole)
            {
                switch (eRole)
                {
                    case DataRole.Design:
                        m_pt3DDesign = pt;
                        break;
                    case DataRole.UnderDesign:
                        m_pt3DUnderDesign = pt;
                        break;
                    case DataRole.Inspection:
                        AddInspectionPoint(new Point(pt));
                        break;
                    case DataRole.UnderInspection:
                        AddUnderInspectionPoint(new Point(pt));
                        break;
                    default:
                        break;
                }
            }
            public void AddInspectionPoint(Point pt)
            {
                m_listPtInspection.Add(pt);
            }
            public void AddUnderInspectionPoint(Point pt)
            {
                m_listPtUnderInspection.Add(pt);
            }
            /// <summary>
            /// Inspection thickness minus design thickness. For inspection 10.062 over 10.002
            /// (0.060) and design 10.05 over 10.00 (0.05), the result is 0.010. It is NaN if either
            /// side is invalid.
            /// </summary>
            public double GetThicnessError()
            {
                return ThicknessOfInspection - ThicknessOfDesign;
            }
            /// <summary>
            /// Upper inspected height minus the upper design point raised by the caller's offset,
            /// which ComputeGridError passes as the grid-wide under average. It does not test
            /// DesignValid itself, so it relies on being called only for valid cells.
            /// </summary>
            public double GetAltitudeError(double dUnderDevaiation = 0)
            {
                double dDesignHeight;
                if(m_pt3DUnderDesign.Z <= m_pt3DDesign.Z)
                {
                    dDesignHeight = m_pt3DDesign.Z;
                }
                else
                {
                    m_bDesignReverse = true;
                    dDesignHeight = m_pt3DUnderDesign.Z;
                }
                return InspectionHeight - (dDesignHeight + dUnderDevaiation);
            }
        }

        /// <summary>
        /// Snapshot of one valid cell's inputs and result, kept for lookup by cell center through
        /// PickOriginalData.
        /// </summary>
        public class OriginalDataOfCalculation
        {
            private int m_iSheetNo;
            private readonly double m_dX;
            private readonly double m_dY;
            private readonly double m_dDesignHeight;
            private readonly double m_dUnderDesignHeight;
            private readonly double m_dInspectionHeight;
            private readonly double m_dUnderInspectionHeight;
            private double m_dError;
            private double m_dRatio;
            private double m_dUnderAverageError;
            private bool m_bPassed;
            /// <summary>
            /// Reads InspectionHeight and UnderInspectionHeight, which fills the cell's caches if
            /// they are still empty. It must run after the error getters, because DesignReverse is
            /// read here.
            /// </summary>
            public OriginalDataOfCalculation(CreatingGridManager gm)
            {
                m_dX = gm.GridData.CenterPoint.X;
                m_dY = gm.GridData.CenterPoint.Y;
                // With DesignReverse set the two design points are swapped, so DesignHeight always
                // holds the higher value for cells whose flag was already evaluated.
                if(!gm.DesignReverse)
                {
                    m_dDesignHeight = gm.DesignPoint.Z;
                    m_dUnderDesignHeight = gm.UnderDesignPoint.Z;
                }
                else
                {
                    m_dDesignHeight = gm.UnderDesignPoint.Z;
                    m_dUnderDesignHeight = gm.DesignPoint.Z;   
                }
                m_dInspectionHeight = gm.InspectionHeight;
                m_dUnderInspectionHeight = gm.UnderInspectionHeight;
            }

            #region Properties
            /// <summary>
            /// SheetNo, ToleranceRatio and Passed are never assigned in this code and start at
            /// their defaults; Error and UnderAverageError are set in ComputeGridError.
            /// </summary>
            public int SheetNo { get { return m_iSheetNo; } set { m_iSheetNo = value; } }
            public double X { get { return m_dX; } }
            public double Y { get { return m_dY; } }
            public double DesignHeight { get { return m_dDesignHeight; } }
            public double UnderDesignHeight { get { return m_dUnderDesignHeight; } }
            public double InspectionHeight { get { return m_dInspectionHeight; } }
            public double UnderInspectionHeight { get { return m_dUnderInspectionHeight; } }
            public double Error { get { return m_dError; } set { m_dError = value; } }
            public double ToleranceRatio { get { return m_dRatio; } set { m_dRatio = value; } }
            public double UnderAverageError { get { return  m_dUnderAverageError; } set { m_dUnderAverageError = value; } }
            public bool Passed { get { return m_bPassed; } set { m_bPassed = value; } }
            #endregion Properties
        }
        
        private Project m_project;

        /// <summary>
        /// Optional inspection boundaries, already linearized. When the list is empty, the only
        /// area limit is the design surface outline.
        /// </summary>
        private List<PolySeg> m_listInspectionPolyseg;
        /// <summary>
        /// Areas whose points are dropped and counted rather than used; never null after
        /// construction.
        /// </summary>
        private List<PolySeg> m_listRemovedPolyseg;

        private double m_dGridSize;
        /// <summary>
        /// Grid extents filled by FinishedReportCalculator.GetSurfaceEdge in CreateGridData;
        /// GetCreatingGridManager maps points into cells with them.
        /// </summary>
        private double m_dMaximumX;
        private double m_dMaximumY;
        private double m_dMinimumX;
        private double m_dMinimumY;
        /// <summary>
        /// Subtracted from every AlongDesign error; a NaN here is turned into 0.0 before use.
        /// </summary>
        private double m_dHeightOffset;

        FinishedPavementReport.CalculationMethodType m_eCalculationMethod;
        FinishedPavementReport.InspectionValue m_eInspectionValue;

        private Model3D m_mdDesign;
        private Model3D m_mdUnderDesign;

        private ISnapIn m_insInspection;
        private ISnapIn m_insUnderInspection;

        private bool m_bHasCheckPoint;

        private IProgressBarControl m_pgbProgress;

        /// <summary>
        /// Null until CreateGridData builds it and again after ClearCreatingGridManager; the check
        /// methods dereference it directly.
        /// </summary>
        CreatingGridManager[][] m_cgmGrid;

        /// <summary>
        /// GridData of each cell that produced a result, in grid walk order; rebuilt on every
        /// ComputeGridError.
        /// </summary>
        private List<GridData> m_listLowerData;

        private List<OriginalDataOfCalculation> m_listOriginalData;
        
        private FinishedPavementReport.PavementToleranceSetting m_eTolerance;

        /// <summary>
        /// Counts cells dropped for removed areas; ComputeRemovedAreaPercentage divides it by the
        /// result count.
        /// </summary>
        private int m_iPointOutSideSurface;

        /// <summary>
        /// Resolves every input once: linearized boundaries, design surfaces and inspection
        /// entities looked up by serial number in the project's Concordance, and the report
        /// settings. A lookup that is not a Model3D leaves the surface field null.
        /// </summary>
        public FinishedPavementCalculator(Project prjFinishedSurface, FinishedPavementReport pavementReport,IProgressBarControl pgb)
        {
            m_project = prjFinishedSurface;

            m_listInspectionPolyseg = new List<PolySeg>();
            if(pavementReport.Boundaries != null)
            {
                if(pavementReport.Boundaries.Any())
                {
                    foreach(var ins in pavementReport.Boundaries)
                    {
                        // Boundaries that cannot be linearized come back null and are dropped,
                        // which can leave the list empty and so disable boundary filtering.
                        PolySeg poly = FinishedReportCalculator.GetLinearizedPolyseg(ins, prjFinishedSurface);
                        if(poly != null)
                        {
                            m_listInspectionPolyseg.Add(poly);
                        }
                    }
                }
            }
            m_listRemovedPolyseg = pavementReport.RemoveArea ?? new List<PolySeg>();

            m_mdDesign = prjFinishedSurface.Concordance.Lookup(pavementReport.InitialSurfaceSerialNumber) as Model3D;
            m_mdUnderDesign = prjFinishedSurface.Concordance.Lookup(pavementReport.UnderInitialSurfaceSerialNumber) as Model3D;
            m_insInspection = prjFinishedSurface.Concordance.Lookup(pavementReport.InspectionEntitySerialNumber);
            // A serial number of 0 means there is no under-inspection layer; this null is what
            // HasUnderInspectionData tests.
            m_insUnderInspection = (pavementReport.UnderInspectionEntitySerialNumber == 0u) ?
                                        null :prjFinishedSurface.Concordance.Lookup(pavementReport.UnderInspectionEntitySerialNumber);
            m_eCalculationMethod = pavementReport.CalculationMethod;
            m_dGridSize = pavementReport.GridSize;
            m_dHeightOffset = pavementReport.HeightOffset;
            m_bHasCheckPoint = pavementReport.CheckPointExist;
            m_eInspectionValue = pavementReport.InspectionValueType;
            m_pgbProgress = pgb;

            m_listLowerData = new List<GridData>();
            m_cgmGrid = null;

            m_listOriginalData = new List<OriginalDataOfCalculation>();
            m_eTolerance = pavementReport.Tolerance;
        }

        /// <summary>
        /// Results of the last ComputeGridError; the setter replaces the list outright.
        /// </summary>
        public List<GridData> GridDataList
        {
            get
            {
                return m_listLowerData;
            }
            set
            {
                m_listLowerData = value;
            }
        }

        public List<OriginalDataOfCalculation> OriginalData
        {
            get
            {
                return m_listOriginalData;
            }
        }
        /// <summary>
        /// Reads true whenever an under-inspection entity was resolved, even before any grid
        /// exists. It decides whether cells need both point lists and whether the under average is
        /// computed.
        /// </summary>
        public bool HasUnderInspectionData
        {
            get
            {
                return (m_insUnderInspection != null);
            }
        }
        /// <summary>
        /// Fills the grid in a fixed order: design, under-design, inspection, under-inspection.
        /// Each later stage is skipped once the progress bar reports cancellation. An entity that
        /// is neither a Model3D nor a point cloud region adds nothing.
        /// </summary>
        private void AddIntoGridData(Model3D mdDesign, Model3D mdUnderDesign, ISnapIn insInspection, ISnapIn insUnderInspection)
        {
            AddCorrespondingPointIntoGrid(mdDesign, CreatingGridManager.DataRole.Design);
            if(!m_pgbProgress.Cancelled)
            {
                AddCorrespondingPointIntoGrid(mdUnderDesign, CreatingGridManager.DataRole.UnderDesign);
            }
            if(!m_pgbProgress.Cancelled)
            {
                if(insInspection is Model3D)
                {
                    // An inspection model contributes its vertices; the points are not picked at
                    // cell centers.
                    AddModelVertexIntoGrid((Model3D)insInspection,CreatingGridManager.DataRole.Inspection);
                }
                else if(insInspection is IPointCloudRegion)
                {
                    AddCorrespondingPointIntoGrid((IPointCloudRegion)insInspection, CreatingGridManager.DataRole.Inspection);
                }
            }
            if(!m_pgbProgress.Cancelled)
            {
                // 需要底增另外偵測是否為相同物件
                if(insUnderInspection is Model3D)
                {
                    // When the under-inspection model is the under-design surface itself, it is
                    // sampled at cell centers like a design surface instead of by its vertices.
                    if(mdUnderDesign.SerialNumber == ((IUnique)insUnderInspection).SerialNumber)
                    {
                        AddCorrespondingPointIntoGrid((Model3D)insUnderInspection, CreatingGridManager.DataRole.UnderInspection);
                    }
                    else
                    {
                        AddModelVertexIntoGrid((Model3D)insUnderInspection, CreatingGridManager.DataRole.UnderInspection);
                    }
                }
                else if(insUnderInspection is IPointCloudRegion)
                {
                    AddCorrespondingPointIntoGrid((IPointCloudRegion)insUnderInspection, CreatingGridManager.DataRole.UnderInspection);
                }
            }
        }

        /// <summary>
        /// Walks every cell and picks the given surface at the cell center. Centers outside the
        /// design surface outline are skipped. A picked point must also lie inside an inspection
        /// boundary when any exist, and inspection roles lose points that fall in a removed area.
        /// Cancellation returns at once, leaving the grid partly filled.
        /// </summary>
        private void AddCorrespondingPointIntoGrid(Model3D mdConcerned,CreatingGridManager.DataRole eRole)
        {
            int iCurrentProgressCount = 0;
            int x;
            int y;
            int z;
            string strModeName = GetDataRoleName(eRole);
            m_pgbProgress.Description = string.Format(StrongTypedStringTable.FinishedPavementReport_SetPointToGrid, strModeName);
            m_pgbProgress.SetProgress(0);
            bool bHasInspection = m_listInspectionPolyseg.Any();
            bool bDesign = eRole == CreatingGridManager.DataRole.Design || eRole == CreatingGridManager.DataRole.UnderDesign;
            // Outputs as used below: x is the progress denominator, y the step between checks, and
            // z the first count at which progress is reported and cancellation polled.
            FinishedReportCalculator.SetProgressCount(m_cgmGrid.Length * m_cgmGrid[0].Length,out x,out y,out z);
            // The outline always comes from the design surface, whichever surface is being
            // sampled.
            PolySeg surfaceBoundary = FinishedReportCalculator.GetSurfaceBounsary(m_mdDesign);
            foreach(var cgmArray in m_cgmGrid)
            {
                foreach(var cgm in cgmArray)
                {
                    iCurrentProgressCount++;
                    if(iCurrentProgressCount >= z)
                    {
                        z += y;
                        if(m_pgbProgress.Cancelled)
                        {
                            return;
                        }
                        SetProgressIteration(iCurrentProgressCount, x);
                    }

                    if(FinishedReportCalculator.CheckPointInPolyseg(surfaceBoundary,cgm.GridData.CenterPoint))
                    {
                        Point3D ptOnSurface;
                        if(mdConcerned.PickSurface(cgm.GridData.CenterPoint,out ptOnSurface))
                        {
                            if(bHasInspection)
                            {
                                if (!m_listInspectionPolyseg.Any(poly => FinishedReportCalculator.CheckPointInPolyseg(poly, ptOnSurface)))
                                {
                                    continue;
                                }
                            }
                            // Design picks are never filtered by removed areas; only inspection
                            // data is.
                            if (bDesign)
                            {
                                cgm.SetPointToRole(ptOnSurface, eRole);
                            }
                            else if (!m_listRemovedPolyseg.Any(poly => FinishedReportCalculator.CheckPointInPolyseg(poly, ptOnSurface)))
                            {
                                cgm.SetPointToRole(ptOnSurface, eRole);
                            }
                            else
                            {
                                cgm.RemovedPointCount++;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Localized role label shown in the progress description; an unknown role gives an empty
        /// string.
        /// </summary>
        private string GetDataRoleName(CreatingGridManager.DataRole eRole)
        {
            switch (eRole)
            {
                case CreatingGridManager.DataRole.Design:
                    return StrongTypedStringTable.FinishedPavementReport_DataRole_Design;
                case CreatingGridManager.DataRole.UnderDesign:
                    return StrongTypedStringTable.FinishedPavementReport_DataRole_UnderDesign;
                case CreatingGridManager.DataRole.Inspection:
                    return StrongTypedStringTable.FinishedPavementReport_DataRole_Inspection;
                case CreatingGridManager.DataRole.UnderInspection:
                    return StrongTypedStringTable.FinishedPavementReport_DataRole_UnderInspection;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Whole percent of dpc over iterationValue, truncated; 250 of 1000 gives 25, and a zero
        /// denominator gives 0.
        /// </summary>
        private void SetProgressIteration(int dpc,int iterationValue)
        {
            int percentage = 0;
            if(iterationValue != 0)
            {
                percentage = (int)(((double)dpc / (double)iterationValue) * 100);
            }
            m_pgbProgress.SetProgress(percentage);
        }
        /// <summary>
        /// Assigns each vertex of the model to the cell containing it. A vertex is kept when it
        /// lies in any polygon of a list holding the inspection boundaries plus the design surface
        /// outline. Removed areas are not tested per vertex here; ComputeGridError tests them at
        /// the cell center.
        /// </summary>
        private void AddModelVertexIntoGrid(Model3D mdConcerned, CreatingGridManager.DataRole eRole)
        {
            int iVertexCount = mdConcerned.NumberOfVertices;
            // The list is copied so that adding the outline does not change
            // m_listInspectionPolyseg.
            List<PolySeg> boundaries = new List<PolySeg>(m_listInspectionPolyseg);
            boundaries.Add(FinishedReportCalculator.GetSurfaceBounsary(m_mdDesign));

            System.Action<CreatingGridManager, Point> addPoint;

            if(eRole == CreatingGridManager.DataRole.Inspection)
            {
                addPoint = (cgm, p) => cgm.AddInspectionPoint(p);
            }
            else
            {
                addPoint = (cgm, p) => cgm.AddUnderInspectionPoint(p);
            }
            for(int iIndex = 0; iIndex < iVertexCount; iIndex++)
            {
                Point3D ptVertex = mdConcerned.GetVertexPoint(iIndex);
                // Vertices outside the grid extents get a null cell and are dropped.
                if(boundaries.Any(poly => FinishedReportCalculator.CheckPointInPolyseg(poly, ptVertex)))
                {
                    CreatingGridManager cgm = GetCreatingGridManager(ptVertex);
                    if(cgm != null)
                    {
                        addPoint(cgm, new Point(ptVertex));
                    }
                }
            }
        }
        private void AddCorrespondingPointIntoGrid(IPointCloudRegion ptrConcerned,CreatingGridManager.DataRole eRole)
        {
            long dPointCount;
            int i;
            long currentPercentage;
            m_pgbProgress.Description = StrongTypedStringTable.FinishedReportCalculator_GettingPoint;
            m_pgbProgress.SetProgress(0);

            List<PolySeg> boundaries = new List<PolySeg>(m_listInspectionPolyseg);//用複製的
            boundaries.Add(FinishedReportCalculator.GetSurfaceBounsary(m_mdDesign));

            System.Action<CreatingGridManager,Point> addPoint;

            if(eRole == CreatingGridManager.DataRole.Inspection)
            {
                addPoint = (cgm, p) => cgm.AddInspectionPoint(p);
            }
            else
            {
                addPoint = (cgm, p) => cgm.AddUnderInspectionPoint(p);
            }
            // Point cloud access goes through the region's integration object; every point's info
            // arrives in the callback below.
            IPointCloudRegionIntegration integration = ((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)ptrConcerned).Integration;
            dPointCount = integration.PointCount;
            i = 0;
            currentPercentage = 0;
            // 獲去全部點的資訊
            integration.GetPointInfos(info =>
            {
                i++;
                // Truncated whole percent of points seen so far; progress is pushed and
                // cancellation polled only when this value rises.
                int progress = (int)(System.Math.Truncate(((double)i / dPointCount) * 100));
                if(progress > currentPercentage)
                {
                    // The return ends only this callback. currentPercentage is not advanced, so
                    // every later point hits this branch again and is skipped, although the
                    // enumeration itself keeps running.
                    if(m_pgbProgress.Cancelled)
                    {
                        return;
                    }
                    m_pgbProgress.SetProgress(progress);
                    currentPercentage = progress;
                }
                var p = new Point(info.Coordinates.X,info.Coordinates.Y,info.Coordinates.Z);
                // Same acceptance test as for model vertices: inside any inspection boundary or
                // inside the design surface outline.
                if(!boundaries.Any(poly => FinishedReportCalculator.CheckPointInPolyseg(poly, p.Position)))
                {
                    return;
                }
                CreatingGridManager cgm = GetCreatingGridManager(p.Position);
                if(cgm == null)
                {
                    return;
                }
                // Unlike model vertices, cloud points in a removed area are counted on their cell
                // and not stored.
                if(m_listRemovedPolyseg.Any(poly => FinishedReportCalculator.CheckPointInPolyseg(poly,p.Position)))
                {
                    cgm.RemovedPointCount++;
                }
                else
                {
                    addPoint(cgm, p);
                }
            });
            if(m_pgbProgress.Cancelled)
            {
                return;
            }
            m_pgbProgress.SetProgress(34);
        }
        /// <summary>
        /// Maps a point to its cell, or returns null outside the extents. X is half-open at the
        /// maximum and Y at the minimum, so points on the top or left edge map to index 0. The
        /// first index comes from X and the second from the distance below the maximum Y.
        /// </summary>
        private CreatingGridManager GetCreatingGridManager(Point3D pt)
        {
            if(pt.X >= m_dMinimumX &&
                pt.X < m_dMaximumX &&
                pt.Y > m_dMinimumY &&
                pt.Y <= m_dMaximumY)
            {
                // Example: minimum X 0, maximum Y 10 and grid size 2 put point (3, 7) at
                // [trunc(3/2)][trunc(3/2)] = [1][1].
                int iArrayI = (int)Math.Truncate((pt.X - m_dMinimumX) / m_dGridSize);
                int iArrayJ = (int)Math.Truncate((m_dMaximumY - pt.Y) / m_dGridSize);
                return m_cgmGrid[iArrayI][iArrayJ];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Turns each filled cell into a result and fills m_listLowerData and m_listOriginalData
        /// anew. For AlongDesign the value is the altitude error, corrected by the under average
        /// and the height offset; otherwise it is the thickness error. It also recounts the cells
        /// dropped for removed areas.
        /// </summary>
        private void ComputeGridError()
        {
            m_pgbProgress.Description = StrongTypedStringTable.FinishedSurfaceReport_ComputingGridError;
            m_pgbProgress.SetProgress(0);
            double dUnderAverageError = 0.0;
            if(m_eCalculationMethod == FinishedPavementReport.CalculationMethodType.AlongDesign)
            {
                if (double.IsNaN(m_dHeightOffset))
                {
                    m_dHeightOffset = 0.0;
                }
                // The under average applies only to AlongDesign with an under-inspection layer;
                // otherwise it stays 0.0. Computing it also fills each valid cell's under-height
                // cache before the loop.
                if(m_insUnderInspection != null)
                {
                    dUnderAverageError = this.ComputeUnderAverageError();
                }
            }
            m_listLowerData = new List<GridData>();
            m_listOriginalData = new List<OriginalDataOfCalculation>();

            int i = 0;
            int x;
            int y;
            int z;
            PolySeg surfaceBoundary = FinishedReportCalculator.GetSurfaceBounsary(m_mdDesign);
            FinishedReportCalculator.SetProgressCount(m_cgmGrid.Length * m_cgmGrid[0].Length, out x, out y, out z);
            bool bHasInspection = m_listInspectionPolyseg.Any();
            m_iPointOutSideSurface = 0;
            foreach(var cgmArray in m_cgmGrid)
            {
                foreach(var cgm in cgmArray)
                {
                    i++;
                    if(i >= z)
                    {
                        z += y;
                        if (m_pgbProgress.Cancelled)
                        {
                            return;
                        }
                        SetProgressIteration(i, x);
                    }

                    // A cell with design points but no usable inspection data counts as removed
                    // only when it actually dropped points for a removed area.
                    if (!cgm.ValidGrid)
                    {
                        if (cgm.DesignValid && cgm.RemovedPointCount > 0)
                        {
                            m_iPointOutSideSurface++;
                        }
                        continue;
                    }
                    // Valid cells whose center falls outside the design outline or outside every
                    // inspection boundary are skipped and not counted.
                    if(FinishedReportCalculator.CheckPointInPolyseg(surfaceBoundary,cgm.GridData.CenterPoint))
                    {
                        if (bHasInspection && !m_listInspectionPolyseg.Any(poly => FinishedReportCalculator.CheckPointInPolyseg(poly, cgm.GridData.CenterPoint)))
                        {
                            continue;
                        }
                        // Counted the same way as cells emptied by removed areas, so the ratio in
                        // ComputeRemovedAreaPercentage includes both.
                        if (m_listRemovedPolyseg.Any(poly => FinishedReportCalculator.CheckPointInPolyseg(poly, cgm.GridData.CenterPoint)))
                        {
                            m_iPointOutSideSurface++;
                            continue;
                        }
                        cgm.GridData.GridHeight = cgm.InspectionHeight;

                        // Example: inspected 10.07, upper design 10.05, under average 0.01 and
                        // offset 0.005 give 10.07 - 10.06 - 0.005 = 0.005.
                        if (m_eCalculationMethod == FinishedPavementReport.CalculationMethodType.AlongDesign)
                        {
                            cgm.GridData.InspectionData = cgm.GetAltitudeError(dUnderAverageError) - m_dHeightOffset;
                        }
                        else
                        {
                            cgm.GridData.InspectionData = cgm.GetThicnessError();
                        }
                        // Built after the error getters so that DesignReverse is already set when
                        // the record reads it.
                        var original = new OriginalDataOfCalculation(cgm);
                        m_listLowerData.Add(cgm.GridData);
                        
                        original.UnderAverageError = dUnderAverageError;
                        original.Error = cgm.GridData.InspectionData;
                        m_listOriginalData.Add(original);
                    }
                }
            }
        }

        /// <summary>
        /// Mean LowerDataError over all valid cells. With no valid cells this is 0/0 and gives NaN,
        /// and a NaN from any one cell also makes the mean NaN.
        /// </summary>
        private double ComputeUnderAverageError()
        {
            double dAverageError = 0.0;
            double dTotalCount = 0.0;
            foreach(var cgmArray in m_cgmGrid)
            {
                foreach(var cgm in cgmArray)
                {
                    if(cgm.ValidGrid)
                    {
                        dAverageError += cgm.LowerDataError;
                        dTotalCount += 1.0;
                    }
                }
            }
            return dAverageError / dTotalCount;
        }

        #region Properties
        /// <summary>
        /// Runs the whole calculation. It returns a localized message on failure and an empty
        /// string both on success and on cancellation, so callers must check the progress bar to
        /// tell the two apart. Each stage depends on the fields the previous one filled.
        /// </summary>
        public string CreateGridData()
        {
            // The extents are passed in the order maximum X, minimum Y, minimum X, maximum Y and
            // are written back through ref.
            if(!FinishedReportCalculator.GetSurfaceEdge(m_pgbProgress,
                m_mdDesign,
                m_dGridSize,
                ref m_dMaximumX,
                ref m_dMinimumY,
                ref m_dMinimumX,
                ref m_dMaximumY))
            {
                return StrongTypedStringTable.FinishedPavementReport_GetEdgeFail;
            }
            if (m_pgbProgress.Cancelled)
            {
                return string.Empty;
            }

            // Template cell whose settings every grid cell receives. Its constructor ties it to
            // this calculator so cells can query HasUnderInspectionData.
            CreatingGridManager gm = new CreatingGridManager(this)
            {
                InspectionValue = m_eInspectionValue,
                DesignSurface = m_mdDesign,
                UnderDesignSurface = m_mdUnderDesign,
                Tolerance = m_eTolerance
            };
            // 創建陣列存入列表
            m_cgmGrid = FinishedReportCalculator.CreateGrids(m_dGridSize, m_dMaximumX, m_dMinimumY, m_dMinimumX, m_dMaximumY, gm, m_pgbProgress) as CreatingGridManager[][];

            if(m_pgbProgress.Cancelled)
            {
                return string.Empty;
            }
            // The cast by as yields null when CreateGrids returns an array of another element
            // type, so that case reports the same failure.
            if(m_cgmGrid == null)
            {
                return StrongTypedStringTable.FinishedPavementReport_GridCreateFail;
            }
            if(m_cgmGrid.Length == 0)
            {
                return StrongTypedStringTable.FinishedPavementReport_GridCreateFail;
            }
            // 將底面和檢查面上之座標帶入格網物件
            AddIntoGridData(m_mdDesign, m_mdUnderDesign, m_insInspection, m_insUnderInspection);
            if (m_pgbProgress.Cancelled)
            {
                return string.Empty;
            }
            // Must follow AddIntoGridData, because cell heights are cached on first read and would
            // miss any later points.
            ComputeGridError();
            if(m_pgbProgress.Cancelled)
            {
                return string.Empty;
            }
            // Every cell was filtered out or lacked data, so there is no result to report.
            if(m_listLowerData.Count == 0)
            {
                return StrongTypedStringTable.FinishedPavementReport_NoPpointInBoundary;
            }
            return string.Empty;
        }

        /// <summary>
        /// Warns when some cell has design points but no inspection data and lost nothing to
        /// removed areas, which points to a gap in inspection coverage. It needs the grid, so call
        /// it before ClearCreatingGridManager.
        /// </summary>
        public string CheckInsufficientData()
        {
            // An empty string means no such cell exists.
            if(!m_cgmGrid.Any(cgms => cgms.Any(x => x.DesignValid && !x.InspectionValid && x.RemovedPointCount == 0)))
            {
                return string.Empty;
            }
            return StrongTypedStringTable.FinishedPavementReport_PointCloudNotExsit;
        }

        //檢查是否有逆向 及 檢查是否為空
        public string CheckReverseCondition()
        {
            // Lazy query, so ValidGrid is evaluated again for each Count below; the reversal flags
            // it reads were set during ComputeGridError.
            var grids = m_cgmGrid.SelectMany(x => x.Where(gm => gm.ValidGrid));
            int iPointCount = grids.Count();
            if(iPointCount == 0)
            {
                return string.Empty;
            }
            int iDesignReverseCount = grids.Count(x => x.DesignReverse);
            int iInspectionReverseCount = grids.Count(x=>x.InspectionReverse);
            if(iDesignReverseCount == 0 && iInspectionReverseCount == 0)
            {
                return string.Empty;
            }
            string strResult = string.Empty;
            // A reversal in every valid cell gives the layer-wide message, and a reversal in only
            // some cells gives the per-grid message. The same rule applies to inspection below.
            if(iDesignReverseCount == iPointCount)
            {
                strResult += StrongTypedStringTable.FinishedPavementReport_DesignReverse;
            }
            else
            {
                if(iDesignReverseCount > 0)
                {
                    strResult += StrongTypedStringTable.FinishedPavementReport_DesignGridReverse;
                }
            }
            if(iInspectionReverseCount == iPointCount)
            {
                strResult += StrongTypedStringTable.FinishedPavementReport_InspectionReverse;
            }
            else if(iInspectionReverseCount > 0)
            {
                strResult += StrongTypedStringTable.FinishedPavementReport_InspectionGridReverse;
            }
            // Reached only when at least one flag was set, so the closing note always follows one
            // or two reversal messages.
            strResult += Environment.NewLine + StrongTypedStringTable.FinishedPavementReport_CalculationUpsideDown;
            return strResult;
        }
        /// <summary>
        /// Returns a fraction, not a percent: 5 removed cells against 200 results gives 0.025. It
        /// returns 0.0 when nothing was removed or no result exists.
        /// </summary>
        public double ComputeRemovedAreaPercentage()
        {
            if(m_iPointOutSideSurface == 0)
            {
                return 0.0;
            }
            // Denominator: cells whose GridData exists and holds a non-NaN InspectionData, as
            // written by ComputeGridError.
            int iPointCount = m_cgmGrid.Sum(x=>x.Count(gm=>gm.GridData != null && !double.IsNaN(gm.GridData.InspectionData)));
            if(iPointCount == 0)
            {
                return 0.0;
            }
            return ((double)m_iPointOutSideSurface / (double)iPointCount);
        }
        #endregion
        /// <summary>
        /// Releases the cell array; CheckInsufficientData, CheckReverseCondition and
        /// ComputeRemovedAreaPercentage need it, so they must run before this call.
        /// </summary>
        public void ClearCreatingGridManager()
        {
            m_cgmGrid = null;
        }

        /// <summary>
        /// Exact floating-point match on the stored cell center, so the caller must pass the same X
        /// and Y values that were recorded; otherwise it returns null.
        /// </summary>
        public OriginalDataOfCalculation PickOriginalData(double x, double y)
        {
            return m_listOriginalData.FirstOrDefault(a => a.X == x && a.Y == y);
        }
    }
}

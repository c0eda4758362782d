/*
 * Imports a ".lsm" road survey file into a project: each line group read by SosReader becomes a
 * set of project points and a least-squares alignment design, and the design's best strategy is
 * turned into a ProfileView with a horizontal and, when available, a vertical alignment. CanImport
 * checks the extension and sets the description, then Import drives reading, fitting and alignment
 * building while raising Progress and logging the reader's warnings and errors. The serial numbers
 * of the created points, profile views and vertical alignments are collected in one RawDataBlock,
 * which Import returns. Private helpers derive spacing limits from the points and translate
 * polysegment nodes into alignment elements.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.LeastSquaresMethod;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using NodeTypes = Brimeto.Vce.Geometry.PolySeg.Node.Node.NodeType;
using Arc = Brimeto.Vce.Geometry.PolySeg.Node.Arc;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// The only state carried from CanImport to Import and the description properties is the
    /// description string, which stays empty until CanImport accepts a file.
    /// </summary>
    [Import]
    [Guid("DA714385-6B07-4933-B147-BE291F7FBF04")]
    public class LsmImporter : IImporter
    {
        private object settings;
        private string description = "";
        /// <summary>
        /// One shared instance is reused by every OnProgress call, so a handler that keeps the args
        /// object sees later values overwrite it.
        /// </summary>
        private ProgressEventArgs progressArgs = new ProgressEventArgs();
        /// <summary>
        /// Subscribing an empty handler keeps Progress non-null, which lets Import invoke the event
        /// directly without a null check.
        /// </summary>
        public LsmImporter() { this.Progress += new ProgressEventHandler(LsmImporter_Progress); }
        private static void LsmImporter_Progress(object sender, ProgressEventArgs e) { }
        /// <summary>
        /// The extension is lower-cased before matching, so "ROAD.LSM" is accepted; on a match the
        /// file description is stored as a side effect.
        /// </summary>
        public bool CanImport(string FileName, IProject iProject)
        {
            switch (Path.GetExtension(FileName).ToLower())
            {
                case ".lsm" :
                {
                    this.description     = StrongTypedStringTable.LsmFileDescription;
                    return true;
                }
                default: {
                    return false; }
            }
        }
        public string Description { get { return this.description;}}
        /// <summary>
        /// Creates the raw data block before checking the extension, so a file that is not ".lsm"
        /// still yields a block that holds only the file name; needRecomputeProject is set to false
        /// on every path.
        /// </summary>
        public IImportedFile Import(string fileName,
            IProject iProject,
            IImportInformation importInformation,
            ICoordinateSystemUI iImportDlgs,
            out bool needRecomputeProject)
        {
            this.OnProgress(0,fileName);
            this.Progress.Invoke(this, new ProgressEventArgs());            
            importInformation.AddFile(fileName);
            // The block comes from the project's raw data container and collects every object
            // created for this file.
            RawDataBlock importRawDataBlock =
                (RawDataBlock)RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
            importRawDataBlock.FileProperties.FullName = fileName;
            
            var info = new FileInfo(fileName);
            var type = info.Extension;
            if(".lsm" == type.ToLower())
            {

                var reader = new SosReader(fileName);
                importInformation.AddMessage(LogReportMessageType.Info, StrongTypedStringTable.LsmFileImport, 0);
                importInformation.AddMessage(LogReportMessageType.Info, StrongTypedStringTable.LsmFileImportMsg2, 0);
                importInformation.AddMessage(LogReportMessageType.Info, StrongTypedStringTable.LsmFileImportMsg3, 0);
                importInformation.AddMessage(LogReportMessageType.Info, StrongTypedStringTable.LsmFileImportMsg4, 0);
                int kmId;
                // The group count is the divisor for progress; with zero groups the loop body
                // never runs, so no division happens.
                int groupLength = reader.LineGroups.Length;
                int actualkmid = 0;
                
                foreach (PointContainer group in reader.LineGroups)
                {
                    double sectionOfBeginning = 0.0;
                    // Parsed with a dot decimal separator whatever the current culture; if parsing
                    // fails, TryParse leaves 0.0 as the start station.
                    double.TryParse(group.RoadFromMeter, System.Globalization.NumberStyles.Float, usNumberFormat,
                        out sectionOfBeginning);

                    // Category, status and number are joined without separators, then parcel,
                    // from-meter and to-meter are separated by spaces; the text is used for
                    // progress and for the alignment name.
                    String strategyDescribe = string.Concat(
                        group.RoadCategory,
                        group.RoadStatus,
                        group.RoadNumber,
                        " ",
                        group.RoadParsel,
                        " ",
                        group.RoadFromMeter,
                        " ",
                        group.RoadToMeter);
                    actualkmid++;
                    // Integer truncation gives the percentage, e.g. the 1st of 3 groups gives
                    // 100*1/3 = 33 and the 3rd of 4 gives 75.
                    kmId = (Int32)((Double)(100 * actualkmid) / groupLength);
                    OnProgress(kmId, fileName + " - " + strategyDescribe);

                    // lsm defenition

                    LSMDesign lsmDesign = new LSMDesign();

                    // цикл по формированию точек трассы
                    foreach (KofPoint point3D in group.GetArray())
                    {
                        {
                            // формирование точек заданий
                            Coordinates.Point pointB =
                                Coordinates.Point.CreatePoint(iProject as Project,
                                    "R");
                            // Each surveyed position becomes a project point, and its serial
                            // number is recorded in the raw data block.
                            pointB.AddPosition(point3D.Point3D);
                            importRawDataBlock.RelatedObjects.Add(pointB.SerialNumber);
                            // точки для lsm
                            lsmDesign.AddPoint(point3D.Point3D);
                        }
                    }

                    // The average spacing is capped at 100, so LengthMaxOfAttempts, which is twice
                    // this value, never exceeds 200.
                    double averageLenght = Average(lsmDesign.Points);
                    if (averageLenght > 100)
                    {
                        averageLenght = 100;
                    }

                    // Flooring the shortest spacing at 5 keeps minLineLength - 5 at zero or more;
                    // because MinLines returns at most 55, the value lies between 5 and 55.
                    var minLineLength = MinLines(lsmDesign.Points);
                    if (minLineLength < 5)
                    {
                        minLineLength = 5;
                    }

                    bool fixTangentialChanges = true;
                    #region вычисляем коэффиценты сжатия

                    // Five strategies share the start station and length limits and differ in side
                    // and height tolerances; the fifth doubles the minimum length. E.g. average 40
                    // and minimum 12 give min 7 and max 80 for the first four and min 24 for the
                    // fifth.
                    lsmDesign.AddStrategy(
                        new LsmMaintainanceStrategy()
                        {
                            SectionOfBeginning = sectionOfBeginning,
                            LengthMinOfAttempts = minLineLength - 5,
                            LengthMaxOfAttempts = 2 * averageLenght,
                            DoFixTangentialChanges = fixTangentialChanges,
                            MaxSideDistance = 5,
                            MaxHeightDistance = 5
                        });
                    lsmDesign.AddStrategy(
                        new LsmMaintainanceStrategy()
                        {
                            SectionOfBeginning = sectionOfBeginning,
                            LengthMinOfAttempts = minLineLength - 5,
                            LengthMaxOfAttempts = 2 * averageLenght,
                            DoFixTangentialChanges = fixTangentialChanges,
                            MaxSideDistance = 150,
                            MaxHeightDistance = 150
                        });
                    lsmDesign.AddStrategy(
                        new LsmMaintainanceStrategy()
                        {
                            SectionOfBeginning = sectionOfBeginning,
                            LengthMinOfAttempts = minLineLength - 5,
                            LengthMaxOfAttempts = 2 * averageLenght,
                            DoFixTangentialChanges = fixTangentialChanges,
                            MaxSideDistance = 3,
                            MaxHeightDistance = 3
                        });
                    lsmDesign.AddStrategy(
                        new LsmMaintainanceStrategy()
                        {
                            SectionOfBeginning = sectionOfBeginning,
                            LengthMinOfAttempts = minLineLength - 5,
                            LengthMaxOfAttempts = 2 * averageLenght,
                            DoFixTangentialChanges = fixTangentialChanges,
                            MaxSideDistance = 0.02,
                            MaxHeightDistance = 0.05
                        });
                    lsmDesign.AddStrategy(
                        new LsmMaintainanceStrategy()
                        {
                            SectionOfBeginning = sectionOfBeginning,
                            LengthMinOfAttempts = 2 * minLineLength,
                            LengthMaxOfAttempts = 2 * averageLenght,
                            DoFixTangentialChanges = fixTangentialChanges,
                            MaxSideDistance = 2,
                            MaxHeightDistance = 5
                        });

                    #endregion

                    #region лучшая стратегия

                    var defaultPrioritization = LSM_Prioritization.PrimalLength;
                    // The design chooses among the five strategies, ranked by primal length in the
                    // horizontal projection.
                    var bestStrategy = lsmDesign.ProvideBestStrategy(defaultPrioritization,
                        Brimeto.Vce.Geometry.LeastSquaresMethod.Projection.Horizontal);

                    // The variable refers to the same strategy object as bestStrategy, so the
                    // colour test below picks cyan.
                    ILSMStrategy maximumStrategy = bestStrategy;
                    int endStrategyNumber = 1;
                    maximumStrategy.ComputeRank(defaultPrioritization);
                    // The horizontal polysegment is always built, while the vertical one may be
                    // null and is checked before use.
                    var bestPolySeg = maximumStrategy.ComputePolySeg();

                    // создание сечений поверх трассы
                    PolySeg verticalBestPolySeg = maximumStrategy.ComputeVerticalPolySeg();

                    // The profile view is added to the project's alignment container, and its
                    // horizontal alignment receives the fitted elements.
                    var profileView =
                        iProject.GetMemberContainer(MandatoryContainers.Alignments)
                            .Add(typeof(ProfileView).GUID) as ProfileView;
                    #endregion

                    profileView.Color = bestStrategy == maximumStrategy
                        ? System.Drawing.Color.Cyan
                        : System.Drawing.Color.Gray;
                    importRawDataBlock.RelatedObjects.Add(profileView.SerialNumber);

                    // сечение поверх трассы
                    profileView.HorizontalAlignment.Name =
                        strategyDescribe + "/tL=" + endStrategyNumber +
                        "/MSHr=MHHr=5";
                    // Must run after the name is set, because the layer is derived from the
                    // horizontal alignment name.
                    createHorizonral(iProject, bestPolySeg, profileView, strategyDescribe);
                    if (verticalBestPolySeg != null)
                        createVertical(importRawDataBlock, verticalBestPolySeg, profileView,
                            profileView.Color
                    );
                    // Logged with the profile view's serial number so the message refers to the
                    // created view.
                    importInformation.AddMessage(LogReportMessageType.Info,
                        string.Concat(StrongTypedStringTable.LsmImporterMsg1,
                            profileView.HorizontalAlignment.Name), profileView.SerialNumber);
                    endStrategyNumber++;
                }
                
                // Reader warnings and errors are logged once, after every group has been
                // processed.
                foreach (var warning in reader.WarningMessages)
                {
                    importInformation.AddMessage(LogReportMessageType.Warning, warning, 0);
                }
                
                foreach (var error in reader.ErrorMessages)
                {
                    importInformation.AddMessage(LogReportMessageType.Error, error, 0);
                }      
            }
            needRecomputeProject = false;
            OnProgress(100,fileName);
            return importRawDataBlock;
        }
        /// <summary>
        /// Sums the 2D distances between consecutive points and divides by the number of points
        /// rather than the number of gaps, e.g. points at 0, 10 and 30 on a line give 30/3 = 10. A
        /// single point gives 0, and an empty array fails at index 0.
        /// </summary>
        private double Average(Point3D[] pointsDouble)
        {
            double averageLenght = 30.0;
            Point3D nker = new Point3D(pointsDouble[0].X, pointsDouble[0].Y);
            double sum = 0.0;
            for (int i = 1; i < pointsDouble.Length; i++)
            {
                Point3D nq = new Point3D(pointsDouble[i].X, pointsDouble[i].Y);
                // Heights are dropped because both points were rebuilt from X and Y only.
                sum += Point3D.Distance2D(ref nker, ref nq);
                nker = new Point3D(nq);
            }
            if (pointsDouble.Length != 0)
            {
                averageLenght = sum / pointsDouble.Length;
            }
            return averageLenght;
        }

        /// <summary>
        /// Returns the shortest 2D gap between consecutive points, starting from 55, e.g. gaps 12,
        /// 8 and 20 give 8; a single point returns 55, and an empty array fails at index 0.
        /// </summary>
        private double MinLines(Point3D[] points)
        {
            Point3D pnt = new Point3D(points[0].X, points[0].Y);
            double minLineLengt = 55;
            for (int i = 1; i < points.Length; i++)
            {
                Point3D pntNext = new Point3D(points[i].X, points[i].Y);
                var lineLenght = Point3D.Distance2D(ref pnt, ref pntNext);
                if (lineLenght < minLineLengt)
                    minLineLengt = lineLenght;
                // первоначальные точки становятся следующими точками
                pnt = new Point3D(pntNext);
            }
            return minLineLengt;
        }
                                
        /// <summary>
        /// Walks the first NumberOfNodes-1 nodes, keeping the node variable in step with index i,
        /// and appends one line or arc per node to the profile view's horizontal alignment.
        /// </summary>
        private static void createHorizonral( IProject iProject, PolySeg bestPolySeg, ProfileView profileView, string groupName)
        {
            Node node = bestPolySeg.FirstNode;
            for (int i = 0; i < bestPolySeg.NumberOfNodes - 1; i++)
            {
                double station = bestPolySeg[i].Station;
                Point3D startPoint = bestPolySeg[i].Point;
                Point3D endPoint = bestPolySeg[i].EndPoint;
                double radius = 0.0;
                // Arcs on the right side get a negative radius, so the sign carries the turn side
                // into createArc.
                if (node.Type == NodeTypes.Arc)
                {
                    Arc arcNode = (Arc)node;
                    radius = arcNode.Radius;
                    if (arcNode.Side == Side.Right)
                    {
                        radius = -arcNode.Radius;
                    }
                }
                // The first node fixes where the alignment starts and the station it starts at.
                if (i == 0)
                {
                    profileView.HorizontalAlignment.ReferenceLocation = startPoint;
                    profileView.HorizontalAlignment.ReferenceStation = station;
                }
                // Azimuth and chord length are taken from the node's start and end points in plan.
                Vector3D vector3D = new Vector3D(ref startPoint, ref endPoint);
                double northAzimuth = vector3D.Azimuth;
                Distance distance = new Distance(vector3D.Length2D);
                HorizontalAlignment horizontalAlignment = profileView.HorizontalAlignment;
                // The layer is looked up from the alignment name with a "[MHr]" suffix, on every
                // iteration.
                horizontalAlignment.Layer = MIVATIXUtilities.DetermineLayer("", horizontalAlignment.Name + "[MHr]", (Project)iProject);
                // Non-arc nodes have radius 0, and arcs with an absolute radius below 5 are also
                // written as straight lines along the chord.
                if (Math.Abs(radius) < 5.0)
                {
                    horizontalAlignment.AppendLine(Bearing.FromNorthAzimuth(northAzimuth), distance);
                }
                else if (radius != 0.0)
                {
                    createArc(radius, startPoint, endPoint, distance, horizontalAlignment);
                }
                else
                {
                    throw new Exception( StrongTypedStringTable.LsmImporterMsg2);
                }
                node = bestPolySeg[i].Next;
            }
        }
        /// <summary>
        /// Adds a vertical alignment to the profile view, gives it the horizontal alignment's
        /// colour, registers it in the raw data block and names it after the horizontal alignment
        /// with "[MVr]". Node points are read as X = station and Y = elevation.
        /// </summary>
        private static void createVertical(
            RawDataBlock importRawDataBlock, PolySeg verticalBestPolySeg, ProfileView profileView,
            System.Drawing.Color color)
        {
            VerticalAlignment verticalAlignment =
                (VerticalAlignment)profileView.Add(typeof(VerticalAlignment));
            verticalAlignment.Color = color;
            importRawDataBlock.RelatedObjects.Add(verticalAlignment.SerialNumber);
            VerticalAlignment verticalAlignment2 = verticalAlignment;
            string value = profileView.HorizontalAlignment.Name + "[MVr]";
            verticalAlignment2.Name = value;
            Node node = verticalBestPolySeg.FirstNode;
            int i = 0;
            double lastStation = 0.0;
            while ((i < (verticalBestPolySeg.NumberOfNodes - 1)))
            {
                Point3D startPoint = verticalBestPolySeg[i].Point;
                Point3D endPoint = verticalBestPolySeg[i].EndPoint;
                double radius = 0.0;
                // Right-side arcs get a negative radius, matching the convention used for the
                // horizontal alignment.
                if (node.Type == NodeTypes.Arc)
                {
                    Arc arc = (Arc)node;
                    radius = arc.Radius;
                    if (arc.Side == Side.Right)
                    {
                        radius = -arc.Radius;
                    }
                }
                // The first node's start gives the beginning station and elevation and initialises
                // the station check.
                if (i == 0)
                {
                    verticalAlignment.BeginningStation = startPoint.X;
                    verticalAlignment.BeginningElevation = startPoint.Y;
                    lastStation = startPoint.X;
                }
                // Only nodes ending at or beyond the last appended station are used, which keeps
                // stations non-decreasing; a node ending earlier is skipped without updating
                // lastStation.
                if (endPoint.X >= lastStation)
                {
                    if (radius != 0.0)
                    {
                        // The signed radius is negated for the curve length, e.g. a left arc of
                        // radius 800 passes -800 and a right arc passes 800.
                        verticalAlignment.AppendPIVPT(new HorizontalDistance(endPoint.X), new Elevation(endPoint.Y), new Distance(-radius));
                    }
                    else
                    {
                        verticalAlignment.AppendVPI(new HorizontalDistance(endPoint.X), new Elevation(endPoint.Y));
                    }
                    lastStation = endPoint.X;
                }
                node = verticalBestPolySeg[i].Next;
                i++;
            }
        }
        
        /// <summary>
        /// Turns a chord into arc parameters: half the central angle is asin(c / 2R), e.g. chord
        /// 100 and radius 100 give π/6, so delta is π/3. A chord longer than 2R gives NaN.
        /// </summary>
        private static void createArc(
            double radiusSigned,
            Point3D startPoint,
            Point3D endPoint,
            Distance distance,
            HorizontalAlignment horizontalAlignment)
        {
            double absRadius = Math.Abs(radiusSigned);
            double halfAngle = Math.Asin(distance.Value / 2.0 / absRadius);
            ArcRadius radiusArc = new ArcRadius(absRadius);
            ArcDelta radiusDelta = new ArcDelta(halfAngle * 2.0);
            Direction arcDirection = Direction.Left;
            // The chord direction differs from the arc's start tangent by half the central angle,
            // so it is rotated by halfAngle below.
            Bearing bearing = Bearing.FromNorthAzimuth(Line2D.Direction(startPoint, endPoint));
            // A positive signed radius raises the cartesian angle and uses Direction.Right, and a
            // negative one lowers it and keeps Direction.Left.
            if (radiusSigned > 0.0)
            {
                bearing = new Bearing(bearing.CartesianAngle + halfAngle);
                arcDirection = Direction.Right;
            }
            else
            {
                bearing = new Bearing(bearing.CartesianAngle - halfAngle);
            }
            horizontalAlignment.AppendArc(bearing, radiusArc, radiusDelta, arcDirection);
        }
        /// <summary>
        /// Returns whatever CanImport last stored, or an empty string before any accepted file.
        /// </summary>
        public String ImportTypeDescriptionFoundDuringCanImport { get { return this.Description; } }
        public event ProgressEventHandler Progress;
        public uint Rank { get { return 0; }}
        /// <summary>
        /// Updates the shared args in place and raises Progress with them.
        /// </summary>
        private void OnProgress(int percent, string description)
        {
            this.progressArgs.ProgressPercentage = percent;
            this.progressArgs.ProgressDescription = description;
            if (this.Progress != null) { this.Progress.Invoke(this, this.progressArgs); }
        }
        public string ResultSummary
        {
            get
            {
                return string.Empty;
            }
        }
        public object Settings { get { return this.settings; } set { this.settings = value; } }
        /// <summary>
        /// Fixes the decimal separator to "." so RoadFromMeter values such as "1250.5" parse the
        /// same under any culture.
        /// </summary>
        private static System.Globalization.NumberFormatInfo usNumberFormat = new System.Globalization.NumberFormatInfo()
        {NumberDecimalSeparator = "."};
    }
}

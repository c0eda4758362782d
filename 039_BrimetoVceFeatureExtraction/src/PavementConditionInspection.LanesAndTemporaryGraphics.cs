/*
 * Groups and pairs lane-line polylines into closed lane polygons, and manages the temporary
 * graphics that show lanes, PCI conditions, sample units and blocks. FindPair splits lane lines
 * into groups using TPointFind against a center line, and FindLaneByDisTwoLineSeg pairs the lines
 * of one group by distance to build one polygon per pair. Every drawn shape is created through the
 * project's TemporaryInteractiveGraphics instance and recorded in temporaryGraphics under its
 * layer, so the clear methods can later remove exactly what was drawn. RefreshFilter rebuilds
 * temporaryConditions from analysisResult, and UpdateAllLayer redraws the Pci layer from that
 * state with a single refresh at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json;
using static Brimeto.eCog.API.ECognitionApi;
using Brimeto.Sdk.Interfaces.CommonGeometry;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.TemporaryGraphics;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.FeatureExtraction.PCI;
using Brimeto.Vce.FeatureExtraction.PCI.ReturnObjects;
using Brimeto.Vce.FeatureExtraction.PCI.RuleSet;
using Brimeto.Vce.FeatureExtraction.PCI.TemporaryPciCondition;
using Brimeto.Vce.FeatureExtraction.PCI.TemporaryPciCondition.DefectFind;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Raster;
using Brimeto.Vce.Geometry.PolySeg.Raster.Sample.ClassificationSupport;
using Brimeto.Vce.Geometry.PolySeg.Raster.Sample.PixelManipulation;
using Brimeto.Vce.Geometry.PolySeg.Raster.Sample.SupportFiles;
using Brimeto.Vce.GeospatialManagement.Interface;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Protocol;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.FeatureExtraction.Image;

namespace Brimeto.Vce.FeatureExtraction
{
    public partial class PavementConditionInspection : IDisposable
    {

        /// <summary>
        /// Holds a camera description together with a list of in-memory images from that camera;
        /// both properties are plain get/set with no checks.
        /// </summary>
        private class ECognitionCameraInfo
        {

            private CameraInformation _cameraInformation;

            private List<MemoryCameraImage> _images;

            public CameraInformation CameraInformation
            {
                get
                {
                    return this._cameraInformation;
                }
                set
                {
                    this._cameraInformation = value;
                }
            }

            public List<MemoryCameraImage> Images
            {
                get
                {
                    return this._images;
                }
                set
                {
                    this._images = value;
                }
            }

            public ECognitionCameraInfo()
            {
            }
        }

        /// <summary>
        /// Treats a tuple and its swap as equal, so (2, 5) and (5, 2) count as one pair. XOR is
        /// symmetric, so both orders hash alike, e.g. 2 ^ 5 = 7.
        /// </summary>
        private class LineSameTupleCompare<T> : IEqualityComparer<ValueTuple<T, T>>
        {
            public bool Equals(ValueTuple<T, T> a, ValueTuple<T, T> b)
            {
                if (a.Equals(b))
                {
                    return true;
                }
                return a.Equals(new ValueTuple<T, T>(b.Item2, b.Item1));
            }

            public int GetHashCode(ValueTuple<T, T> s)
            {
                return s.Item1.GetHashCode() ^ s.Item2.GetHashCode();
            }
        }

        /// <summary>
        /// One static generator shared by all instances, used for random lane and polygon colors.
        /// </summary>
        private static readonly Random Rnd = new Random();

        private static List<List<(LaneLine lineSeg, bool isStart)>> FindPair(List<LaneLine> lines, PolySeg centerLineSeg)
        {
            List<List<(LaneLine, bool)>> listLine = new List<List<(LaneLine, bool)>>();

            // Indices not yet grouped. Each pass seeds a new group, so the loop ends once every
            // index has been taken either as a seed or as a member.
            HashSet<int> remainSeq = new HashSet<int>(Enumerable.Range(0, lines.Count));

            while (remainSeq.Any())
            {
                int i = remainSeq.First();
                remainSeq.Remove(i);

                LaneLine line1 = lines[i];

                // True when line1 already heads an earlier group. Every group begins with its
                // seed, so FirstOrDefault never returns the default tuple here.
                bool reverse1 = listLine.Any(eachListLine => eachListLine.FirstOrDefault().Item1.Serial == line1.Serial);

                // line 配對
                List<(LaneLine lineSeg, bool reverse)> lineCouple = new List<(LaneLine, bool)>{ 
                    (line1, reverse1) 
                };

                // j runs over all lines, not only those still in remainSeq, so a line already
                // placed in an earlier group can also join this one; its flag then tells whether
                // it heads an earlier group.
                for (int j = 0; j < lines.Count; j++)
                {

                    if (j == i)
                    {
                        continue;
                    }

                    LaneLine line2 = lines[j];

                    // A line joins the group when TPointFind returns false for it against the
                    // segments gathered so far. The group grows during the loop, so later lines
                    // are tested against earlier additions too.
                    if (!TPointFind(lineCouple.Select(line => line.lineSeg.LineSeg), line2.LineSeg, centerLineSeg))
                    {
                        bool reverse = listLine.Any(eachListLine => eachListLine.FirstOrDefault().Item1.Serial == line2.Serial);
                        lineCouple.Add((line2, reverse));

                        // Lines that join a group are not used as seeds later.
                        remainSeq.Remove(j);
                    }
                }

                listLine.Add(lineCouple);
            }
            return listLine;
        }

        private static List<Lane> FindLaneByDisTwoLineSeg(List<ValueTuple<LaneLine, bool>> laneLineList)
        {
            // find near lane line
            HashSet<(int, int)> _pairs = new HashSet<(int, int)>(new LineSameTupleCompare<int>());

            // 取得最近兩條線段, 視為車道的左右邊，並產生為車道段線
            // *X*—車道線一般*0*—中線
            // O——X————————O————X——O
            // |  |       |        |  |
            // |  |   0   |      |  |
            // |  |       |        |  |
            // O——X————————O————X——O
            // 
            // O——X———O————X——O
            // |  |  | 0  |  |  |
            // |  |  |    |  |  |
            // |  |  |    |  |  |
            // O——X———O————X——O
            
            List<(LaneLine, bool)> cloneLineList = laneLineList.Select(line => ((LaneLine)line.Item1.Clone(), line.Item2)).ToList();
            // Infill runs on the clones only, leaving the callers' LaneLine objects unchanged.
            InfillLaneLinestring(cloneLineList.Select(line => line.Item1.LineSeg));

            for (int i = 1; i < cloneLineList.Count; i++)
            {
                PolyDirIsEqual(cloneLineList[0].Item1.LineSeg, cloneLineList[i].Item1.LineSeg);
            }

            for (int i = 0; i < cloneLineList.Count; i++)
            {
                int reserveSheild = 0;
                int nearest = 0;
                // 2.5 is the distance cutoff: only lines closer than this count as neighbours.
                // Because the test is strict, the value stays exactly 2.5 when no neighbour is
                // found, and the check below relies on that.
                double shortestMidLineSegDis = 2.5;

                PolySeg linei = cloneLineList[i].Item1.LineSeg;
                for (int j = 0; j < cloneLineList.Count; j++)
                {
                    if (i == j)
                    {
                        continue;
                    }
                    PolySeg linej = cloneLineList[j].Item1.LineSeg;

                    double disij = DisLinestringToLinestring(linei, linej);

                    if (disij < shortestMidLineSegDis)
                    {
                        reserveSheild = i;
                        nearest = j;
                        shortestMidLineSegDis = disij;
                    }
                }

                // A second partner must be closer to line i than to the nearest line. Example:
                // distances A-B 1.0, A-C 1.5, B-C 2.4. For A the nearest is B; C is taken because
                // B-C 2.4 >= A-C 1.5. For B the nearest is A, and C is rejected because A-C 1.5 <
                // B-C 2.4. The pairs become {(A,B),(A,C)}; the reversed duplicates that B and C
                // produce fall away through LineSameTupleCompare.
                if (shortestMidLineSegDis != 2.5)
                {
                    int other = 0;
                    double shortestMidLineSegDis2 = 2.5;
                    for (int j = 0; j < cloneLineList.Count; j++)
                    {

                        if (i == j || j == nearest)
                        {
                            continue;
                        }

                        PolySeg midLineSege = cloneLineList[nearest].Item1.LineSeg;
                        PolySeg linej = cloneLineList[j].Item1.LineSeg;

                        double dis2 = DisLinestringToLinestring(midLineSege, linej);
                        double dis3 = DisLinestringToLinestring(linei, linej);

                        if (dis2 >= dis3 && dis3 < shortestMidLineSegDis2)
                        {
                            other = j;
                            shortestMidLineSegDis2 = dis3;
                        }
                    }

                    // A pair is kept unless both of its lines carry the flag set to true.
                    if (!cloneLineList[reserveSheild].Item2 || !cloneLineList[nearest].Item2)
                    {
                        _pairs.Add((reserveSheild, nearest));
                    }

                    // other stays 0 when no second partner is found, so the 2.5 check guards this
                    // add.
                    if (shortestMidLineSegDis2 != 2.5 && (!cloneLineList[reserveSheild].Item2 || !cloneLineList[other].Item2))
                    {
                        _pairs.Add((reserveSheild, other));
                    }
                }
            }

            // Indices refer to the clones. Each lane below is built from its own copies of the
            // LineSeg objects, so Reverse, Add and Close change only those copies.
            IEnumerable<(LaneLine line1, LaneLine line2)> linePairs = _pairs.Select(index => (cloneLineList[index.Item1].Item1, cloneLineList[index.Item2].Item1));

            // 生成車道
            List<Lane> laneResults = new List<Lane>();
            foreach ((LaneLine line1, LaneLine line2) in linePairs)
            {
                PolySeg toLine = ((LaneLine)line1.Clone()).LineSeg;
                PolySeg formLine = ((LaneLine)line2.Clone()).LineSeg;
                // Only pairs that PolyDirIsEqual accepts give a lane; other pairs are dropped
                // without a result.
                if (PolyDirIsEqual(toLine, formLine))
                {
                    // line2 is reversed so that its points continue from the end of line1 and run
                    // back toward its start, giving a ring once the two are joined.
                    formLine.Reverse();
                    // Compression runs before line2's points are appended, so it only touches
                    // line1's own nodes.
                    toLine.CompressRedundantNodes();

                    // lane.LaneSeg is the same object as toLine, so the Add, Close and
                    // UpdateMinmax below shape the lane's stored polygon.
                    Lane lane = new Lane()
                    {
                        LaneSeg = toLine,
                        SerialPair = (line1.Serial, line2.Serial)
                    };
                    toLine.Add(formLine.ToPoint3DArray());
                    toLine.Close();
                    toLine.UpdateMinmax();

                    laneResults.Add(lane);
                }
            }
            return laneResults;
        }

        /// <summary>
        /// Dereferences analysisResult and temporaryConditions without checks, so both must be set
        /// first; RefreshFilter makes sure of this before calling.
        /// </summary>
        private void UpdateAllLayer()
        {
            // Passing false defers the redraw to the single RefreshTemporaryGraphics at the end.
            ClearTemporaryGraphics(TemporaryGraphicsLayer.Pci, false);

            foreach (BaseTemporaryPciCondition condition in this.temporaryConditions)
            {
                this.DrawPointlist(condition.ShapePointList, condition.Color, TemporaryGraphicsLayer.Pci);
            }

            foreach (SampleUnit sampleUnit in this.analysisResult.SampleUnits)
            {
                this.DrawPointlist(sampleUnit.PolygonPoints, Color.Aqua, TemporaryGraphicsLayer.Pci);
            }

            // Blocks are drawn only when the result uses them; sample units are always drawn.
            if (this.analysisResult.UseBlocks)
            {
                foreach (Block block in this.analysisResult.Blocks)
                {
                    this.DrawPointlist(block.PolygonPoints, Color.Lime, TemporaryGraphicsLayer.Pci);
                }
            }

            RefreshTemporaryGraphics();
        }

        #region temporary graph

        private void DrawPointlist(List<Point3D> pointList, Color color, TemporaryGraphicsLayer layer)
        {
            PolySeg polySeg = new PolySeg();
            polySeg.Add(pointList);

            this.DrawTemporaryPolySeg(polySeg, color, layer);
        }

        public void DrawTemporaryPolySeg(PolySeg polyseg, Color color, TemporaryGraphicsLayer layer)
        {
            Linestring line = TemporaryInteractiveGraphics.GetInstance(this.project).Add<Linestring>(InteractivityLevel.None);
            line.Append(polyseg);
            line.Color = color;
            // The layer key must already exist in temporaryGraphics. Otherwise the indexer throws after the shape
            // has been added to the graphics instance.
            this.temporaryGraphics[layer].Add(line);
        }

        /// <summary>
        /// Clears each layer with refresh off, then invalidates once at most, instead of once per
        /// layer.
        /// </summary>
        public void ClearTemporaryGraphics(bool refresh = true)
        {
            TemporaryInteractiveGraphics tempLine = TemporaryInteractiveGraphics.GetInstance(this.project);
            // Clearing a layer empties its list but leaves the dictionary keys alone, so
            // enumerating Keys here is not disturbed.
            foreach (TemporaryGraphicsLayer eachLayer in this.temporaryGraphics.Keys)
            {
                this.ClearTemporaryGraphics(eachLayer, false);
            }

            if (refresh)
            {
                tempLine?.Invalidate(true);
            }
        }

        public void ClearTemporaryGraphics(TemporaryGraphicsLayer layer, bool refresh = true)
        {
            TemporaryInteractiveGraphics tempLine = TemporaryInteractiveGraphics.GetInstance(this.project);
            // An unknown layer returns early without invalidating, even when refresh is true.
            if (!this.temporaryGraphics.ContainsKey(layer))
            {
                return;
            }
            List<ISnapIn> shapeContainer = this.temporaryGraphics[layer];
            foreach (ISnapIn eachShap in shapeContainer)
            {
                // A null graphics instance skips removal, yet the list is still cleared below.
                tempLine?.Remove(eachShap);
            }
            // Emptying the list after removing the shapes keeps temporaryGraphics in step with what is drawn, so
            // a second clear does nothing.
            shapeContainer.Clear();

            if (refresh)
            {
                tempLine?.Invalidate(true);
            }
        }

        private Color GetRandomColor()
        {
            // Next(256) gives 0 to 255 for each channel; this FromArgb overload sets alpha to 255,
            // so the color is fully opaque.
            return Color.FromArgb(Rnd.Next(256), Rnd.Next(256), Rnd.Next(256));
        }

        /// <summary>
        /// Caches one color per SerialPair, so a lane drawn again keeps the same color.
        /// </summary>
        private Color LaneColor(Lane lane)
        {
            if (this.colorLookup.TryGetValue(lane.SerialPair, out Color cache))
            {
                return cache;
            }
            Color color = this.GetRandomColor();
            this.colorLookup[lane.SerialPair] = color;
            return color;
        }

        public void DrawTemporaryLane(Lane lane)
        {
            Color color = this.LaneColor(lane);
            this.DrawTemporaryPolygon(lane.LaneSeg, color, TemporaryGraphicsLayer.Lane);
        }

        /// <summary>
        /// Draws with a fresh random color on every call; unlike lanes, these colors are not
        /// cached.
        /// </summary>
        public void DrawTemporaryPolygon(PolySeg polyseg, TemporaryGraphicsLayer layer)
        {
            this.DrawTemporaryPolygon(polyseg, this.GetRandomColor(), layer);
        }

        public void DrawTemporaryPolygon(PolySeg polyseg, Color fillColor, TemporaryGraphicsLayer layer)
        {
            Polygon polygon = TemporaryInteractiveGraphics.GetInstance(this.project).Add<Polygon>(InteractivityLevel.None);
            polygon.Append(polyseg);
            // The layer key must already exist; otherwise the indexer throws after the polygon has
            // been added to the graphics instance, and the fill color is never set.
            this.temporaryGraphics[layer].Add(polygon);
            polygon.FillColor = fillColor;
        }

        public void RefreshTemporaryGraphics()
        {
            TemporaryInteractiveGraphics tmpGraph = TemporaryInteractiveGraphics.GetInstance(this.project);
            // A null instance means there is nothing to redraw.
            if (tmpGraph == null)
            {
                return;
            }

            tmpGraph.Invalidate(true);
        }

        public void RefreshFilter(PciFilterValues filterValues)
        {
            if (this.analysisResult == null)
            {
                return;
            }
            // analysisResult being null means nothing is loaded, so the filter is skipped and the drawn layers
            // stay as they are.
            this.temporaryConditions = this.analysisResult.Conditions.Where(condition => condition.ConditionPassesVisibilityFilter(filterValues)).ToList();
            this.UpdateAllLayer();

        }
        #endregion temporary graph
    }
}

/*
 * Turns a graphic into lists of points. Poly-mix graphics are walked element by element into a
 * running point list. Polyline nodes are appended, arcs are expanded through Trigonometry, and
 * each jump element closes the current run into its own list. Before a poly-mix run is stored,
 * consecutive points that are within CoordinateCompare's tolerance of each other are dropped.
 * Flow-line graphics return their specification's left and right lists, and any other graphic type
 * yields an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Graphic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Mathematics
{
    public static class Explode
    {
        /// <summary>
        /// elementSize matters only for arc expansion in the poly-mix path; the flow-line path
        /// ignores both it and the dictionary.
        /// </summary>
        public static List<List<CoordinateModel>> ExplodeToCoordinateModelList(BaseGraphicModel baseGraphicModel, Dictionary<int, CoordinateModel> coordinateDictionary, double elementSize)
        {
            if (baseGraphicModel is PolyMixGraphicModel polyMixGraphicModel)
            {
                // The pattern variable has the derived static type, so overload resolution picks
                // the private overload instead of recursing into this method.
                return ExplodeToCoordinateModelList(polyMixGraphicModel, coordinateDictionary, elementSize);
            }

            if (baseGraphicModel is FlowLineGraphicModel flowLineGraphicModel)
            {
                return ExplodeToCoordinateModelList(flowLineGraphicModel, coordinateDictionary, elementSize);
            }

            // Unhandled types give an empty list rather than null, so callers can iterate the
            // result without a check.
            return new List<List<CoordinateModel>>();
        }

        /// <summary>
        /// Builds one point list per run closed by a jump element, plus a trailing run left
        /// open at the end. Nodes missing from the dictionary are silently skipped.
        /// </summary>
        private static List<List<CoordinateModel>> ExplodeToCoordinateModelList(PolyMixGraphicModel polyMixGraphicModel, Dictionary<int, CoordinateModel> coordinateDictionary, double elementSize)
        {
            List<List<CoordinateModel>> coordinateListList = new List<List<CoordinateModel>>();
            // Accumulates the current run across elements; it is emptied and reused after each
            // jump.
            List<CoordinateModel> extendedCoordinateList = new List<CoordinateModel>();

            foreach (PolyMixElementModel elementRecord in polyMixGraphicModel.PolyMixElementList)
            {
                switch (elementRecord.PmePolyMixType)
                {
                    case PolymixType.jump:
                        RemoveDoubledCoordinates(extendedCoordinateList);

                        // A leading jump or two jumps in a row find nothing accumulated, so no
                        // empty list is stored.
                        if (extendedCoordinateList.Count > 0)
                        {
                            // The run is copied into new CoordinateModel objects because the
                            // working list holds the dictionary's own instances and is about to be
                            // cleared. The trailing run stored after the loop is not copied this
                            // way.
                            List<CoordinateModel> coordinateList = new List<CoordinateModel>(extendedCoordinateList.Count);
                            foreach (CoordinateModel coordinateModel in extendedCoordinateList)
                            {
                                coordinateList.Add(new CoordinateModel { X = coordinateModel.X, Y = coordinateModel.Y, Z = coordinateModel.Z });
                            }

                            coordinateListList.Add(coordinateList);
                            extendedCoordinateList.Clear();
                        }
                        break;

                    case PolymixType.arc:
                        {
                            // An arc needs exactly three nodes, all present in the dictionary;
                            // otherwise it adds nothing to the run.
                            if (elementRecord.NodeIndexList.Count == 3 &&
                                coordinateDictionary.ContainsKey(elementRecord.NodeIndexList[0]) &&
                                coordinateDictionary.ContainsKey(elementRecord.NodeIndexList[1]) &&
                                coordinateDictionary.ContainsKey(elementRecord.NodeIndexList[2]))
                            {
                                CoordinateModel coordinateModelStart = coordinateDictionary[elementRecord.NodeIndexList[0]];
                                CoordinateModel coordinateModelMiddle = coordinateDictionary[elementRecord.NodeIndexList[1]];
                                CoordinateModel coordinateModelEnd = coordinateDictionary[elementRecord.NodeIndexList[2]];

                                ArcRecordModel arcRecord = Trigonometry.Arc3PtsToCircular(coordinateModelStart, coordinateModelMiddle, coordinateModelEnd);

                                // When Arc3PtsToCircular marks the arc degenerate, its three
                                // defining points are kept as a polyline.
                                if (arcRecord.Degenerate)
                                {
                                    // Add just the three points
                                    extendedCoordinateList.Add(coordinateModelStart);
                                    extendedCoordinateList.Add(coordinateModelMiddle);
                                    extendedCoordinateList.Add(coordinateModelEnd);
                                }
                                else
                                {
                                    List<CoordinateModel> extendedArcCoordinatesList = new List<CoordinateModel>();

                                    Trigonometry.PolyArc(arcRecord, ref extendedArcCoordinatesList, elementSize);

                                    // If the last generated point is closer to the start node than
                                    // the first one, the list runs backwards. For example, with
                                    // the start node at (0,0), a first point at (10,0) and a last
                                    // point at (0.1,0), the list is reversed. A single point has
                                    // no direction, hence the Count > 1 guard.
                                    if (extendedArcCoordinatesList.Count > 1 &&
                                        SolvarixCogo.Distancexy(coordinateModelStart, extendedArcCoordinatesList[extendedArcCoordinatesList.Count - 1]) < SolvarixCogo.Distancexy(coordinateModelStart, extendedArcCoordinatesList[0]))
                                    {
                                        // Points are built in the wrong direction
                                        extendedArcCoordinatesList.Reverse();
                                    }

                                    foreach (CoordinateModel coordinateModel in extendedArcCoordinatesList)
                                    {
                                        extendedCoordinateList.Add(coordinateModel);
                                    }

                                    // The end node is appended explicitly. If PolyArc's last point
                                    // already lies within tolerance of it,
                                    // RemoveDoubledCoordinates drops the later copy.
                                    extendedCoordinateList.Add(coordinateModelEnd);
                                }
                            }
                        }
                        break;

                    case PolymixType.polyline:
                        // Nodes are appended in list order; indices missing from the dictionary
                        // are skipped.
                        foreach (int nodeIndex in elementRecord.NodeIndexList)
                        {
                            if (coordinateDictionary.ContainsKey(nodeIndex))
                            {
                                extendedCoordinateList.Add(coordinateDictionary[nodeIndex]);
                            }
                        }
                        break;
                }
            }

            // Flushes the run still open after the last element, deduplicated the same way a jump
            // would.
            RemoveDoubledCoordinates(extendedCoordinateList);

            if (extendedCoordinateList.Count > 0)
            {
                coordinateListList.Add(extendedCoordinateList);
            }

            return coordinateListList;
        }

        /// <summary>
        /// Removes points in place, but only those next to each other. Each point is compared with
        /// the previous surviving point, so a slow drift is kept. For example, with B 0.0004 from A
        /// and C 0.0004 beyond B, B is removed, and then C is 0.0008 from A and stays.
        /// </summary>
        private static void RemoveDoubledCoordinates(List<CoordinateModel> coordinates)
        {
            if (coordinates.Count == 0)
            {
                return;
            }

            // i advances only when nothing is removed, because RemoveAt shifts the next point into
            // index i.
            for (int i = 1; i < coordinates.Count;)
            {
                if (CoordinateCompare.VirtuallyIdentical(coordinates[i], coordinates[i - 1]))
                {
                    coordinates.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        private static List<List<CoordinateModel>> ExplodeToCoordinateModelList(FlowLineGraphicModel flowLineGraphicModel, Dictionary<int, CoordinateModel> coordinateDictionary, double elementSize)
        {
            List<CoordinateModel> extendedCoordinateList = new List<CoordinateModel>();
            List<List<CoordinateModel>> coordinateListList = new List<List<CoordinateModel>>();

            // A null PolyElementRec yields an empty result, even though the record is not read
            // further here.
            if (flowLineGraphicModel.PolyElementRec == null)
            {
                return coordinateListList;
            }

            if (flowLineGraphicModel.Specification.LeftList.Count > 0)
            {
                // The specification's own coordinate objects are added without copying or
                // deduplication.
                foreach (CoordinateModel coordinateModel in flowLineGraphicModel.Specification.LeftList)
                {
                    extendedCoordinateList.Add(coordinateModel);
                }
                coordinateListList.Add(extendedCoordinateList);
            }

            if (flowLineGraphicModel.Specification.RightList.Count > 0)
            {
                // A fresh list keeps the already-stored left run from receiving the right-hand
                // points.
                extendedCoordinateList = new List<CoordinateModel>();
                foreach (CoordinateModel coordinateModel in flowLineGraphicModel.Specification.RightList)
                {
                    extendedCoordinateList.Add(coordinateModel);
                }
                coordinateListList.Add(extendedCoordinateList);
            }

            return coordinateListList;
        }
    }
}

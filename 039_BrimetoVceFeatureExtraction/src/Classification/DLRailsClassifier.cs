/*
 * Classifies selected point-cloud regions of a rail scene into ballast, sleeper and rail classes
 * by driving an eCognition rule set through the shared ECognitionApi instance. SetProject must be
 * called before Classify, because Classify reads the project's transaction manager at once.
 * Classify loads the rule set and turns the regions into one cloud. It passes the class
 * selections, an optional ballast distance and trajectory polylines to the engine as rule-set
 * variables and a vector layer. It then runs the engine and, on success, creates new regions for
 * the output classes, all between a soft begin mark and end mark.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.eCog.API;
using Brimeto.Sde;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Architecture.Services;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Common;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.MemoryDataAccess;
using Vce.PointCloudIntegration.Library.Ecog;
using Brimeto.Vce.Data.MobileMapping.Traceability;

namespace Brimeto.Vce.FeatureExtraction.Classification
{
    /// <summary>
    /// Classifier for rail scenes
    /// </summary>
    public class DLRailsClassifier : IPointCloudRegionRulesetClassifier
    {
        /// <summary>
        /// Stays null until SetProject is called; the Project property returns it unchanged.
        /// </summary>
        private IProject _project;
        /// <summary>
        /// The three output classes. Their IsSelected flags feed the Selected properties, and the
        /// array is passed to CreateNewRegions after a successful run.
        /// </summary>
        private DLOuputClass[] _outputClasses;
        private readonly string _ruleSetFilename;
        /// <summary>
        /// False by default, and changed only through BallastFromRails.
        /// </summary>
        private bool _ballastFromRails;

        public DLRailsClassifier()
        {
            // Classes are numbered 1 to 3. Only the ballast entry sets ModelOuputNumber (2); the
            // other two leave it at its default.
            DLOuputClass[] outputClasses = new DLOuputClass[3];
            outputClasses[0] = new DLOuputClass
            {
                Number = 1,
                ModelOuputNumber = 2,
                Name = StringTable.PointCloudRailsClassification_Ballast,
                Color = Color.BurlyWood,
                IsSelected = true
            };
            outputClasses[1] = new DLOuputClass
            {
                Number = 2,
                Name = StringTable.PointCloudRailsClassification_Sleeper,
                Color = Color.DodgerBlue,
                IsSelected = true
            };
            outputClasses[2] = new DLOuputClass
            {
                Number = 3,
                Name = StringTable.PointCloudRailsClassification_Rails,
                Color = Color.DeepPink,
                IsSelected = true
            };
            _outputClasses = outputClasses;
            // Passed to EcogRulesetTool.LoadRuleSet at the start of every Classify call.
            _ruleSetFilename = "RULESET_FILE_PLACEHOLDER";
        }

        private ECognitionApi ECog
        {
            get
            {
                // Each access returns the same singleton, so variables and layers set during one
                // Classify call all go to one engine instance.
                return ECognitionApi.Instance;
            }
        }

        /// <summary>
        /// Must run before Classify; with no project, Classify throws a NullReferenceException on
        /// its first line.
        /// </summary>
        public void SetProject(IProject project)
        {
            _project = project;
        }

        private IProject Project
        {
            get
            {
                return _project;
            }
        }

        #region IPointCloudRegionRulesetClassifier

        /// <summary>
        /// Name of classes returned by ruleset
        /// </summary>
        public ISelectableListOption[] Classes
        {
            get
            {
                // Returns the internal array itself, not a copy, so changing IsSelected on a
                // returned item changes the flags Classify sends next time.
                var result = _outputClasses;
                return result;
            }
        }

        /// <summary>
        /// Classify <c> selectedRegions </c> with the classes in <c> classes </c>.
        /// </summary>
        /// <param name="selectedRegions">Selected regions to classify.</param>
        /// <param name="setProgress">Callback to get progress.</param>
        /// <param name="failMessage">If false, contains message describing reason for
        /// fail.</param>
        /// <param name="timeElapsed">Time used for the classification.</param>
        /// <returns>True if success.</returns>
        public bool Classify(IEnumerable<IPointCloudRegion> selectedRegions, Action<int> setProgress,
            out string failMessage, out TimeSpan timeElapsed, double ballastDistance = Double.NaN, List<ISnapIn> trajectories = null)
        {
            // The end mark is added only if no step before it throws, so an exception leaves the
            // begin mark unmatched.
            Project.TransactionManager.AddBeginMark(CommandGranularity.Soft, StringTable.ClassifyModel_RunEcognition);

            // load rule set
            EcogRulesetTool.LoadRuleSet(ECog, _ruleSetFilename, true);

            // get scan
            Brimeto.Sde.Cloud cloudSelected = EcogRulesetTool.RegionsToCloud(Project, selectedRegions.ToList());

            // Replaces the engine's point cloud with the cloud built from the selected regions.
            EcogRulesetTool.UpdateEcogPointCloud(ECog, Project, cloudSelected, "");

            // -------- Classification parameter -----------
            ECog.SetRuleSetVariable("iSleeper", SleeperIsSelected ? 1 : 0);
            // Each flag becomes 1 when its class is selected and 0 otherwise.
            ECog.SetRuleSetVariable("iBallast", BallastIsSelected ? 1 : 0);

            // Ballast distance - if not NaN 
            if (!Double.IsNaN(ballastDistance))
            {
                // With the default NaN, this variable is not set by this call.
                ECog.SetRuleSetVariable("BallastDistance", ballastDistance);
            }

            // Rail
            this.AddPointsToEcog(trajectories);

            // The mapping is inverted: BallastFromRails true sends 0, and false sends 1.
            ECog.SetRuleSetVariable("pBallastFromRails", BallastFromRails ? 0 : 1);
            // Set to 0 on every run.
            ECog.SetRuleSetVariable("iRunningCNN", 0);

            // failMessage and timeElapsed come straight from the engine run; the first out value
            // is discarded.
            bool result = DLPointCloudClassifier.RunEcogEngine(ECog, Project, StringTable.ClassifierMsgBoxTitel,
                StringTable.ClassifyModel_Inference,
                setProgress, out _, out failMessage, out timeElapsed);

            if (result)
            {
                // Runs only on success. selectedRegions is enumerated again here, so a lazy
                // sequence is evaluated a second time.
                DLPointCloudClassifier.CreateNewRegions(Project, _outputClasses.Select(x => (IDLOutputClass)x).ToList(),
                    ECog, selectedRegions.ToList());
            }

            Project.TransactionManager.AddEndMark(CommandGranularity.Soft);
            return result;
        }

        /// <summary>
        /// Check if sleeper should be segmented when classifying.
        /// </summary>
        public bool SleeperIsSelected
        {
            get
            {
                // Matches by localized class name; if no entry has that name, the result is false.
                var sleeper = _outputClasses.FirstOrDefault(x => x.Name == StringTable.PointCloudRailsClassification_Sleeper);
                return sleeper?.IsSelected ?? false;
            }
        }

        /// <summary>
        /// Check if ballast should be segmented when classifying.
        /// </summary>
        public bool BallastIsSelected
        {
            get
            {
                // Same name-based lookup as for sleeper, returning false when ballast is missing.
                var ballast = _outputClasses.FirstOrDefault(x => x.Name == StringTable.PointCloudRailsClassification_Ballast);
                return ballast?.IsSelected ?? false;
            }
        }

        /// <summary>
        /// Check if rails should be segmented when classifying.
        /// </summary>
        public bool RailsIsSelected
        {
            get
            {
                // Same lookup for rails, in a single expression.
                return _outputClasses.FirstOrDefault(x => x.Name == StringTable.PointCloudRailsClassification_Rails)?.IsSelected ?? false;
            }
        }

        /// <summary>
        /// Check if Ballast should be calculated from Rails when classifying.
        /// </summary>
        public bool BallastFromRails 
        { 
            // Plain backing-field access with no validation.
            get { return _ballastFromRails; }
            set { _ballastFromRails = value; }
        }



        #endregion
        #region Private

        /// <summary>
        /// This method adds Rail points to the ecog point cloud. 
        /// </summary>
        /// <returns>bool: True if success. False if not trajectories are provided.</returns>
        private bool AddPointsToEcog(System.Collections.Generic.List<ISnapIn> trajectories)
        {
            // Return false if no trajectories are provided.
            if (trajectories == null || trajectories.Count == 0)
            {
                // For a null or empty list, no vector layer is created and nothing is sent to the
                // engine.
                return false;
            }

            // Create new polyline Layer.
            ECognitionApi.VectorLayer ecogRailPolylineLayer = this.ECog.CreateVectorLayer("DL Rails Classifier", ECognitionApi.VectorType.Line3D);

            // Iterate over each trajectory.
            foreach (ISnapIn rail in trajectories)
            {
                // A fresh list for each trajectory. If the object matches none of the three types
                // tested below, the list stays empty and the trajectory is skipped.
                List<ECognitionApi.ECogPoint> ecogRailPoints = new List<ECognitionApi.ECogPoint>();

                // The new Alignment class.
                Brimeto.Vce.Alignment.Linestring.Linestring alignmentLinestring = rail as Brimeto.Vce.Alignment.Linestring.Linestring;
                if (alignmentLinestring != null)
                {
                    // Every Linestring element is cast to ILocation, so an element of another type
                    // throws InvalidCastException.
                    ecogRailPoints = alignmentLinestring.GetElements().Select(x => ((ILocation)x).GetPosition()).Select(pnt => new ECognitionApi.ECogPoint { X = pnt.X, Y = pnt.Y, Z = pnt.Z }).ToList();
                }
                else
                {
                    // The new trajectory class from MM:
                    TrajectoryVersion trajectoryVersion = rail as TrajectoryVersion;
                    if (trajectoryVersion != null)
                    {
                        // Uses each node's full 3D point.
                        ecogRailPoints = trajectoryVersion.LineGeometry.Nodes().Select(node => new ECognitionApi.ECogPoint { X = node.Point.X, Y = node.Point.Y, Z = node.Point.Z }).ToList();
                    }
                    else
                    {
                        // The old trajectory class:
                        Brimeto.Vce.ForeignCad.PolyLine railPolyLine = rail as Brimeto.Vce.ForeignCad.PolyLine;
                        if (railPolyLine != null)
                        {
                            foreach (Brimeto.Vce.ForeignCad.PolyLine.PolyLineNode node in railPolyLine.Nodes)
                            {
                                // Z comes from the polyline's single Elevation, so all points
                                // share one height; for example, nodes (10,5) and (20,5) at
                                // elevation 3 become (10,5,3) and (20,5,3).
                                ecogRailPoints.Add(new ECognitionApi.ECogPoint() { X = node.X, Y = node.Y, Z = railPolyLine.Elevation, });
                            }
                        }
                    }
                }

                // Add polyline to eCognition.
                if (ecogRailPoints.Count > 1)
                {
                    // Only lines with at least two points are added, so a single-point trajectory
                    // is dropped.
                    ecogRailPolylineLayer.AddVector(ecogRailPoints.ToArray(), null, null);
                }
            }

            // Returns true once the layer exists, even if no line was added to it.
            return true;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.DiskIO;
using Brimeto.eCog.API;
using Brimeto.Sde;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.eCognition;
using Brimeto.Vce.Interfaces.FeatureDefinitions;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls.AttributeMapping;
using Brimeto.Vce.Units;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    /// <summary>
    /// Command object for the Extract Point command.
    /// </summary>
    public partial class ExtractPointCmdUI : CommandUI
    {
        #region RuleSet

        /// <summary>
        /// Represents the rule set being used for extraction in the ExtractPointCmdUI.RuleSet class.
        /// </summary>
        public abstract partial class RuleSet
        {
            private readonly bool _recommendClassificationChecked;
            /// <summary>
            /// The default item index.
            /// </summary>
            public const int DefaultItemIndex = -1;

            /// <summary>
            /// The time delay used when checking if an analysis thread has completed.
            /// </summary>
            protected const int PollInterval = 20;

            /// <summary>
            /// The time delay used for each step of a batch extraction.
            /// </summary>
            protected const int BatchPollInterval = 500;

            /// <summary>
            /// The smallest allowed polling interval.
            /// </summary>
            private const int MinPollInterval = 1;

            /// <summary>
            /// The largest allowed polling interval.
            /// </summary>
            private const int MaxPollInterval = 1000;

            /// <summary>
            /// The e Cognition TRUE integer value.
            /// </summary>
            protected const int ECogTrue = 1;

            /// <summary>
            /// The e Cognition FALSE integer value.
            /// </summary>
            protected const int ECogFalse = 0;

            private int _defaultItemIndex = DefaultItemIndex;
            private readonly Dictionary<int, string> _featureCodes;
            private readonly Dictionary<int, uint> _layerSerials;
            private readonly Dictionary<int, List<AttributeValue>> _featureAttributes;
            private List<BatchPoint> _batchExtractedPoints;

            /// <summary>
            /// The extracted values.
            /// </summary>
            public Dictionary<eCognitionValueCode, object> ExtractedValues = new Dictionary<eCognitionValueCode, object>();

            private Point3D _pickedPos;

            #region Public Methods

            /// <summary>
            /// Constructor for the class.
            /// </summary>
            /// <param name="allAvailableRegions"></param>
            protected RuleSet(Dictionary<string, List<CloudId>> allAvailableRegions)
            {
                _featureCodes = new Dictionary<int, string>();
                _layerSerials = new Dictionary<int, uint>();
                _featureAttributes = new Dictionary<int, List<AttributeValue>>();

                /*
                 * This code is added to check whether the current rule set recommend/requires a specific classification point.
                 * With this we can remove any coupling to particular rule set 
                 */
                _recommendClassificationChecked = ClassificationOutdoorTypes.Any(classificationOutdoorType => classificationOutdoorType == ClassificationOutdoorType.Unknown);

                HorizontalQuality = CoordQuality.QUALITYINVALID;
                ElevationQuality = CoordQuality.QUALITYINVALID;
            }

            /// <summary>
            /// Gets the batch extracted points.
            /// </summary>
            /// <value>The batch extracted points.</value>
            public virtual List<BatchPoint> BatchExtractedPoints
            {
                get { return _batchExtractedPoints; }
                protected set { _batchExtractedPoints = value; }
            }

            /// <summary>
            /// Gets the length of the batch extraction.
            /// </summary>
            /// <value>The length of the batch extraction.</value>
            public int BatchExtractionLength
            {
                get
                {
                    return BatchExtractedPoints != null ? BatchExtractedPoints.Count : 0;
                }
            }

            /// <summary>
            /// Gets or sets the extracted position.
            /// </summary>
            /// <value>The extracted position.</value>
            public Point3D ExtractedPoint
            {
                get { return _pickedPos; }
                set { _pickedPos = value; }
            }

            /// <summary>
            /// Gets a value indicating whether this instance has valid position.
            /// </summary>
            /// <value><c>true</c> if this instance has valid position; otherwise, <c>false</c>.</value>
            public bool HasValidPosition
            {
                get
                {
                    return BatchExtractionLength > 0
                               ? GetBatchExtractedPosition(0).Is3D
                               : ExtractedPoint.Is3D;
                }
            }

            /// <summary>
            /// Gets a value indicating whether this instance has valid values.
            /// </summary>
            /// <value><c>true</c> if this instance has valid values; otherwise, <c>false</c>.</value>
            public bool HasValidValues { get; protected set; }

            /// <summary>
            /// Check if the active rule set recommends the classification value.
            /// </summary>
            /// <remarks>If the active rule set requires the recommendation, 
            /// need to check the if control is visible and no value is selected</remarks>
            /// <returns></returns>
            public bool NeedToShowRecommendedClassification
            {
                get
                {
                    return (_recommendClassificationChecked && (RecommendClassificationShown == false));
                }
            }

            /// <summary>
            /// Gets or sets a value indicating whether recommend classification value is shown.
            /// </summary>
            /// <value>
            ///   <c>true</c> if recommend classification is shown; otherwise, <c>false</c>.
            /// </value>
            public bool RecommendClassificationShown { get; set; }

            /// <summary>
            /// Gets or sets the horizontal quality.
            /// </summary>
            /// <value>The horizontal quality.</value>
            public CoordQuality HorizontalQuality { get; set; }

            /// <summary>
            /// Gets or sets the elevation quality.
            /// </summary>
            /// <value>The elevation quality.</value>
            public CoordQuality ElevationQuality { get; set; }

            /// <summary>
            /// The values.
            /// </summary>
            public IList<eCognitionValueCode> Values { get; protected set; }

            #endregion // Public

            #region Properties

            /// <summary>
            /// Gets the name of the command.
            /// </summary>
            public abstract string Name { get; }
            internal abstract string Key { get; }

            /// <summary>
            /// Gets the label text shown in the point picker.
            /// </summary>
            /// <value>The label text for the point picker.</value>
            public abstract string PickerLabelText { get; }

            /// <summary>
            /// Gets the command's button text.
            /// </summary>
            /// <value>The button text.</value>
            public abstract string ExtractButtonText { get; }

            /// <summary>
            /// Gets the command's tooltip text.
            /// </summary>
            /// <value>The tooltip text.</value>
            public abstract string ExtractTooltipText { get; }

            /// <summary>
            /// Gets the class Outdoor Types.
            /// </summary>
            public abstract IEnumerable<ClassificationOutdoorType> ClassificationOutdoorTypes { get; }

            /// <summary>
            /// Gets any settings that should be saved in the project directory
            /// </summary>
            public abstract string RuleSetFileName { get; }

            /// <summary>
            /// Gets a value indicating whether the rule set contains preprocessing.
            /// </summary>
            /// <value><c>true</c> if the rule set contains pre-processing; otherwise, <c>false</c>.</value>
            public abstract bool CanDoPreprocessing { get; }

            /// <summary>
            /// A value indicating whether the rule set uses batch extraction.
            /// </summary>
            public abstract bool CanDoBatchExtraction { get; }

            /// <summary>
            /// A value indicating whether the rule set uses manual mode.
            /// </summary>
            public abstract bool CanDoManualExtraction { get; }

            /// <summary>
            /// Gets the Type of the settings.
            /// </summary>
            /// <returns></returns>
            protected abstract Type GetSettingsType(bool batchMode);

            /// <summary>
            /// Performs the extraction for the rule set.
            /// </summary>
            public abstract void DoExtraction(
                ECognitionApi eCognitionApi,
                Point3D pickedPoint);

            /// <summary>
            /// Adds the polysegs batch.
            /// </summary>
            /// <param name="polys">The polys.</param>
            /// <param name="index">The index.</param>
            public abstract void AddPolysegsBatch(List<IPolyseg> polys, int index);

            /// <summary>
            /// Adds the polysegs.
            /// </summary>
            /// <param name="polys">The polys.</param>
            public abstract void AddPolysegs(List<IPolyseg> polys);

            /// <summary>
            /// Does the batch extraction.
            /// </summary>
            /// <param name="eCognitionApi">The eCognition API.</param>
            /// <param name="showTravelingSalesmanPath">Flag that allows the path to be shown.</param>
            public abstract void DoBatchExtraction(
                ECognitionApi eCognitionApi,
                ref bool showTravelingSalesmanPath);

            /// <summary>
            /// Gets the batch extracted size.
            /// </summary>
            /// <param name="index">The index.</param>
            /// <returns></returns>
            public abstract Vector3D GetBatchExtractedSize(int index);

            /// <summary>
            /// Gets the batch extracted values.
            /// </summary>
            /// <param name="index">The index.</param>
            /// <param name="convert"></param>
            /// <returns></returns>
            public abstract Dictionary<eCognitionValueCode, object> GetBatchExtractedValues(int index, bool convert = false);

            /// <summary>
            /// Gets the extracted values.
            /// </summary>
            /// <returns></returns>
            public abstract Dictionary<eCognitionValueCode, object> GetExtractedValues();

            /// <summary>
            /// Sets the batch extracted values.
            /// </summary>
            /// <param name="index">The index.</param>
            /// <param name="values">The values.</param>
            public abstract void SetBatchExtractedValues(int index, Dictionary<eCognitionValueCode, object> values);

            /// <summary>
            /// Gets the point source.
            /// </summary>
            /// <param name="isBatchMode">Flag indicating if it is batch mode.</param>
            public abstract SdePointSource GetPointSource(bool isBatchMode);
            #endregion

            #region Private/Protected

            /// <summary>
            /// Gets the project azimuth.
            /// </summary>
            /// <value>The project azimuth.</value>
            protected Azimuth ProjectAzimuth
            {
                get { return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.Azimuth; }
            }

            /// <summary>
            /// Gets the default layer serial.
            /// </summary>
            /// <value>The default layer serial.</value>
            public uint DefaultLayerSerial
            {
                get
                {
                    uint defaultLayerSerial;
                    if (_layerSerials.TryGetValue(DefaultItemIndex, out defaultLayerSerial))
                    {
                        return defaultLayerSerial;
                    }

                    string layerName =
                        OptionsManager.GetString(ExtractPointCmd.ExtractPointCmdKey + "_" + Key +
                                                 "_DefaultLayer", null);

                    if (String.IsNullOrEmpty(layerName))
                    {
                        return (uint)SerialNumbers.Invalid;
                    }

                    UIProject currentProject = BrimetoOffice.TheOffice.CurrentProject;
                    ILayer extractLayer = Layer.FindLayer(currentProject == null ? null : currentProject.VceCoreProject, layerName);
                    return extractLayer == null ? (uint)SerialNumbers.Invalid : extractLayer.SerialNumber;
                }
            }

            private uint? GetFcLayerSerial(int index)
            {
                string featureCode = GetFeatureCodeOrDefault(index);
                return GetFcPointLayerSerial(featureCode);
            }

            private string GetFeatureCodeOrDefault(int index)
            {
                string featureCode;
                if (_featureCodes.TryGetValue(index, out featureCode))
                {
                    return featureCode;
                }

                string defaultCode;
                if (_featureCodes.TryGetValue(DefaultItemIndex, out defaultCode))
                {
                    return defaultCode;
                }

                return string.Empty;
            }
            
            /// <summary>
            /// Analyzes the with progress bar.
            /// </summary>
            /// <param name="eCognitionApi">The e cognition API.</param>
            /// <param name="pollingInterval">The polling interval.</param>
            /// <param name="processID"></param>
            protected void AnalyzeWithProgressBar(ECognitionApi eCognitionApi,
                                                  int pollingInterval = PollInterval,
                                                  string processID = "")
            {
                // Evaluate
                if (eCognitionApi == null || processID == null || Name == null)
                {
                    return;
                }

                pollingInterval = Math.Max(MinPollInterval, Math.Min(MaxPollInterval, pollingInterval));

                Exception analyzeException = null;
                bool analysisComplete = false;
                List<IDisposable> suppressionObjects = null;
                IProject project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                WorldView activeWorldView = (WorldView)project.GetMemberContainer(MandatoryContainers.DataWorldView);

                #region Analysis Thread

                var analysisThread = new Thread(delegate()
                {
                    try
                    {
                        if (String.IsNullOrEmpty(processID))
                        {
                            eCognitionApi.Analyze();
                        }
                        else
                        {
                            if (processID != null)
                            {
                                eCognitionApi.Analyze(processID);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        analyzeException = exception;
                    }
                    finally
                    {
                        analysisComplete = true;
                    }
                });

                #endregion

                // Pause graphics cache
                if (activeWorldView != null)
                {
                    activeWorldView.PauseGraphicsCache(true);
                }

                Sde.Library.Execute(SdeConstants.SDE_ENABLE_DEBUG_OUTPUT, SdeConstants.SDE_OFF);
                suppressionObjects = HoopsDisplay.GetAllSdePauseTokens();

                // Update progress
                CYRAREX_ProgressBar.SetProgress(0);

                // Set title
                CYRAREX_ProgressBar.Title = Name;
                CYRAREX_ProgressBar.Enabled = true;

                eCognitionApi.SetRuleSetVariable("ID", ECogTrue);

                // Start analysis
                analysisThread.Start();

                // Wait for analysis
                while (!analysisComplete)
                {
                    Thread.Sleep(pollingInterval);
                    CYRAREX_ProgressBar.SetProgress((int)eCognitionApi.GetRuleSetVariable_Double("ID"));
                }

                suppressionObjects.ForEach(x => x.Dispose());
                Sde.Library.Execute(SdeConstants.SDE_ENABLE_DEBUG_OUTPUT, SdeConstants.SDE_ON);

                // Resume graphics cache
                if (activeWorldView != null)
                {
                    activeWorldView.PauseGraphicsCache(false);
                }

                CYRAREX_ProgressBar.Title = string.Empty;
                CYRAREX_ProgressBar.Enabled = false;

                if (analyzeException != null)
                {
                    throw analyzeException;
                }
            }

            /// <summary>
            /// Reflects the azimuth.
            /// </summary>
            /// <param name="angle">The angle.</param>
            /// <returns></returns>
            protected double RotateInclinationDirAxis(double angle)
            {
                return DegreesToRadians(-(RadiansToDegrees(angle) + ScanningConstants.ForwardAzimuth));
            }

            /// <summary>
            /// Converts to e cog bool.
            /// </summary>
            /// <param name="value">if set to <c>true</c> [value].</param>
            /// <returns>The converted ECog boolean.</returns>
            protected static int ToECogBool(bool value)
            {
                return value ? ECogTrue : ECogFalse;
            }

            #endregion

            #region IInterogatable Members

            /// <summary>
            /// Finds the next batch index.
            /// </summary>
            /// <param name="currentIndex">Index of the current.</param>
            /// <param name="increment">if set to <c>true</c> [increment].</param>
            /// <returns></returns>
            public int FindNextBatchIndex(int currentIndex,
                                          bool increment)
            {
                int newIndex = currentIndex;
                if (BatchExtractionLength > 0)
                {
                    if (increment)
                    {
                        if (currentIndex >= BatchExtractionLength - 1)
                        {
                            newIndex = 0;
                        }
                        else
                        {
                            newIndex += 1;
                        }
                    }
                    else if (currentIndex > 0)
                    {
                        newIndex -= 1;
                    }
                    else
                    {
                        newIndex = BatchExtractionLength - 1;
                    }
                }

                return newIndex;
            }

            /// <summary>
            /// Gets the feature code.
            /// </summary>
            /// <param name="index">The index.</param>
            /// <returns></returns>
            public virtual string GetFeatureCode(int index)
            {
                return GetFeatureCodeOrDefault(index);
            }

            /// <summary>
            /// Sets the feature code.
            /// </summary>
            /// <param name="index">The index.</param>
            /// <param name="code">The code.</param>
            public virtual void SetFeatureCode(int index,
                                               string code)
            {
                // if the points haven't been added to the extraction layer yet we have to route the
                // values to the default point since we don't know what index will be used for the
                // each point until the extraction is completed.
                if (!_featureCodes.Keys.Any() || index == DefaultItemIndex)
                {
                    _featureCodes[DefaultItemIndex] = code;
                    _defaultItemIndex = index;
                    return;
                }

                if (_featureCodes.Keys.Count == 1 && index == _defaultItemIndex)
                {
                    _featureCodes[DefaultItemIndex] = code;
                    return;
                }

                string defaultCode = GetFeatureCode(DefaultItemIndex);
                if (String.Compare(code, defaultCode, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    _featureCodes.Remove(index);
                    return;
                }

                _featureCodes[index] = code;
            }


            /// <summary>
            /// Gets a value indicating whether this instance has feature codes.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance has feature codes; otherwise, <c>false</c>.
            /// </value>
            public bool HasFeatureCodes
            {
                get { return _featureCodes.Values.Any(value => !string.IsNullOrEmpty(value)); }
            }

            /// <summary>
            /// Gets the layer serial.
            /// </summary>
            /// <param name="index">The index.</param>
            /// <param name="isFcLayer"></param>
            /// <returns></returns>
            public virtual uint GetLayerSerial(int index, out bool isFcLayer)
            {
                uint? fcLayerSerial = GetFcLayerSerial(index);
                if (fcLayerSerial != null)
                {
                    isFcLayer = true;
                    return fcLayerSerial.Value;
                }

                if (index == DefaultItemIndex)
                {
                    isFcLayer = false;
                    return DefaultLayerSerial;
                }

                uint layerSerial;
                if (_layerSerials.TryGetValue(index, out layerSerial))
                {
                    isFcLayer = false;
                    return layerSerial;
                }

                if (string.IsNullOrEmpty(GetFeatureCodeOrDefault(index)))
                {
                    isFcLayer = false;
                    return DefaultLayerSerial;
                }

                return GetLayerSerial(DefaultItemIndex, out isFcLayer);
            }

            /// <summary>
            /// Sets the layer serial.
            /// </summary>
            /// <param name="index">The index.</param>
            /// <param name="layerSerial">The layer serial.</param>
            public virtual void SetLayerSerial(int index,
                                               uint layerSerial)
            {
                // if the points haven't been added to the extraction layer yet we have to route the
                // values to the default point since we don't know what index will be used for the
                // each point until the extraction is completed.
                if (!_layerSerials.Keys.Any() || index == DefaultItemIndex)
                {
                    _layerSerials[DefaultItemIndex] = layerSerial;
                    _defaultItemIndex = index;
                    return;
                }

                uint defaultLayerSerial = GetLayerSerial(DefaultItemIndex, out _);
                if (layerSerial == defaultLayerSerial)
                {
                    _layerSerials.Remove(index);
                    return;
                }

                _layerSerials[index] = layerSerial;
            }

            /// <summary>
            /// Gets a value indicating whether this instance has layer serials.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance has layer serials; otherwise, <c>false</c>.
            /// </value>
            public bool HasLayerSerials
            {
                get { return _layerSerials.Values.Any(serial => serial != (uint)SerialNumbers.Invalid); }
            }

            /// <summary>
            /// Gets the FC layer serial.
            /// </summary>
            /// <param name="featureCode">The feature code.</param>
            /// <returns></returns>
            public static uint? GetFcPointLayerSerial(string featureCode)
            {
                if (string.IsNullOrEmpty(featureCode))
                {
                    return null;
                }

                IProject project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

                // get the layer for the feature code version.
                var observation = (FeatureCodeObservation)new FeatureCodeEditData(
                                            new FeatureCodeObservation(project),
                                            project)
                                            {
                                                FeatureCodes = featureCode
                                            }.Data;

                FeatureCodeObservation.FeatureNode featureNode = observation.FeatureNodeList.FirstOrDefault();

                IFeatureDefinition featureDefinition = ((featureNode != null) ? featureNode.FeatureCodeDefinition : null);
                var pointFeature = featureDefinition as IPointFeatureDefinition;

                // if the feature is a point...
                if (pointFeature != null)
                {
                    return pointFeature.Layer;
                }

                var fcFeature = featureDefinition as IFeaturePointProperty;
                return fcFeature != null ? fcFeature.PointLayer : (uint?)null;
            }

            /// <summary>
            /// Saves the default layer.
            /// </summary>
            /// <param name="concordance">The concordance used to find the layer.</param>
            /// <param name="commandKey">The key of the command.</param>
            public void SaveDefaultLayer(IConcordanceAccess concordance, string commandKey)
            {
                bool bIgnoreValue;
                string layerName = ISnapInHelpers.FindEntity<ILayer>(GetLayerSerial(DefaultItemIndex, out bIgnoreValue), concordance)?.Name ?? String.Empty;

                OptionsManager.SetValue(commandKey + "_" + Key + "_DefaultLayer", layerName);
            }

            #endregion
        }

        #endregion
    }
}

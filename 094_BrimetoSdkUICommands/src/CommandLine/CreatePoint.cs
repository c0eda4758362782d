using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Features;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Features.ReportData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.Points;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.Client.SnapIn;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core.Features;
using Brimeto.Vce.License;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Interfaces.Client.EditControls;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.UserControls;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public class CreatePoint : ICommandLineCommand, Brimeto.Vce.License.ILicense
    {
        /// <summary>
        /// Constant elevation quality keyword for Advanced elevation
        /// </summary>
        private const string AutoAdvancedElevation = @"AutoAdvancedElevation";
        
        /// <summary>
        /// Constant elevation quality keyword for Advenced height
        /// </summary>
        private const string AutoAdvancedHeight = @"AutoAdvancedHeight";

        private const string Undefined = "undefined";

        /// <summary>
        /// Settings key for point ID
        /// </summary>
        private const string PointIDKey = @"CreatePoint_Constant_PointID";

        /// <summary>
        /// Settings key for Feature Code
        /// </summary>
        private const string FeatureCodeKey = @"CreatePoint_Constant_FeatureCode";

        /// <summary>
        /// Settings key for AutoWithElevation
        /// </summary>
        private const string AutoElevationKey = @"CreatePoint_Constant_AutoElevation";

        /// <summary>
        /// Settings key for AutoWithHeight
        /// </summary>
        private const string AutoHeightKey = @"CreatePoint_Constant_AutoHeight";

        /// <summary>
        /// Holds an action to call when the current command is cancelled.
        /// </summary>
        private System.Action commandCancelledAction;

        /// <summary>
        /// The license features required for this user control
        /// </summary>
        public static Brimeto.Vce.License.Feature[] LicenseFeatures =
        {
            Brimeto.Vce.License.Feature.ClassicPathStakeoutMain,
            Brimeto.Vce.License.Feature.ContArcBndryProtMain
        };

        /// <summary>
        /// Gets the image that shows up on the toolbar.
        /// </summary>
        public string ImageName
        {
            get { return @"CreatePoint.png"; }
        }

        /// <summary>
        /// Gets the key to execute the command.
        /// </summary>
        public string Key
        {
            get { return @"DeployPoint"; }
        }

        /// <summary>
        /// Gets the caption of the command.
        /// </summary>
        public string Caption
        {
            get { return StringTable.CommandLine_CreatePoint_Caption; }
        }

        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        public string CommandName
        {
            get { return StringTable.CommandLine_CreatePoint_CommandName; }
        }

        /// <summary>
        /// Gets the help topic ID.
        /// </summary>
        public string HelpTopic
        {
            get { return @"DeployPoint.htm"; }
        }

        /// <summary>
        /// Gets or sets a delegate to be called when the command has been cancelled.
        /// </summary>
        public System.Action CommandCancelledAction
        {
            get { return this.commandCancelledAction; }
            set { this.commandCancelledAction = value; }
        }

        /// <summary>
        /// Gets the license codes that are required to use this feature.
        /// </summary>
        public Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get { return CreatePoint.LicenseFeatures; }
        }

        /// <summary>
        /// Determines if the current license is valid to run this command.
        /// </summary>
        /// <returns>True if valid, false otherwise.</returns>
        public bool IsLicenseValid()
        {
            return true;
        }

        /// <summary>
        /// Asynchronously executes the <see cref="CreatePoint"/> command.
        /// </summary>
        /// <param name="platform">The tool emitting this task.</param>
        /// <param name="observer">An asynchronous step observer callback.</param>
        /// <returns>A task representing the operation.</returns>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            Brimeto.Vce.Core.Components.Project project = platform.SelectedProject;
            ICommandSettings settings = platform.SettingsController.CommandSettings;
            CommandHelper helper = new CommandHelper(settings, CSDContainer.ProvideCSDContainer(project).CSD);
            KeywordGroup autoElev = CreatePoint.GetAutoElevetionGroup(settings);
            KeywordGroup autoHeight = CreatePoint.GetAutoHeightGroup(settings);

            string defaultPointID = GetDefaultPointID(project, settings);
            string pointID = await GetPointID(platform, project, defaultPointID, false);
            if (string.IsNullOrEmpty(pointID))
            {
                return null;
            }

            // Get the feature code
            string defaultFeatureCode = settings.GetString(FeatureCodeKey, string.Empty);

            var data = await GetFeatureCode(platform, project, defaultFeatureCode);
            if (data.Item1)
            {
                return null;
            }

            FeatureCodeEditData fcd = data.Item2;

            Point3D position = await GetPosition(platform, project, helper, autoElev, autoHeight);
            if (position.IsUndefined)
            {
                return null;
            }

            // Get elevation
            var elevationResult = await this.GetElevation(platform, helper, double.NaN);
            if (elevationResult.Item1)
            {
                return null;
            }

            // Get height
            var heightResult = await this.GetHeight(platform, helper, double.NaN);
            if (heightResult.Item1)
            {
                return null;
            }

            Brimeto.Vce.Coordinates.KeyedIn coordinate = helper.GetCoordinate(position, elevationResult.Item2, heightResult.Item2);
            Brimeto.Vce.Coordinates.Point point = CreatePoint.Create(project, platform.SelectedLayerSerialNumber, pointID, coordinate);

            if (point != null && fcd != null)
            {
                CreatePoint.CreateFeaturesFromFeatureCodeObservation(project, point, fcd);
            }

            // Save Settings
            CreatePoint.SaveSettings(settings, pointID, fcd == null ? null : fcd.FeatureCodes, helper, autoElev.CurrentKeyword != null, autoHeight.CurrentKeyword != null);

            return point;
        }

        /// <summary>
        /// Gets the point ID from the user.
        /// </summary>
        /// <param name="platform">The tool used to work with the user.</param>
        /// <param name="project">The current project.</param>
        /// <param name="defaultPointID">The default point ID.</param>
        /// <param name="confirmMode">True if in confirm mode.</param>
        /// <returns>The point ID.</returns>
        private static async Task<string> GetPointID(ICommandLineCommandPlatform platform, Brimeto.Vce.Interfaces.Client.IProject project, string defaultPointID, bool confirmMode)
        {
            RawDataContainer raw = RawDataContainer.ProvideRawDataContainer(project);

            // Get the point ID
            string prompt = StringTable.CommandLine_CreatePoint_Prompt_EnterPointID;
            if (confirmMode)
            {
                prompt = string.Format(CultureInfo.CurrentCulture, StringTable.CommandLine_CreatePoint_Prompt_ReenterPointID, defaultPointID);
            }

            // Loop to allow repeated invalid entry
            while (platform.CommandRunning)
            {
                var response = await platform.GetNameOrDefaultName(prompt, defaultPointID, null, x => !string.IsNullOrEmpty(x.SelectedName.Trim()));
                if (response.Status == PlatformResponseStatus.TimedOut)
                {
                    return null;
                }

                if (response.Status == PlatformResponseStatus.OK)
                {
                    string value = response.Value.Trim();

                    // Check if string ends in number
                    if (!Brimeto.Vce.Interfaces.Point.Helpers.IsValidPointID(value))
                    {
                        platform.WriteToConsole(StringTable.CommandLine_CreatePoint_Error_InvalidPointID);
                        continue;
                    }

                    // See if point name already exists
                    if (raw != null && !raw.PointManager.CanRename(value))
                    {
                        platform.WriteToConsole(StringTable.CommandLine_CreatePoint_Error_PointAlreadyExist);
                        continue;
                    }

                    // A confirmed re-entry is accepted
                    if (confirmMode && value.Equals(defaultPointID))
                    {
                        return value;
                    }

                    if (raw.PointManager.FindFirstPoint(value) == null)
                    {
                        return value;
                    }

                    // The point already exists, ask the user to confirm it
                    return await CreatePoint.GetPointID(platform, project, value, true);
                }
                else
                {
                    throw new Exception(@"Invalid PlatformResponseStatus");
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the default point ID.
        /// </summary>
        /// <param name="project">The current project.</param>
        /// <param name="settings">The current command settings.</param>
        /// <returns>The default point ID.</returns>
        public static string GetDefaultPointID(Brimeto.Vce.Interfaces.Client.IProject project, Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            // Get next default point ID
            string defaultString = settings.GetString(PointIDKey, string.Empty);
            if (string.IsNullOrEmpty(defaultString))
            {
                defaultString = Brimeto.Vce.Coordinates.Point.DefaultSuggestedPointId;
            }

            return Brimeto.Vce.Interfaces.Point.Helpers.Increment(defaultString, Brimeto.Vce.Coordinates.PointCollection.ProvidePointCollection(project));
        }

        /// <summary>
        /// Saves the settings after the point is successfully saved.
        /// </summary>
        /// <param name="settings">The current settings.</param>
        /// <param name="pointId">The id of the new point.</param>
        public static void SaveDefaultPointID(Brimeto.Vce.Interfaces.ICommandSettings settings, string pointId)
        {
            // Save point ID
            settings.SetString(PointIDKey, pointId);
        }

        /// <summary>
        /// Gets the planar position from the user, asking for a second coordinate when only one was entered.
        /// </summary>
        /// <param name="platform">The tool used to work with the user.</param>
        /// <param name="project">The current project.</param>
        /// <param name="helper">The helper class.</param>
        /// <param name="autoAdvancedElevation">The auto elevation keyword group.</param>
        /// <param name="autoAdvancedHeihgt">The auto height keyword group.</param>
        /// <returns>The position, or undefined if the user did not complete the input.</returns>
        private static async Task<Point3D> GetPosition(ICommandLineCommandPlatform platform, Brimeto.Vce.Core.Components.Project project, CommandHelper helper, KeywordGroup autoAdvancedElevation, KeywordGroup autoAdvancedHeihgt)
        {
            double first = double.NaN;
            double second = double.NaN;
            double third = double.NaN;
            bool northIsFirst = GetNorthIsFirst(project.Units.Coordinate.CoordinateOrder);

            Point3D position = await GetCoordinate(platform, helper, northIsFirst, autoAdvancedElevation, autoAdvancedHeihgt, true);
            if (position.IsUndefined)
            {
                return Point3D.Undefined;
            }

            if (position.Is2D || position.Is3D)
            {
                return new Point3D(position.X, position.Y, position.Z);
            }

            first = position.X;

            Point3D other = await GetCoordinate(platform, helper, northIsFirst, autoAdvancedElevation, autoAdvancedHeihgt, false);
            second = other.X;
            if (double.IsNaN(second))
            {
                return Point3D.Undefined;
            }

            if (helper.CoordSystem == CoordSystem.Grid)
            {
                if (northIsFirst)
                {
                    return new Point3D(second, first, third);
                }

                return new Point3D(first, second, third);
            }

            return new Point3D(second, first, third);
        }

        /// <summary>
        /// Gets the coordinate from the user.
        /// </summary>
        /// <param name="platform">The tool used to work with the user.</param>
        /// <param name="helper">The helper class.</param>
        /// <param name="northIsFirst">True if inputing northing first.</param>
        /// <param name="autoAdvancedElevation">The auto elevation keyword group.</param>
        /// <param name="autoAdvancedHeihgt">The auto height keyword group.</param>
        /// <param name="isFirst">True if getting the first of two candinates.</param>
        /// <returns>The coordinates.</returns>
        private static async Task<Point3D> GetCoordinate(ICommandLineCommandPlatform platform, CommandHelper helper, bool northIsFirst, KeywordGroup autoAdvancedElevation, KeywordGroup autoAdvancedHeihgt, bool isFirst)
        {
            while (platform.CommandRunning)
            {
                CoordinateType coordinateType;
                KeywordGroup[] keywords;

                if (helper.CoordSystem == CoordSystem.Grid)
                {
                    coordinateType = northIsFirst == isFirst ? CoordinateType.GridN : CoordinateType.GridE;
                    if (isFirst)
                    {
                        keywords = new KeywordGroup[]
                        {
                            helper.CoordSystemGroup,
                            helper.PlaneQualityGroup,
                            autoAdvancedElevation,
                            helper.StatusGroup
                        };
                    }
                    else
                    {
                        keywords = new KeywordGroup[]
                        {
                            autoAdvancedElevation
                        };
                    }
                }
                else
                {
                    coordinateType = isFirst ? CoordinateType.Latitude : CoordinateType.Longitude;
                    if (isFirst)
                    {
                        keywords = new KeywordGroup[]
                        {
                            helper.CoordSystemGroup,
                            helper.PlaneQualityGroup,
                            autoAdvancedHeihgt,
                            helper.StatusGroup
                        };
                    }
                    else
                    {
                        keywords = new KeywordGroup[]
                        {
                            autoAdvancedHeihgt
                        };
                    }
                }

                string prompt = string.Empty;
                switch (coordinateType)
                {
                    case CoordinateType.GridN:
                        prompt = StringTable.CommandLine_CreatePoint_Prompt_EnterNorthing;
                        break;
                    case CoordinateType.GridE:
                        prompt = StringTable.CommandLine_CreatePoint_Prompt_EnterEasting;
                        break;
                    case CoordinateType.Latitude:
                        prompt = StringTable.CommandLine_CreatePoint_Prompt_EnterLatitude;
                        break;
                    case CoordinateType.Longitude:
                        prompt = StringTable.CommandLine_CreatePoint_Prompt_EnterLongitude;
                        break;
                }

                var response = await platform.GetCoordinateOrKeyword(
                    prompt,
                    keywords,
                    null,
                    a =>
                    {
                        a.CoordinateType = new CoordinateType[] { coordinateType };
                        a.CoordinateSystem = helper.CoordSystem;
                        ((IMouseInputProperties)a).LockedCoordinateSystem = helper.CoordinateSystem;
                    },
                    null);
                if (response.Status == PlatformResponseStatus.TimedOut)
                {
                    return Point3D.Undefined;
                }

                if (response.Status == PlatformResponseStatus.OK)
                {
                    Point3D position = response.Value;
                    if (isFirst)
                    {
                        if (position.Is2D || position.Is3D)
                        {
                            if (helper.CoordSystem == CoordSystem.Grid)
                            {
                                return position;
                            }

                            return new Point3D(
                                response.Control.GetCoordinateValue(CoordinateType.Longitude),
                                response.Control.GetCoordinateValue(CoordinateType.Latitude),
                                response.Control.GetCoordinateValue(CoordinateType.Elevation));
                        }
                    }

                    // Only the value of the requested coordinate is used
                    return new Point3D(response.Control.GetCoordinateValue(coordinateType), Double.NaN);
                }

                if (response.Status == PlatformResponseStatus.Cancel)
                {
                    // Update the keyword groups
                    string keywordValue = response.Keyword.Value;
                    if (helper.SetCoordSystemKeyword(keywordValue) ||
                        helper.SetKeyword(CreatePoint.Quality.Plane, keywordValue) ||
                        autoAdvancedElevation.SwapCurrentKeyword(keywordValue) ||
                        autoAdvancedHeihgt.SwapCurrentKeyword(keywordValue))
                    {
                    }
                    else
                    {
                        // If we got to here without a swap, then we can't execute the command
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                }
                else
                {
                    throw new Exception(@"Invalid PlatformResponseStatus");
                }
            }

            return Point3D.Undefined;
        }

        /// <summary>
        /// Gets the elevation from the user.
        /// </summary>
        /// <param name="platform">The tool used to work with the user.</param>
        /// <param name="helper">The helper class.</param>
        /// <param name="defaultElevation">The default elevation or NaN for no default.</param>
        /// <returns><c>True</c> if the user did not complete the input; otherwise <c>false</c> with the elevation.</returns>
        private async Task<(bool, double)> GetElevation(ICommandLineCommandPlatform platform, CommandHelper helper, double defaultElevation)
        {
            while (platform.CommandRunning)
            {
                string prompt = StringTable.CommandLine_CreatePoint_Prompt_EnterElevation;
                Keyword undefinedKeyword = new Keyword(BadWords.KeywordUndefinedElevation, StringTable.CommandLine_Common_KeywordDescription_UndefinedElevation, StringTable.CommandLine_Common_KeywordCaption_UndefinedElevation);

                var response = await platform.GetElevationOrDefaultElevationOrKeyword(
                    prompt,
                    double.IsNaN(defaultElevation) ? 
                        new IKeywordGroup[] 
                            {
                                helper.ElevationQualityGroup
                            }
                                :
                        new IKeywordGroup[] 
                            {
                                helper.ElevationQualityGroup,
                                undefinedKeyword.ToGroup()
                            },
                    defaultElevation,
                    elevationEditControl =>
                    {
                        ((IMouseInputProperties)elevationEditControl).LockedCoordinateSystem = helper.CoordinateSystem;
                    },
                    null);
                if (response.Status == PlatformResponseStatus.TimedOut)
                {
                    return (true, double.NaN);
                }

                if (response.Status == PlatformResponseStatus.OK)
                {
                    return (false, response.Value);
                }

                if (response.Status == PlatformResponseStatus.Cancel)
                {
                    if (undefinedKeyword.Equals(response.Keyword.Value))
                    {
                        return (false, double.NaN);
                    }

                    if (!helper.SetKeyword(CreatePoint.Quality.Elevation, response.Keyword.Value))
                    {
                        // if the keyword isn't handled, let us know its invalid
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                }
            }

            return (true, double.NaN);
        }

        /// <summary>
        /// Gets the height from the user.
        /// </summary>
        /// <param name="platform">The tool used to work with the user.</param>
        /// <param name="helper">The helper class.</param>
        /// <param name="defaultHeight">The default height or NaN for no default.</param>
        /// <returns><c>True</c> if the user did not complete the input; otherwise <c>false</c> with the height.</returns>
        private async Task<(bool, double)> GetHeight(ICommandLineCommandPlatform platform, CommandHelper helper, double defaultHeight)
        {
            while (platform.CommandRunning)
            {
                string prompt = StringTable.CommandLine_CreatePoint_Prompt_EnterHeight;
                Keyword undefinedKeyword = new Keyword(BadWords.KeywordUndefinedElevation, StringTable.CommandLine_Common_KeywordDescription_UndefinedHeight, StringTable.CommandLine_Common_KeywordCaption_UndefinedElevation);

                var response = await platform.GetElevationOrDefaultElevationOrKeyword(
                    prompt,
                    double.IsNaN(defaultHeight) ? 
                    new IKeywordGroup[] 
                        { 
                            helper.HeightQualityGroup
                        }
                        :
                    new IKeywordGroup[] 
                        { 
                            helper.HeightQualityGroup,
                            undefinedKeyword.ToGroup()
                        },
                    defaultHeight,
                    elevationEditControl =>
                    {
                        ((IMouseInputProperties)elevationEditControl).LockedCoordinateSystem = helper.CoordinateSystem;
                        switch (helper.CoordSystem)
                        {
                            case CoordSystem.Global:
                                elevationEditControl.CoordinateType = CoordType.HGlobal;
                                break;
                            case CoordSystem.Local:
                                elevationEditControl.CoordinateType = CoordType.HLocal;
                                break;
                            case CoordSystem.Grid:
                                elevationEditControl.CoordinateType = CoordType.GridE;
                                break;
                        }
                    },
                    null);
                if (response.Status == PlatformResponseStatus.TimedOut)
                {
                    return (true, double.NaN);
                }

                if (response.Status == PlatformResponseStatus.OK)
                {
                    return (false, response.Value);
                }

                if (response.Status == PlatformResponseStatus.Cancel)
                {
                    // check for undef code
                    if (undefinedKeyword.Equals(response.Keyword.Value))
                    {
                        return (false, double.NaN);
                    }

                    if (!helper.SetKeyword(CreatePoint.Quality.Height, response.Keyword.Value))
                    {
                        // if the keyword isn't handled, let us know its invalid
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                }
            }

            return (true, double.NaN);
        }

        /// <summary>
        /// Gets a feature code from the user.
        /// </summary>
        /// <param name="platform">The tool used to work with the user</param>
        /// <param name="project">The current project.</param>
        /// <param name="defaultFeatureCode">The default feature code or empty string for no default.</param>
        /// <returns><c>True</c> if the user cancelled; otherwise <c>False</c> with the feature code edit data.</returns>
        private static async Task<(bool, FeatureCodeEditData)> GetFeatureCode(ICommandLineCommandPlatform platform, Brimeto.Vce.Interfaces.Client.IProject project, string defaultFeatureCode)
        {
            var response = await platform.GetFeatureCodeData(StringTable.CommandLine_CreatePoint_Prompt_EnterFeatureCode, defaultFeatureCode);
            if (response.Status == PlatformResponseStatus.OK)
            {
                return (false, response.Value);
            }

            return (true, null);
        }

        public static bool GetNorthIsFirst(CoordinateOrder coordinateOrder)
        {
            switch (coordinateOrder)
            {
                case CoordinateOrder.NE:
                case CoordinateOrder.NN:
                case CoordinateOrder.NW:
                case CoordinateOrder.SN:
                case CoordinateOrder.SS:
                case CoordinateOrder.XY:
                    return true;
                case CoordinateOrder.EN:
                case CoordinateOrder.ES:
                case CoordinateOrder.WN:
                case CoordinateOrder.WS:
                    return false;
            }

            return false;
        }

        public static Brimeto.Vce.Coordinates.Point Create(Brimeto.Vce.Core.Components.Project project, uint layer, string pointId, Brimeto.Vce.Coordinates.KeyedIn coordinate)
        {
            Brimeto.Vce.Coordinates.Point point = Brimeto.Vce.Coordinates.Point.CreatePoint(project, pointId);
            point.Layer = layer;
            Brimeto.Vce.Coordinates.OfficeEnteredCoord.AddOfficeEnteredCoord(project, (Brimeto.Vce.Interfaces.Coordinates.ISurveyPoint)point, coordinate);

            return point;
        }

        /// <summary>
        /// This code does not use a helper class because the FeatureCodeObservation is already set up.
        /// </summary>
        private static void CreateFeaturesFromFeatureCodeObservation(Project project, Brimeto.Vce.Coordinates.Point point, FeatureCodeEditData fcData)
        {
            var fcObservation = fcData.Fco;

            // Remove placeholder attributes
            foreach ( var node in fcObservation.FeatureNodeList )
            {
                var attrs = node.Attributes.Where(x => x.Definition == null || x.Definition.GetSite() == null);
                foreach (var attr in attrs)
                {
                    // this will remove placeholder attrs
                    node.RemoveAttribute(attr.Name);
                }
            }

            var fcoFeatures = new Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation(fcObservation);

            FeatureSettings settings = (FeatureSettings)project[SnapInID.Features];
            var fdBlock = settings.FeatureDefinitionBlock;
            Dictionary<uint, FeatureCodeProcessingEvent> locks = null;
            if (fdBlock != null)
            {
                // Create the feature
                var feReportEventMgr = FeatureCodeProcessingEventManager.ProvideObject(project);
                locks = new Dictionary<uint, FeatureCodeProcessingEvent>();

                const uint stakeoutObsReferenceId = 0;

                Brimeto.Vce.Interfaces.SnapIn.IUnique uniqueFdb = (Brimeto.Vce.Interfaces.SnapIn.IUnique)fdBlock;
                uint fdbSerialNumber = uniqueFdb.SerialNumber;
                Brimeto.Vce.Features.ReportData.FeatureCodeProcessingEvent fceEvent = feReportEventMgr.FindEvent(stakeoutObsReferenceId);
                if (fceEvent == null)
                {
                    fceEvent = feReportEventMgr.AddEvent(stakeoutObsReferenceId, fdbSerialNumber);
                }

                if (!locks.ContainsKey(point.SerialNumber))
                {
                    locks.Add(point.SerialNumber, fceEvent);
                }

                // The point is the host of the first feature node
                Brimeto.Sdk.Interfaces.IFeatureHost nodeHost = point;

                // update data definitions on the observations for features
                foreach (Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.FeatureNode featNode in fcObservation.FeatureNodeList)
                {
                    if (nodeHost == null)
                    {
                        nodeHost = PointFeatureHost.CreatePointFeatureHost(point);
                    }

                    Brimeto.Vce.Features.ReportData.FeatureCodeProcessingEvent.UpdateFeatureAndFeatureCode(nodeHost, featNode.FeatureCode);

                    IEnumerable<Brimeto.Vce.Core.Features.Feature> observedFeatures = project.Concordance.GetIsObservedBy(nodeHost.SerialNumber).OfType<Brimeto.Vce.Core.Features.Feature>();
                    foreach (var feature in observedFeatures)
                    {
                        Brimeto.Vce.Features.ReportData.FeatureCodeProcessingEvent.FeatureCreationInfo fci = new Brimeto.Vce.Features.ReportData.FeatureCodeProcessingEvent.FeatureCreationInfo(((Brimeto.Vce.Core.Transactions.SnapInTransact)feature).SerialNumber, featNode.FeatureCode, stakeoutObsReferenceId);
                        fci.FeatureCodeHosts.Add(nodeHost.SerialNumber);

                        // add creation info to compound event object
                        FeatureCodeProcessingEvent compoundFce = fceEvent;
                        compoundFce.AddCreationInfo(new FeatureCodeProcessingEvent.FeatureCreationInfo[] { fci });
                    }

                    // clear nodeHost carried variable
                    nodeHost = null;
                }
            }

            // Finalizes all feature nodes
            fcoFeatures.ReplaceFeatureNodes(fcObservation.FeatureNodeList);
            fcoFeatures.ApplyTo(((Brimeto.Vce.Core.Transactions.SnapInTransact)point).SerialNumber, project);

            if (locks != null && locks.Count > 0)
            {
                // calculate to update the features before they are unlocked
                project.Calculate(false);

                foreach (KeyValuePair<uint, Brimeto.Vce.Features.ReportData.FeatureCodeProcessingEvent> lockData in locks)
                {
                    lockData.Value.UnlockFeatures(lockData.Key, project);
                }
            }
        }

        private static void SaveSettings(Brimeto.Vce.Interfaces.ICommandSettings settings, string pointId, string featureCode, CommandHelper helper, bool autoElev, bool autoHeight)
        {
            // Save point ID
            CreatePoint.SaveDefaultPointID(settings, pointId);

            // Save feature code
            settings.SetString(CreatePoint.FeatureCodeKey, featureCode ?? string.Empty);

            // Save the helper settings
            helper.SaveSettings(settings);

            // Save the settings
            settings.SetBoolean(CreatePoint.AutoElevationKey, autoElev);
            settings.SetBoolean(CreatePoint.AutoHeightKey, autoHeight);
        }

        private static KeywordGroup GetAutoElevetionGroup(Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            IKeywordGroup autoElevationGroup = new Keyword(EnableKeyword.EnableKey, StringTable.CommandLine_CreatePoint_Keyword_EnableAdvancedElevation, StringTable.CommandLine_CreatePoint_Keyword_AutoElevation).ToGroup();
            bool autoAdvancedElevationKey = settings.GetBoolean(AutoElevationKey);
            autoElevationGroup.CurrentKeyword = autoAdvancedElevationKey ? autoElevationGroup.Get(EnableKeyword.EnableKey) : null;
            return autoElevationGroup as KeywordGroup;
        }

        private static KeywordGroup GetAutoHeightGroup(Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            IKeywordGroup autoHeightGroup = new Keyword(EnableKeyword.EnableKey, StringTable.CommandLine_CreatePoint_Keyword_EnableAdvancedHeight, StringTable.CommandLine_CreatePoint_Keyword_AutoHeight).ToGroup();
            bool autoAdvancedHeightKey = settings.GetBoolean(AutoHeightKey);
            autoHeightGroup.CurrentKeyword = autoAdvancedHeightKey ? autoHeightGroup.Get(EnableKeyword.EnableKey) : null;
            return autoHeightGroup as KeywordGroup;
        }

        /// <summary>
        /// Stores the names of the keywords
        /// </summary>
        private static class GroupName
        {
            public const string GridGroup = @"Grid";

            public const string LocalGroup = @"Local";

            public const string GlobalGroup = @"Global";

            public const string ControlGroup = @"ControlQuality";

            public const string SurveyGroup = @"SurveyQuality";

            public const string MappingGroup = @"MappingQuality";

            public const string ClassificationUnknown = @"UnknownQuality";
        }

        /// <summary>
        /// Stores the names of the enable keywords
        /// </summary>
        private static class EnableKeyword
        {
            public const string EnableKey = @"Enable";

            public const string EnableAsCheckKey = @"EnableAsCheck";

            public const string DisableKey = @"Disable";
        }

        /// <summary>
        /// Holds the settings keys
        /// </summary>
        private static class SettingKey
        {
            public const string CoordSystemKey = @"CreatePoint_Constant_CoordSystem";

            public const string PlaneQualityKey = @"CreatePoint_Constant_PlaneQuality";

            public const string ElevationQualityKey = @"CreatePoint_Constant_ElevationQuality";

            public const string HeightQualityKey = @"CreatePoint_Constant_HeightQuality";

            public const string StatusKey = @"CreatePoint_Constant_Status";
        }

        /// <summary>
        /// Stores the user input for the coordinate.
        /// </summary>
        private class CommandHelper
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CommandHelper"/> class.
            /// </summary>
            /// <param name="settings">The settings location.</param>
            /// <param name="csDefinition">The coordinate system definition.</param>
            public CommandHelper(Brimeto.Vce.Interfaces.ICommandSettings settings, Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition csDefinition)
            {
                this.CoordSystemGroup = GetCoordSystemGroup(settings);
                this.PlaneQualityGroup = GetQualityGroup(settings, SettingKey.PlaneQualityKey);
                this.ElevationQualityGroup = GetQualityGroup(settings, SettingKey.ElevationQualityKey);
                this.HeightQualityGroup = GetQualityGroup(settings, SettingKey.HeightQualityKey);
                this.StatusGroup = GetStatusGroup(settings);
                this.CoordinateSystem = csDefinition;
            }

            /// <summary>
            /// Gets the coordinate system keyword group
            /// </summary>
            public KeywordGroup CoordSystemGroup { get; private set; }

            /// <summary>
            /// Gets the quality tag group
            /// </summary>
            public KeywordGroup PlaneQualityGroup { get; private set; }

            /// <summary>
            /// Gets the quality tag group
            /// </summary>
            public KeywordGroup ElevationQualityGroup { get; private set; }

            /// <summary>
            /// Gets the quality tag group
            /// </summary>
            public KeywordGroup HeightQualityGroup { get; private set; }

            /// <summary>
            /// Gets the status keyword group
            /// </summary>
            public KeywordGroup StatusGroup { get; private set; }

            /// <summary>
            /// Gets the coordinate system
            /// </summary>
            public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition CoordinateSystem { get; private set; }

            /// <summary>
            /// Gets the current coordinate system
            /// </summary>
            public CoordSystem CoordSystem
            {
                get
                {
                    if (this.CoordSystemGroup.CurrentKeyword.Equals(GroupName.GridGroup))
                    {
                        return CoordSystem.Grid;
                    }

                    if (this.CoordSystemGroup.CurrentKeyword.Equals(GroupName.LocalGroup))
                    {
                        return CoordSystem.Local;
                    }

                    return CoordSystem.Global;
                }
            }

            /// <summary>
            /// Gets the current quality of the planar coordinates
            /// </summary>
            private CoordQuality PlaneQuality
            {
                get
                {
                    return this.GetQuality(this.PlaneQualityGroup.CurrentKeyword.Value);
                }
            }

            /// <summary>
            /// Gets the current quality of the elevation part of the coordinate
            /// </summary>
            private CoordQuality ElevationQuality
            {
                get
                {
                    return this.GetQuality(this.ElevationQualityGroup.CurrentKeyword.Value);
                }
            }

            /// <summary>
            /// Gets the current quality of the height part of the coordinate
            /// </summary>
            private CoordQuality HeightQuality
            {
                get
                {
                    return this.GetQuality(this.HeightQualityGroup.CurrentKeyword.Value);
                }
            }

            /// <summary>
            /// Gets the current status part of the coordinate
            /// </summary>
            private EnabledStatus Status
            {
                get
                {
                    if (this.StatusGroup.CurrentKeyword.Equals(EnableKeyword.EnableKey))
                    {
                        return EnabledStatus.Free;
                    }

                    if (this.StatusGroup.CurrentKeyword.Equals(EnableKeyword.EnableAsCheckKey))
                    {
                        return EnabledStatus.Check;
                    }

                    return EnabledStatus.Disabled;
                }
            }

            /// <summary>
            /// Gets the coordinate system keyword group
            /// </summary>
            /// <param name="settings">The settings to get keyword from</param>
            /// <returns>The coordinate system keyword group</returns>
            private static KeywordGroup GetCoordSystemGroup(Brimeto.Vce.Interfaces.ICommandSettings settings)
            {
                KeywordGroup group = new KeywordGroup(
                    new IKeyword[]
                    {
                        new Keyword(GroupName.GridGroup, StringTable.CommandLine_CreatePoint_KeywordDescription_Grid, CoordSystemWrapper.GetWrapper(CoordSystem.Grid).Name),
                        new Keyword(GroupName.LocalGroup, StringTable.CommandLine_CreatePoint_KeywordDescription_LocalSite, CoordSystemWrapper.GetWrapper(CoordSystem.Local).Name),
                        new Keyword(GroupName.GlobalGroup, StringTable.CommandLine_CreatePoint_KeywordDescription_Global, CoordSystemWrapper.GetWrapper(CoordSystem.Global).Name)
                    },
                    StringTable.CommandLine_CreatePoint_KeywordGroup_CoordSystem,
                    true);
                group.SetCurrentKeyword(settings.GetString(SettingKey.CoordSystemKey, GroupName.GridGroup));

                return group;
            }

            /// <summary>
            /// Gets the quality tag group
            /// </summary>
            /// <param name="settings">The settings to get it from</param>
            /// <param name="key">The settings key</param>
            /// <returns>The quality tag group</returns>
            private static KeywordGroup GetQualityGroup(Brimeto.Vce.Interfaces.ICommandSettings settings, string key)
            {
                KeywordGroup group = new KeywordGroup(
                    new IKeyword[]
                    {
                        new Keyword(GroupName.ControlGroup, StringTable.CommandLine_CreatePoint_KeywordDescription_ControlQuality, CoordQualityTypeDescriptor.Instance.ConvertToString(null, CoordQuality.CONTROL)),
                        new Keyword(GroupName.SurveyGroup, StringTable.CommandLine_CreatePoint_KeywordDescription_SurveyQuality, CoordQualityTypeDescriptor.Instance.ConvertToString(null, CoordQuality.SURVEY)),
                        new Keyword(GroupName.MappingGroup, StringTable.CommandLine_CreatePoint_KeywordDescription_MappingQuality, CoordQualityTypeDescriptor.Instance.ConvertToString(null, CoordQuality.MAPPING)),
                        new Keyword(GroupName.ClassificationUnknown, StringTable.CommandLine_CreatePoint_KeywordDescription_UnknownQuality, CoordQualityTypeDescriptor.Instance.ConvertToString(null, CoordQuality.UNKNOWN))
                    },
                    StringTable.CommandLine_CreatePoint_KeywordGroup_Quality,
                    true);
                group.SetCurrentKeyword(settings.GetString(key, GroupName.ClassificationUnknown));

                return group;
            }

            /// <summary>
            /// Gets the status keyword group
            /// </summary>
            /// <param name="settings">The settings to get it from</param>
            /// <returns>The status keyword group</returns>
            private static KeywordGroup GetStatusGroup(Brimeto.Vce.Interfaces.ICommandSettings settings)
            {
                KeywordGroup group = new KeywordGroup(
                    new IKeyword[]
                    {
                        new Keyword(EnableKeyword.EnableKey, StringTable.CommandLine_CreatePoint_Keyword_Enabled, StringTable.CommandLine_CreatePoint_Keyword_Enabled),
                        new Keyword(EnableKeyword.EnableAsCheckKey, StringTable.CommandLine_CreatePoint_Keyword_EnabledCheck, StringTable.CommandLine_CreatePoint_Keyword_EnabledCheck),
                        new Keyword(EnableKeyword.DisableKey, StringTable.CommandLine_CreatePoint_Keyword_Disabled, StringTable.CommandLine_CreatePoint_Keyword_Disabled)
                    },
                    StringTable.CommandLine_CreatePoint_KeywordGroup_Status,
                    true);
                group.SetCurrentKeyword(settings.GetString(SettingKey.StatusKey, EnableKeyword.EnableKey));

                return group;
            }

            /// <summary>
            /// Saves the settings
            /// </summary>
            /// <param name="settings">The settings location</param>
            public void SaveSettings(Brimeto.Vce.Interfaces.ICommandSettings settings)
            {
                settings.SetString(SettingKey.CoordSystemKey, this.CoordSystemGroup.CurrentKeyword.Value);
                settings.SetString(SettingKey.ElevationQualityKey, this.ElevationQualityGroup.CurrentKeyword.Value);
                settings.SetString(SettingKey.PlaneQualityKey, this.PlaneQualityGroup.CurrentKeyword.Value);
                settings.SetString(SettingKey.HeightQualityKey, this.HeightQualityGroup.CurrentKeyword.Value);
                settings.SetString(SettingKey.StatusKey, this.StatusGroup.CurrentKeyword.Value);
            }

            /// <summary>
            /// Sets the coordinate system keyword
            /// </summary>
            /// <param name="keyword">The keyword</param>
            /// <returns>True is success, otherwise, false</returns>
            public bool SetCoordSystemKeyword(string keyword)
            {
                return this.CoordSystemGroup.SetCurrentKeyword(keyword);
            }

            /// <summary>
            /// Sets the specific keyword
            /// </summary>
            /// <param name="type">Specific keyword group</param>
            /// <param name="keyword">The keyword</param>
            /// <returns>True is success, otherwise, false</returns>
            public bool SetKeyword(Quality type, string keyword)
            {
                if (this.StatusGroup.SetCurrentKeyword(keyword))
                {
                    return true;
                }

                if (type == Quality.Plane)
                {
                    return this.PlaneQualityGroup.SetCurrentKeyword(keyword);
                }
                else if (type == Quality.Elevation)
                {
                    return this.ElevationQualityGroup.SetCurrentKeyword(keyword);
                }
                else
                {
                    return this.HeightQualityGroup.SetCurrentKeyword(keyword);
                }
            }

            /// <summary>
            /// Returns a coordinate quality object based on the string
            /// </summary>
            /// <param name="text">The string</param>
            /// <returns>Coordinate quality</returns>
            private CoordQuality GetQuality(string text)
            {
                if (text == GroupName.ControlGroup)
                {
                    return CoordQuality.CONTROL;
                }
                else if (text == GroupName.SurveyGroup)
                {
                    return CoordQuality.SURVEY;
                }
                else if (text == GroupName.MappingGroup)
                {
                    return CoordQuality.MAPPING;
                }

                return CoordQuality.UNKNOWN;
            }

            /// <summary>
            /// Validates the coordiante.
            /// </summary>
            /// <param name="project">The project.</param>
            /// <param name="point">The user planar coordinate.</param>
            /// <param name="elevation">The user elevation.</param>
            /// <param name="height">The user height.</param>
            /// <param name="errorHander">The error hander.</param>
            /// <returns>True if the coordinate is valid, false otherwise.</returns>
            public bool ValidateCoordiante(Brimeto.Vce.Interfaces.Client.IProject project, Point3D point, double elevation, double height, Action<string> errorHander)
            {
                CSDefinition csd = CSDContainer.ProvideCSDContainer(project).CSD;
                if (!csd.IsDefault && !csd.IsUndefinedLocalSystem)
                {
                    try
                    {
                        CoordinateData data = this.GetUserCoordinateData(point, elevation, height);
                        ITransformer xform = csd.ITransformer;
                        if (this.CoordSystem == CoordSystem.Grid)
                        {
                            // Verify the Local coordinate and back to Grid
                            data = data.Transform(xform, CoordSystem.Local);
                            data = data.Transform(xform, CoordSystem.Grid);
                        }
                        else
                        {
                            // Verify the Grid coordinate and then the Local coordinate
                            data = data.Transform(xform, CoordSystem.Grid);
                            data = data.Transform(xform, CoordSystem.Local);
                        }
                    }
                    catch (OutOfBoundsException)
                    {
                        if (errorHander != null)
                        {
                            errorHander(StringTable.CommandLine_CreatePoint_Erorr_OutOfBounds);
                        }

                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Creates a keyed in coordinate from the user input.
            /// </summary>
            /// <returns>The keyed in coordinate.</returns>
            public KeyedIn GetCoordinate(Point3D point, double elevation, double height)
            {
                CoordinateData data = GetUserCoordinateData(point, elevation, height);
                return data.CreateCoordinate();
            }

            /// <summary>
            /// Builds the coordinate data from the user input.
            /// </summary>
            private CoordinateData GetUserCoordinateData(Point3D point, double elevation, double height)
            {
                CoordinateData coord = new CoordinateData(this.CoordSystem);
                switch (this.CoordSystem)
                {
                    case CoordSystem.Grid:
                        coord.Planar1 = point.Y;
                        coord.Planar2 = point.X;
                        coord.PlanarQuality = PlaneQuality;
                        coord.Height1 = elevation;
                        coord.Height1Quality = ElevationQuality;
                        coord.Height2 = height;
                        coord.Height2Quality = HeightQuality;
                        break;

                    default:
                        coord.Planar1 = point.Y;
                        coord.Planar2 = point.X;
                        coord.PlanarQuality = PlaneQuality;
                        coord.Height1 = height;
                        coord.Height1Quality = HeightQuality;
                        coord.Height2 = elevation;
                        coord.Height2Quality = ElevationQuality;
                        break;
                }

                coord.Status = this.Status;
                return coord;
            }
        }

        /// <summary>
        /// An enum to help be specific on which keyword group to set
        /// </summary>
        private enum Quality
        {
            Plane,
            Elevation,
            Height
        }
    }
}

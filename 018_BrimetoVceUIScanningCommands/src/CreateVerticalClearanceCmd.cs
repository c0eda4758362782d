using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Media3D = System.Windows.Media.Media3D;
using Autofac;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Utils;
using Brimeto.Vce.Data.Measure;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.Scanning.FeatureExtraction;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Features;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.ScanningCommands.DataExtraction;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
	/// <summary>
	/// This command will extract the points needed for vertical clearance computation, compute vertical clearance and create a measurement on the current database
	/// </summary>
	[CommandAttribute]
	[Guid("C92FB693-A9E9-4AEA-B698-23CC7A23592F")]
	public class CreateVerticalClearanceCmd : ScanningCommand, ILicense, ICommandIconExtension
	{
	    private ResultPoint _FromPickedPt;
	    private ResultPoint _ToClearancePt;
	    private bool _IsFromPickedPtDefined = false;
	    private bool _IsToClearancePtDefined = false;
	    private CreateVerticalClearanceCmdUI _CommandUI = null;

	    #region Accessor

	    /// <summary>
	    /// Sets/Gets the picked point to be used for vertical clearance computation
	    /// </summary>
	    public ResultPoint FromPickedPt
	    {
	        get { return _FromPickedPt; }
	        set
	        {
	            _FromPickedPt = value;
	            _IsFromPickedPtDefined = true;
	        }

	    }

	    /// <summary>
	    /// Sets/Gets the location of point on the bridge (or tunnel) to be used for vertical clearance computation
	    /// </summary>
	    public ResultPoint ToClearancePt
	    {
	        get { return _ToClearancePt; }
	        set
	        {
	            _ToClearancePt = value;
	            _IsToClearancePtDefined = true;
	        }
	    }

	    public bool IsFromPickedPtDefined
	    {
	        get { return _IsFromPickedPtDefined; }
	        private set { }
	    }

	    public bool IsToClearancePtDefined
	    {
	        get { return _IsToClearancePtDefined; }
	        private set { }
	    }

	    private static Project MyVceProject => BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;

	    #endregion

	    #region SdkCommand Overrides (Interface)

	    public override string Key => "VerticalClearanceComputation";

	    /// <summary>
	    /// The name field is not used in the UI; it's used internally to identify the command.  
	    /// Setting this value incorrectly can cause menus and toolbars to become empty or other strange behavior.
	    /// Derived classes must have unique values for CommandName
	    /// </summary>
	    public override string CommandName => StrongTypedStringTable.CreateVerticalClearanceCmd_CommandName;

	    /// <summary>
	    /// This is the string that will appear in the user interface
	    /// </summary>
	    public override string Caption => StrongTypedStringTable.CreateVerticalClearanceCmd_Caption;

	    /// <summary>
	    /// If a category is specified menu/toolbar items will be grouped into categories.
	    /// Null or Empty if there is no category association.
	    /// </summary>
	    public override string Category => ToolCategoryStrings.Point;
        #endregion

        #region ICommandIconExtension Overrides (Interface)

        /// <summary>
        /// Small 22x22 icon used on toolbars and toolboxes.
        /// Only returns the first image and ignores any other images and only looks at the current state
        /// </summary>
        public override IRasterBitmap ImageSmall => GetCommandImage(null, true);
        #endregion

        #region Command Overrides

        public override ContainerControl CommandUI => _CommandUI;

        public override string HelpTopic => "GUID-E166ADBE-48E9-468F-B591-B255EFC06B5A";

        #endregion 

        /// <summary>
        /// Constructor.
        /// </summary>
        public CreateVerticalClearanceCmd ()
	    {
	        //Initialize to impossible value
	        _FromPickedPt = new ResultPoint();
	        _ToClearancePt = new ResultPoint();
	        IsExclusive = false;
	    }

		/// <summary>
		/// Override UpdateTool.
		/// </summary>
		/// <param name="tool">Toolbar tool that is to be updated.</param>
		/// <param name="currentProject">Current project.</param>
		public override void UpdateTool(ToolBase tool, UIProject currentProject)
		{
			if (currentProject != null)
			{
                tool.SharedProps.Enabled = true;
			}
			else
			{
				tool.SharedProps.Enabled = false;
			}
		}

	    /// <summary>
        /// Override the Execute method.
        /// </summary>
        /// <param name="parameters">Array of objects where parameter[0] is the caller.</param>
        public override void Execute(params object[] parameters)
        {
            //initialize UI if required
            _CommandUI ??= new CreateVerticalClearanceCmdUI(this);

	        ShowCommand();
        }

	    public void ComputeVerticalClearance(ref ICollectionOfEntities aSelectedEntities, Scanning.FeatureExtraction.eVerticalClearanceType aSelectionType)
		{
			var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			try
			{
				project.TransactionManager.AddBeginMark(CommandGranularity.Global, this.Caption);

				// Check the build point parameters.
				if (Is3DPointUndefined(_FromPickedPt.Coordinate))
				{
                    return;
				}

				CYRAREX_ProgressBar.SetProgress(1);
                CYRAREX_ProgressBar.Cancelled = false;
                CYRAREX_ProgressBar.Title = StrongTypedStringTable.CreateCadPointsFromScanUI_ProgressBar_message;
						
                Cursor.Current = Cursors.WaitCursor;
                var transactMethodCall = new TransactMethodCall(project.TransactionManager);
                try
                {
                    //Select only the Region from selected entities
                    var aPointCloudRegionIds = aSelectedEntities.OfType<IPointCloudRegion>().Select(pcr => pcr.Integration.GetSelectedCloudId());
                    if (aPointCloudRegionIds.Count() == 0)
                    {
                        return;
                    }

                    var pointCloudDbWorkflows = ScanningWorkflows.Provide(project);

                    var resultCloudId = pointCloudDbWorkflows.Integration.AddCloud(aPointCloudRegionIds);

                    var aPickedLocation = new Media3D.Point3D(this._FromPickedPt.Coordinate.X, this._FromPickedPt.Coordinate.Y, _FromPickedPt.Coordinate.Z);
                    var aExtractionVector = new Media3D.Vector3D(0, 0, 0);

                    if (aSelectionType == Scanning.FeatureExtraction.eVerticalClearanceType.eCentral)
                    {
                        aExtractionVector = new Media3D.Vector3D(0, 0, 100);
                    }
                    else
                    {
                        aExtractionVector = new Media3D.Vector3D(0, 0, -100);
                    }

                    var aTargetCloudId = resultCloudId;
                    var hoopsView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView;

                    if (hoopsView != null && hoopsView.View != null)
                    {
                        var visibleScans = new List<uint>();

                        if (hoopsView.View is Hoops3dView)
                        {
                            visibleScans = ((Hoops3dView)hoopsView.View).GetVisibleScans();
                        }
                        else if (hoopsView.View is HoopsPlanView)
                        {
                            visibleScans = ((HoopsPlanView)hoopsView.View).GetVisibleScans();
                        }
                        else
                        {
                            throw new Exception("Unexpected Exception");
                        }

                        var aScanIds = new List<Guid>();

                        foreach (var scanId in visibleScans)
                        {
                            var pointCloudScan = project.Concordance.Lookup(scanId) as PointCloudScan;
                            aScanIds.Add(pointCloudScan.ExternalObjectId);
                        }

                        //Remove points on all scans, from the resulting cloud, that is not in the visible scan list
                        var filteredCloudPair = pointCloudDbWorkflows.Integration.CreateScanFilteredCloud(
                            aPointCloudRegionIds, aScanIds);
                        aTargetCloudId = filteredCloudPair.IncludedByFilterCloudId;

                        // Remove the other (scan excluded) cloud data
                        pointCloudDbWorkflows.Integration.RemoveCloud(filteredCloudPair.ExcludedByFilterCloudId);
                    }
                    var extractFeatureFromRegion = new ExtractFeatureFromRegion();

                    if (extractFeatureFromRegion.FindVerticalClearancePointFromCloud(project, aTargetCloudId, aPickedLocation, aExtractionVector, out var aResult))
                    {
                        var resultPoint = new ResultPoint();
                        this.ToClearancePt = resultPoint;
                        resultPoint.Coordinate = new Brimeto.Vce.Geometry.Point3D(aResult.pt.X, aResult.pt.Y, aResult.pt.Z);
                        resultPoint.PickedSerial = aResult.serial;

                        resultPoint.Offset = MeasurePoint.CalculateOffset(MyVceProject, this.ToClearancePt.Coordinate, this.ToClearancePt.PickedSerial);

                    }
                    else
                    {
                        Vce.UI.Controls.VceMessageBox.Show(
                            StrongTypedStringTable.CreateVerticalClearanceCmd_Error_ComputationImpossible, StrongTypedStringTable.CreateVerticalClearanceCmd_Error_Failed, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }

                    //Remove filter cloud only if filter cloud is not the cloud
                    if (aTargetCloudId != resultCloudId)
                    {
                        pointCloudDbWorkflows.Integration.RemoveCloud(aTargetCloudId);
                    }

                    pointCloudDbWorkflows.Integration.RemoveCloud(resultCloudId);

                    // Only commit if we weren't cancelled otherwise rollback. 
                    if (!CYRAREX_ProgressBar.Cancelled)
                        transactMethodCall.Commit();
                }
                finally
                {
                    transactMethodCall.Dispose();
                }

                Cursor.Current = Cursors.Default;
			}
			finally
			{
				CYRAREX_ProgressBar.Title = string.Empty;
				CYRAREX_ProgressBar.Description = string.Empty;
				CYRAREX_ProgressBar.Cancelled = false;
				project.TransactionManager.AddEndMark(CommandGranularity.Global);
			}
		}

		/// <summary>
		/// Reset the static ScanningCommands class
		/// </summary>
		public void Reset()
		{
			ExtractPointCmdUI.RoadOpeningRuleSetLidar = ExtractPointCmdUI.CreateExtractPointCmdUIOpeningRuleSetLidar();
			ExtractPointCmdUI.RoadOpeningRuleSetTls = ExtractPointCmdUI.CreateExtractPointCmdUIOpeningRuleSetTls();
			ExtractPointCmdUI.Reset();

            this._FromPickedPt = new ResultPoint();
            this._ToClearancePt = new ResultPoint();
            this._IsFromPickedPtDefined = false;
            this._IsToClearancePtDefined = false;

		}

        public bool Is3DPointUndefined(Point3D aPoint)
        {
            if (double.IsNaN(aPoint.X) && double.IsNaN(aPoint.Y) && double.IsNaN(aPoint.Z))
                return true;
            else
                return false;
        }

        /// <summary>
        /// The licenses required to run this command
        /// </summary>
        public override Feature[] LicenseCodes => new[] { Vce.License.Features.Brimeto_Scanning_State_Dependency_085 };
	}

    /// <summary>
    /// Helper class of ResultPoint for Gui Binding
    /// </summary>
    public class ResultPoint
    {
        #region Accessor
        private Point3D _Coordinate = Point3D.Undefined;
        private Vector3D _Offset = Vector3D.Zero;

        /// <summary>
        /// The coordinate of the result point
        /// </summary>
        public Point3D Coordinate
        {
            get { return _Coordinate; }
            set { _Coordinate = value; }
        }

        /// <summary>
        /// The pickedSerial of the result point
        /// </summary>
        public uint PickedSerial
        {
            get;
            set;
        }


        /// <summary>
        /// Offset from result point
        /// </summary>
        public Vector3D Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }
        #endregion
	}
}

/*
 * Opens or reuses panoramic station views for image stations, mobile mapping runs and trajectory
 * versions. Execute gathers entries keyed by station serial, either from serials passed as
 * parameters or from the current selection. It hands them to ShowImageStations. ShowImageStations
 * first makes sure a plan view is open. It then matches open panoramic views to the requested
 * serials, reuses the oldest spare view or creates one through CreateViewFromImageData, and sets
 * each view's run context and frame time stamp. Spare views that end up unused are closed. The
 * nested BrimetoImageStationForViewing class holds each entry's look-from and look-at points and
 * decides which device-specific view window type is opened.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Brimeto.Properties;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Concordance;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Data.MobileMapping.Visualization;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Epm.MobileMapping;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Utils;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vis.UI.Core;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability;

namespace Brimeto.Vce.UI.MobileMappingCommands
{
    /// <summary>
    /// This is a command for opening panoramic views of image stations
    /// </summary>
    [Command]
    [Guid("865044F4-F9B1-46C3-81F1-5134363E79ED")]
    public class RunPanoramicViewCmd : CommandBase, Brimeto.Sdk.UI.ICommandIconExtension
    {
        #region Constants
        private const string kMX9ImageStationsCommandKey = "Brimeto MX9";
        /// <summary>
        /// When stations come from the selection and there are more than this many of them, Execute
        /// sets closeAllOtherImageStations, which lets spare views be reassigned even when two or
        /// more are already open.
        /// </summary>
        private const int kMaxStationsToOpenWithoutWarning = 1; 
        #endregion

        /// <summary>
        /// Yields views that are run views in Panoramic mode and are also Hoops 3D station views;
        /// ShowImageStations treats this sequence as the pool of candidate views to match or reuse.
        /// </summary>
        public static IEnumerable<IHoopsThreeDView> GetOpenHoopsRunViewsList()
        {
            return BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<Brimeto.Vce.Data.MobileMapping.Visualization.IRunView>()
                .Where(view => view.VisualizationMode == MobileMappingRunVisualizationMode.Panoramic)
                .OfType<IHoopsThreeDView>()
                .Where(threeDView => threeDView.IsMobileMappingStationView);
        }

        #region ICommand members

        // Gets the key: a short name used for persisting the command's setrings.
        // This string should not be changed once a command is released.
        /// <summary>
        /// Gets the key used to display the command in the Tools | Customize .. | Command dialog.
        /// </summary>
        public override string Key
        {
            get
            {
                return "RunPanoramicViewCmd";
            }
        }

        /// <summary>
        /// Gets the name of the command to display in the toolbar or menu. This name may be modified by calling SetCommandName().
        /// </summary>
        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString(this.Key + "_CommandName");
            }
        }

        /// <summary>
        /// Indicates whether the command is able to be seen or hidden.
        /// </summary>
        public override bool Hidden
        {
            // The getter depends only on the display architecture and hides the command on
            // anything but 64-bit; values passed to the setter go to the base class but do not
            // change this result.
            get
            {
                return (DisplayWindow.Architecture != DisplayWindow.ArchitectureType.Win64);
            }
            set
            {
                base.Hidden = value;
            }
        }
        /// <summary>
        /// Gets the caption of the command to display in the toolbar or menu. This caption may be modified by calling SetCommandCaption().
        /// </summary>
        public override string Caption
        {
            get
            {
                return AssemblyContext.GetResourceString(this.Key + "_Caption");
            }
        }

        /// <summary>
        /// Gets the currently selected category of the command.
        /// </summary>
        public override string Category
        {
            get
            {
                return Brimeto.Sdk.UI.ToolCategoryStrings.View;
            }
        }

        /// <summary>
        /// Gets the image entry interface that represents the command's icon image for display in the smaller (22x22) format.
        /// </summary>
        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get { return this.GetCommandImage(Resources.CMD_TLB_RunPanoramicViewCmd, true); }
        }

        /// <summary>
        /// Gets the location to the help topic for the command.
        /// </summary>
        public override string HelpTopic
        {
            get
            {
                return Resources.CMD_TLB_RunPanoramicViewCmd_Help_Topic;
            }
        }
        #endregion

        #region Operations

        /// <summary>
        /// Returns at once when no project is open or when the command with key "3000" is
        /// registered but is not on top of the command stack; in that second case a warning is
        /// shown first.
        /// </summary>
        public override void Execute(params object[] parameters)
        {
            if (BrimetoOffice.TheOffice.CurrentProject == null)
                return;

            ICommand currentCommand = BrimetoOffice.TheOffice.MainWindow.CommandHost.GetCommand("3000");
            if ((currentCommand != null) && (!BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(currentCommand)))
            {
                VceMessageBox.ShowWarning(AssemblyContext.GetResourceString("STRID_MMS_Popup_CmdMsg1"));
                return;
            }

            // Close open Hoops RunViews that do not have a GenericDeviceName set
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<HoopsRunView>()
                .Where(view => String.IsNullOrEmpty(view.GenericDeviceName)).ForEach(x => x.Close());

            #region Initialize variables
            // addImageStations is passed on as false; closeAllOtherImageStations becomes true only
            // on the selection path when more than one station is found.
            bool addImageStations = false;
            bool closeAllOtherImageStations = false;
            // Default engine value, replaced by the first MobileMappingGraphicsEngine found among
            // the parameters.
            Brimeto.Vce.Data.MobileMapping.Visualization.MobileMappingGraphicsEngine OviewEngine = new MobileMappingGraphicsEngine();
            UIProject uiProject = null;

            // Keyed by station serial, so the stations are visited in ascending serial order
            // later, and only the first two of them can get a view.
            SortedDictionary<uint, BrimetoImageStationForViewing> imageStationsForViewing = new SortedDictionary<uint, BrimetoImageStationForViewing>();

            uiProject = BrimetoOffice.TheOffice.CurrentProject;
            #endregion

            #region Retrieve Image Station Data
            if (parameters != null)
            {
                // The engine argument is removed from the array so that the remaining items can
                // all be converted to serial numbers; if the engine was the only item, the array
                // becomes empty and the selection path is taken instead.
                if (parameters.Any(p => p is MobileMappingGraphicsEngine))
                    OviewEngine = parameters.OfType<MobileMappingGraphicsEngine>().First();
                parameters = parameters.Where(p => (p is MobileMappingGraphicsEngine) == false).ToArray();
            }

            if (parameters != null && parameters.Length > 0)
            {
                var coordinate = from tostr in parameters
                                 select tostr;
                foreach (var str in coordinate)
                {
                    // Each remaining parameter is converted to a uint serial; Convert.ToUInt32
                    // throws for text that is not a number or for values out of range.
                    uint RunSerial = Convert.ToUInt32(str);
                    ISnapIn owner = uiProject.VceCoreProject.Concordance.Lookup(RunSerial);
                    // Only runs, Run2 runs and trajectory versions are accepted from parameters;
                    // any other snap-in found under a serial is ignored.
                    if (owner is MobileMappingRun || owner is MobileMappingRun2 || owner is Data.MobileMapping.Traceability.TrajectoryVersion)
                    {
                        GetImageStationsFromSnapIn(owner, imageStationsForViewing);
                    }
                }
            }
            else
            {
                // Image stations not supplied, get them from the current selection.
                foreach (ISnapIn snap in GlobalSelection.SelectedMembers(uiProject.VceCoreProject))
                {
                    GetImageStationsFromSnapIn(snap, imageStationsForViewing);
                }
                // Example: selecting two image stations yields Count 2, which exceeds the limit of
                // 1, so views may be reassigned even if two are already open.
                if (imageStationsForViewing.Count > kMaxStationsToOpenWithoutWarning)
                    closeAllOtherImageStations = true;
            }

            // The wait cursor covers the whole view opening and configuration.
            using (CWaitCursor waitCursor = new CWaitCursor())
            {
                ShowImageStations(imageStationsForViewing, closeAllOtherImageStations, addImageStations, OviewEngine);
            }
            #endregion
        }

        /// <summary>
        /// This method gets the image stations related to the SnapIN
        /// </summary>
        /// <param name="snapinObject">Rundetails , ImageStation and receivedImage objects that are assigned to MXDB</param>
        private void GetImageStationsFromSnapIn(ISnapIn snapinObject, SortedDictionary<uint, BrimetoImageStationForViewing> imageStationsForViewing)
        {
            #region Get Image Stations form the SnapIn
            // Stays 0 for Run2 and trajectory version entries, so such entries are all keyed under
            // 0.
            uint imageStationSerialNumber = 0;
            BrimetoImageStationForViewing imageStationForViewing = null;
            // A referenced image uses its own pivot position and image center as the look-from and
            // look-at points, and its parent station becomes the entry.
            if (snapinObject is RDReferencedImage)
            {
                RDReferencedImage rri = (RDReferencedImage)snapinObject;
                IUIEntityWrapper iui = WrapperManager.CreateObject(rri.Station);
                imageStationSerialNumber = rri.Station.SerialNumber;
                imageStationForViewing = new BrimetoImageStationForViewing(iui.Description, rri.Station, rri.PivotPosition, rri.ImageCenter);
            }
            else if (snapinObject is RDImageStation)
            {
                RDImageStation ris = (RDImageStation)snapinObject;
                // A bare image station is used only if it has images defined or more than one
                // scan.
                if (ris.ImagesDefined || ris.Scans.Count() > 1)
                {
                    IUIEntityWrapper iui = WrapperManager.CreateObject(ris);
                    imageStationSerialNumber = ris.SerialNumber;
                    Point3D lookFrom;
                    Point3D lookAt;
                    GetLookFromAndLookAtForStation(ris, out lookFrom, out lookAt);
                    imageStationForViewing = new BrimetoImageStationForViewing(iui.Description, ris, lookFrom, lookAt);
                }
            }
            else if (snapinObject is MobileMappingRun)
            {
                MobileMappingRun mmr = snapinObject as MobileMappingRun;
                // Despite its name, firstImageStation holds the last station of the run; it is
                // used only if it has images defined and more than one scan.
                RDPhotoStation firstImageStation = mmr.Stations.Cast<RDPhotoStation>().Last();
                if (firstImageStation == null || ((RDImageStation)firstImageStation).ImagesDefined == false || ((RDImageStation)firstImageStation).Scans.Count() <= 1)
                    return;
                IUIEntityWrapper iui = WrapperManager.CreateObject(firstImageStation);
                imageStationSerialNumber = firstImageStation.SerialNumber;
                Point3D lookFrom;
                Point3D lookAt;
                GetLookFromAndLookAtForStation(firstImageStation, out lookFrom, out lookAt);
                imageStationForViewing = new BrimetoImageStationForViewing(iui.Description, firstImageStation, lookFrom, lookAt);
            }
            else if (snapinObject is MobileMappingRun2)
            {
                MobileMappingRun2 traceabilityRun = snapinObject as MobileMappingRun2;
                // Run2 entries carry only the run and its clip path; their station and positions
                // stay unset.
                imageStationForViewing = new BrimetoImageStationForViewing(traceabilityRun);
            }
            else if (snapinObject is Data.MobileMapping.Traceability.TrajectoryVersion)
            {
                Data.MobileMapping.Traceability.TrajectoryVersion traceabilityTrajectoryVersion = snapinObject as Data.MobileMapping.Traceability.TrajectoryVersion;
                // A trajectory version is shown through the run that it belongs to.
                imageStationForViewing = new BrimetoImageStationForViewing(traceabilityTrajectoryVersion.Run);
            }

            // Entries that fail IsValid are dropped silently, with no message to the user.
            if (imageStationForViewing != null && imageStationForViewing.IsValid)
            {
                // A second entry under the same serial throws instead of overwriting the first;
                // with two Run2 or trajectory version entries, both use key 0, so the second one
                // throws.
                if (imageStationsForViewing.ContainsKey(imageStationSerialNumber))
                    throw new ArgumentException("Cannot view two image stations with the same serial number");
                else
                    imageStationsForViewing[imageStationSerialNumber] = imageStationForViewing;
            }
            #endregion
        }

        /// <summary>
        /// Plan views are recognised by comparing the view class GUID with the Hoops plan view
        /// GUID, so only views of exactly that type are counted.
        /// </summary>
        public static List<IViewWindow> OpenPlanViews()
        {
            List<IViewWindow> planViews = new List<IViewWindow>();

            foreach (IViewWindow item in BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views)
            {
                if (item.GetType().GUID == DisplayWindow.HoopsPlanViewGUID)
                {
                    planViews.Add(item);
                }
            }

            return planViews;
        }

        /// <summary>
        /// Shows the Image station on the screen
        /// </summary>
        /// <param name="imageStationsForViewing">Dictionary of image stations</param>
        /// <param name="closeAllOtherImageStations">To close all the other image stations</param>
        /// <param name="addImageStations">boolean to add the image station</param>
        private void ShowImageStations(SortedDictionary<uint, BrimetoImageStationForViewing> imageStationsForViewing, bool closeAllOtherImageStations = false, bool addImageStations = false, Brimeto.Vce.Data.MobileMapping.Visualization.MobileMappingGraphicsEngine graphicsEngine = MobileMappingGraphicsEngine.Oview)
        {
            List<IHoopsThreeDView> listOfClosableViews = new List<IHoopsThreeDView>();

            // A null or empty dictionary opens nothing, not even a plan view.
            if (imageStationsForViewing == null || imageStationsForViewing.Count == 0)
                return;

            #region Open a plan View window if none is open
            // If no plan view is open, the plan view command is run before any panoramic view is
            // opened.
            List<IViewWindow> openPanViews = OpenPlanViews();

            // Caps both how many stations are processed and the open-view count below which views
            // are reused or created.
            int maximumNewWindowsToCreate = 2;

            using (new CWaitCursor())
            {
                //Open new view if no view available
                if (openPanViews.Count == 0)
                    BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(StrongTable.PlanViewCmd_Name);
            #endregion
                #region get open views, and if there are no views to add then set it to active and return


                // Maps each requested serial to the first open view already showing it; views
                // showing stations that were not requested, and any later duplicates, go into the
                // reuse pool.
                Dictionary<uint, IHoopsThreeDView> stationSerialToOpenViewLookup = new Dictionary<uint, IHoopsThreeDView>();
                List<IHoopsThreeDView> availableViewsForReuse = new List<IHoopsThreeDView>();

                // Each candidate is cast to IStationViewForm to read the serial of the station it
                // is showing.
                foreach (IHoopsThreeDView view in GetOpenHoopsRunViewsList())
                {
                    uint stationSerial = ((Brimeto.Sdk.UI.IStationViewForm)view).StationSerial;
                    if (imageStationsForViewing.ContainsKey(stationSerial) && !stationSerialToOpenViewLookup.ContainsKey(stationSerial))
                        stationSerialToOpenViewLookup.Add(stationSerial, view);
                    else
                        availableViewsForReuse.Add(view);
                }

                // If number of stations same as open views and all open views match a needed station then bring to front and return
                if (imageStationsForViewing.Count == 2 && stationSerialToOpenViewLookup.Count == 2)
                {
                    // Applies only when exactly two stations are requested and both already have
                    // views; the loop returns after its first view, so only that view gets the
                    // clip path and is brought to the front.
                    foreach (IHoopsThreeDView view in stationSerialToOpenViewLookup.Values)
                    {
                        ((Brimeto.Sdk.UI.IStationViewForm)view).ClipPath = imageStationsForViewing[0].ClipPath;

                        ((Form)view).Activate();
                        return;
                    }
                }

                // Unused Panoramic views are re-used so that views are not created unnecessarily.
                // If the number of Panoramic views is different than what are needed, then create some  / or close open / or reuse existing panoramic/panorma view.
                int numberOfUnusedViews = availableViewsForReuse.Count + stationSerialToOpenViewLookup.Count;
                #endregion
                #region For each station to view...
                // Counts the stations visited so far; with the limit of 2, a third station or any
                // later one is skipped without a view.
                int numberOfCheckedStations = 0;
                foreach (BrimetoImageStationForViewing newStation in imageStationsForViewing.Values)
                {
                    #region Determine if view needs creating (no view associated with station, and view limit not reached)
                    ++numberOfCheckedStations;
                    if (numberOfCheckedStations > maximumNewWindowsToCreate)
                        break;

                    IHoopsThreeDView view = null;
                    if (stationSerialToOpenViewLookup.ContainsKey(newStation.Serial))
                        view = stationSerialToOpenViewLookup[newStation.Serial];
                    else if (numberOfUnusedViews < maximumNewWindowsToCreate || closeAllOtherImageStations)
                    {
                        // Find the open  window that was opened the longest ago, and reassign it to the newStation
                        DateTime oldestViewCreatedTime = DateTime.Now;
                        // Searches the reuse pool for the view with the earliest ViewModifiedTime;
                        // views without a time stamp are skipped, so if none has one, view stays
                        // null and List.Remove(null) does nothing.
                        IHoopsThreeDView oldestPanoramicView = null;
                        using (var availableViewsEnumer = availableViewsForReuse.GetEnumerator())
                        {
                            while (availableViewsEnumer.MoveNext())
                            {
                                var currentView = availableViewsEnumer.Current;
                                var timeStampedView = currentView as Brimeto.Sdk.UI.ITimeStampedView;
                                // The search starts at the current time, so any stamped view
                                // modified before now can be chosen.
                                if (timeStampedView != null && timeStampedView.ViewModifiedTime < oldestViewCreatedTime)
                                {
                                    oldestViewCreatedTime = timeStampedView.ViewModifiedTime;
                                    oldestPanoramicView = currentView;
                                }
                            }

                        }

                        // Example: one panoramic view is open on another station and one station
                        // is requested; matched views are 0 and spare views 1, so the total is 1,
                        // which is below 2, and that view is reassigned.
                        view = oldestPanoramicView;
                        // Removing the chosen view from the pool keeps it from being picked again
                        // for the next station, and from being closed in the last step.
                        availableViewsForReuse.Remove(view);
                        listOfClosableViews.Remove(view);
                    }
                    #endregion
                    #region Create a new view and set its properties if view still null
                    // A new window is created only when fewer than two panoramic views were open
                    // at the start; otherwise a station with no matched or reused view gets no
                    // view.
                    if (view == null && numberOfUnusedViews < maximumNewWindowsToCreate)
                    {
                        view = CreateViewFromImageData(newStation);
                        // MMS8 view windows are told the station serial directly; for Run2 entries
                        // Serial is 0 because they hold no station.
                        if (newStation.DeviceType == MobileMappingDeviceType.MMS8)
                            ((Brimeto.Sdk.UI.IStationViewForm)view).StationSerial = newStation.Serial;
                    }
                    #endregion
                    #region View found or created
                    // Views that do not implement IRunView are left untouched, and a null view is
                    // skipped here in the same way.
                    Data.MobileMapping.Visualization.IRunView visualizationView = view as Data.MobileMapping.Visualization.IRunView;
                    if (visualizationView != null)
                    {
                        // The context is built from the entry's Run2 run and the GUID of its host
                        // project.
                        RunContext runContext = new RunContext(Helper.GetHostProject(newStation.CurrentMappingRun).Guid, newStation.CurrentMappingRun.SerialNumber);
                        bool suppressHoopsUpdate = false;

                        //Set Visualization Mode and suppress Hoops updates
                        suppressHoopsUpdate = view.GetSuppressHoopsUpdate();

                        // Updates are held off while side, mode, run context and time stamp are
                        // set one after another; the earlier suppression state is restored
                        // afterwards instead of being forced to false.
                        view.SuppressHoopsUpdate(true);

                        // Static front side, then Panoramic mode, so that the view is found again
                        // by GetOpenHoopsRunViewsList on the next run.
                        visualizationView.Side = MobileMappingBase.FrontStatic;

                        visualizationView.VisualizationMode = MobileMappingRunVisualizationMode.Panoramic;
                        ((ICarrierRunContext)visualizationView.CarrierRun).ContainerRunContext.Value = runContext;
                        ((ICarrierRunTimeStamp)visualizationView.CarrierRun).ContainerRunFrameTimeStamp.Value = GetGlobalRunFrameTimeStamp();

                        view.SuppressHoopsUpdate(suppressHoopsUpdate);
                        //Put window in foreground
                        ((Form)view).Activate();
                    }
                    #endregion
                }
                #endregion
                #region Close closable views from above that are greater than max number allowed
                // Runs only when the selection held more than one station.
                if (closeAllOtherImageStations)
                {
                    foreach (IHoopsThreeDView view in listOfClosableViews)
                    {
                        ((Form)view).Close();
                    }
                }
                #endregion
                #region Close open views that do not have a serial set (old Oview Run2 views), or lottery selected views
                // Spare views that were not reassigned to a station are closed, so only matched,
                // reused or newly created panoramic views stay open.
                foreach (IHoopsThreeDView view in availableViewsForReuse)
                {
                    ((Form)view).Close();
                }
                #endregion
            }
        }
        
        /// <summary>
        /// Creates a visualization panoramic view from image data and applies the current view filter to it
        /// </summary>
        private IHoopsThreeDView CreateViewFromImageData(BrimetoImageStationForViewing imageStationForViewing)
        {
            #region Create new graphics view of Brimeto image stations
            // The view filter is read before any new window is added, so it comes from the view
            // that was active before this call.
            var activeView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;
            // Starts with the project's default view filter serial and is replaced by the active
            // view's filter when that view uses one.
            uint stationSerial = ((ViewFilterCollection)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.View)).DefaultViewFilterSerial;
            if (activeView is Brimeto.Vce.Graphics.IUseViewFilter)
            {
                stationSerial = ((Brimeto.Vce.Graphics.IUseViewFilter)activeView).ViewFilter;
            }

            IHoopsThreeDView result = null;
            try
            {
                using (CWaitCursor waitCursor = new CWaitCursor())
                {
                    IViewWindow viewWindow = null;

                    // Invalid entries throw a ValidationException here; this catch handles only
                    // AccessViolationException, so that exception reaches the caller.
                    if (!imageStationForViewing.IsValid)
                        throw new ValidationException(StrongTable.RunViewCmd_ErrArg);

                    // MMS7 and MMS8 each open their own view window type; for Unknown no window is
                    // added, and the method returns null.
                    switch (imageStationForViewing.DeviceType)
                    {
                        case MobileMappingDeviceType.MMS7:
                            viewWindow = ((IViewWindowManager)BrimetoOffice.TheOffice.MainWindow.AppViewManager).AddViewWindow(DisplayWindow.HoopsRunViewMx7GUID);
                            break;
                        case MobileMappingDeviceType.MMS8:
                            viewWindow = ((IViewWindowManager)BrimetoOffice.TheOffice.MainWindow.AppViewManager).AddViewWindow(DisplayWindow.HoopsRunViewGUID);
                            break;
                    }

                    // Set the view filter to the current view filter
                    Brimeto.Vce.Graphics.IUseViewFilter viewFilterUser = viewWindow as Brimeto.Vce.Graphics.IUseViewFilter;
                    // The new window gets the same filter as the previously active view, if it
                    // supports filters.
                    if (viewFilterUser != null)
                    {
                        viewFilterUser.ViewFilter = stationSerial;
                    }

                    // The result stays null if the added window is not a Hoops 3D view.
                    IHoopsThreeDView existingView = viewWindow as IHoopsThreeDView;
                    if (existingView != null)
                        result = existingView;
                }
            }
            catch (AccessViolationException)
            {
                // On an access violation the view that is active at that moment, which may be the
                // newly added one, is closed and null is returned.
                BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView.Close();
            }
            #endregion

            return result;
        }

        /// <summary>
        /// Get the Run Frame TimeStamp from the globeView that is returned. If no Run Frame Timestamp is found, return the first available time.
        /// </summary>
        private TransactedValue<TimeStamp> GetGlobalRunFrameTimeStamp()
        {
            // Takes the first open HoopsRunView, so a new view follows the frame time of an
            // existing run view.
            HoopsRunView globeView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<HoopsRunView>().FirstOrDefault();
            if (globeView != null)
            {
                return globeView.RunFrameTimeStamp;
            }
            else
            {
                // With no run view open, a new transacted value starting at the earliest valid
                // time stamp is returned, under a fresh GUID.
                return new TransactedValue<TimeStamp>(TimeStamp.EarliestValidTimeStamp, Guid.NewGuid());
            }
        }

        /// <summary>
        /// Returns the referenced image it chose, or null when it used the fallback;
        /// GetImageStationsFromSnapIn uses only the out values.
        /// </summary>
        private RDReferencedImage GetLookFromAndLookAtForStation(RDImageStation ris, out Point3D lookFrom, out Point3D lookAt)
        {
            // must use the image points from Right Rear since they don't move around when the rotator yaw
            var images = ris.Images;
            // Integer division by the standard camera count; for example, 12 images with a count
            // of 4 give 3, and fewer images than the count give 0, which leads to the fallback.
            var numRRImages = images.Count/MobileMappingCommon.kNumStandardCams;
            RDReferencedImage station;

            if (numRRImages > 0)
            {
                // Picks the middle image of that first block; for example, a result of 3 gives
                // index 1, and a result of 1 gives index 0.
                var indexOfRRFrontImage = numRRImages / 2;

                station = (RDReferencedImage)images[indexOfRRFrontImage];

                // Look-from is the image's pivot position, and look-at is a new point copied from
                // the image center.
                lookFrom = station.PivotPosition;
                lookAt = new Point3D();
                lookAt.X = station.ImageCenter.X;
                lookAt.Y = station.ImageCenter.Y;
                lookAt.Z = station.ImageCenter.Z;

                return station;
            }
            
            // find station position and quaternion
            lookFrom = ris.PivotPosition.Is3D? ris.PivotPosition : new Point3D(ris.Position);
            // Look-at is one unit along +X from look-from, which gives a fixed default heading.
            Vector3D look = new Vector3D(1.0, 0, 0);
            lookAt = lookFrom + look;
            return null;
        }

        #endregion

        #region ImageStationForViewing
        /// <summary>
        /// Holds one station or run to view; IsValid and DeviceType decide whether it is kept and
        /// which view window type is opened for it.
        /// </summary>
        private class BrimetoImageStationForViewing
        {
            string name;
            string clipPath;
            Point3D pivotPosition;
            Point3D imageHeadingAveragePosition;
            RDImageStation istation;
            Boolean isMobileMMSStation;

            /// <summary>
            /// To create an image station object.This object is used to show it as an image on the screen.
            /// </summary>
            /// <param name="name">Image station name</param>
            /// <param name="istation">Image station</param>
            /// <param name="pivotPosition">Position of Image station</param>
            /// <param name="imageHeadingAveragePosition">Average position</param>
            public BrimetoImageStationForViewing(string name, RDImageStation istation, Point3D pivotPosition, Point3D imageHeadingAveragePosition)
            {
                // The clip path is never set by this constructor, so ClipPath stays null and
                // DeviceType reports MMS7 for every entry built from an image station.
                this.name = name;

                var photostation = istation as RDPhotoStation;
                // Marks MMS7 photo stations; DeviceType already maps these to MMS7.
                if (istation is RDPhotoStation && photostation.InstrumentType == Instrument_EnumType.MMS7)
                    isMobileMMSStation = true;

                this.istation = istation;
                this.pivotPosition = pivotPosition;
                this.imageHeadingAveragePosition = imageHeadingAveragePosition;
            }

            /// <summary>
            /// To create an image station object.This object is used to show it as an image on the screen.
            /// </summary>
            /// <param name="traceabilityRun">Transaction property of MObile Mapping</param>
            public BrimetoImageStationForViewing(MobileMappingRun2 traceabilityRun)
            {
                // Only this constructor sets CurrentMappingRun; the station, name and positions
                // stay unset, so Serial returns 0.
                this.CurrentMappingRun = traceabilityRun;
                if (traceabilityRun != null)
                    this.clipPath = traceabilityRun.LadybugPgrPath;
            }

            /// <summary>
            /// Name
            /// </summary>
            public string Name { get { return this.name; } }

            /// <summary>
            /// Clip path
            /// </summary>
            public string ClipPath { get { return this.clipPath; } }

            /// <summary>
            /// Image station
            /// </summary>
            public RDImageStation Station { get { return this.istation; } }

            /// <summary>
            /// Property for MSS station : true or false
            /// </summary>
            public bool IsMobileMappingStation { get { return isMobileMMSStation; } }

            /// <summary>
            /// Property for Serial number
            /// </summary>
            public uint Serial { get { return this.istation == null ? 0 : this.istation.SerialNumber; } }

            /// <summary>
            /// Validation for Image station
            /// </summary>
            public bool IsValid { get { return this.pivotPosition.Is3D && this.imageHeadingAveragePosition.Is3D && (DeviceType != MobileMappingDeviceType.Unknown); } }

            /// <summary>
            /// Set only for Run2 entries; ShowImageStations reads it to build the run context for
            /// every view it configures.
            /// </summary>
            public MobileMappingRun2 CurrentMappingRun { get; private set; }

            /// <summary>
            /// Order matters: a set run gives MMS8 first; otherwise an MMS7 photo station or an
            /// empty clip path gives MMS7; only an entry with a clip path and no run is Unknown,
            /// and IsValid rejects it.
            /// </summary>
            public MobileMappingDeviceType DeviceType
            {
                get
                {
                    if (CurrentMappingRun != null)
                        return MobileMappingDeviceType.MMS8;
                    else if (IsMobileMappingStation || String.IsNullOrEmpty(ClipPath))
                        return MobileMappingDeviceType.MMS7;
                    else
                        return MobileMappingDeviceType.Unknown;
                }
            }

        }
        #endregion

    }
}

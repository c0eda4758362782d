/*
 * Opens one run view per requested camera side of a mobile-mapping run and lays the new views out
 * in MDI tab groups. Execute builds its options from a ready-made options object, from string
 * arguments naming sides, or from defaults. A run is picked from the active project by trying the
 * global selection, then an open run view of that project, then the first run of any mission.
 * Hoops run views without a generic device name are closed first. LaunchRun then reuses or creates
 * a view for each side and points it at the run. The tab groups of newly created views are given
 * equal extents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.ComputationEngine2.Computation;
using Brimeto.Vce.Data.GraphicsEngine2D;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Computation;
using Brimeto.Vce.Data.MobileMapping.Visualization;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Utils;
using Brimeto.Vce.Utils;
using Brimeto.Vce.Utils.Logging;
using Brimeto.Vis.UI.Core;

namespace Brimeto.Vce.UI.MobileMappingCommands
{
    [UIManager.Command] // that host version had the command attribute in Brimeto.Vce.UI.Interfaces
    [Guid("907CA0BA-30E1-4897-ABC9-02757C7D0582")]
    public class RunSideViewCmd : CommandBase, ILicense, ICommandIconExtension
    {
        #region class RunSideViewCmdOptions

        /// <summary>
        /// Carries what Execute needs: the run, the ordered list of sides to open, and a graphics
        /// engine that starts as Classic.
        /// </summary>
        public class RunSideViewCmdOptions
        {
            private MobileMappingGraphicsEngine graphicsEngine = MobileMappingGraphicsEngine.Classic;

            public MobileMappingRun2 Run { get; set; }
            public IReadOnlyList<ObliqueCameraOrientation> Sides { get; set; }
            public MobileMappingGraphicsEngine GraphicsEngine
            {
                get => graphicsEngine;
                set => graphicsEngine = value;
            }

            /// <summary>
            /// Computed on every read from Run through Helper.GetHostProject, and null while Run is
            /// null.
            /// </summary>
            public Project Project => Run == null ? null : Helper.GetHostProject(Run);
        }

        #endregion

        #region CommandBase implementation & properties

        public override string Key => @"MM - &Side Views ...";

        public override string Caption => StrongTable.RunSideViewCmd_Caption;

        public override string Category => ToolCategoryStrings.Hidden;

        public override string CommandName => StrongTable.RunSideViewCmd_CommandName;

        public override Sdk.UserInterfaces.IRasterBitmap ImageSmall => GetCommandImage();

        public override bool Hidden => CommandVisibility.Invisible;

        #endregion

        #region ILicense implementation

        public override Feature[] LicenseCodes => null;

        #endregion

        #region Data acquisition

        private static IEnumerable<Project> Projects => Server.TheServer.OfType<Project>();

        private static Project GetProject(Guid guid) => Projects.FirstOrDefault(a => a.Guid.Equals(guid));

        private static Project GetActiveProject() => BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

        private static IMainWindow mainWindow => BrimetoOffice.TheOffice.MainWindow;

        private static IViewManager appViewManager => mainWindow.AppViewManager;

        private static UltraTabbedMdiManager appMdiManager => mainWindow.AppMdiManager;

        private static IViewWindow[] AppViews => appViewManager.Views;

        private static IEnumerable<IRunView> OpenSideViews => AppViews.OfType<IRunView>();

        /// <summary>
        /// A null project gives null. So does a concordance member that is not a MobileMappingRun2.
        /// </summary>
        private static MobileMappingRun2 Run(IProjectInternals project, uint serial) => 
            project?.Concordance.Lookup(serial) as MobileMappingRun2;

        /// <summary>
        /// GetProject yields null for a GUID that matches no project, and the overload above then
        /// returns null.
        /// </summary>
        private static MobileMappingRun2 Run(RunContext context) => Run(GetProject(context.ProjectGuid), context.RunSerialNumber);

        private static MobileMappingRun2 Run(IProject project) => 
            GlobalSelection.SelectedMembers(project).OfType<MobileMappingRun2>().FirstOrDefault();

        /// <summary>
        /// Takes the run context of the first open run view belonging to this project. With no such
        /// view it looks up RunContext.Invalid instead.
        /// </summary>
        private static MobileMappingRun2 Run(IGloballyUnique project)
        {
            var runView = OpenSideViews.FirstOrDefault(a => a.CarrierRun.ContainerRunContext.Value.ProjectGuid == project.Guid);
            return Run(runView == null ? RunContext.Invalid : runView.CarrierRun.ContainerRunContext.Value);
        }

        /// <summary>
        /// Last resort: the first MobileMappingRun2 found, going mission by mission through the
        /// project's mobile-mapping container.
        /// </summary>
        private static MobileMappingRun2 Run(Project project) =>
            MobileMappingContainer.GetUniqueInstance(project).OfType<MobileMappingMission>().SelectMany(mission => mission.OfType<MobileMappingRun2>())
                .FirstOrDefault();

        /// <summary>
        /// Null or empty parameters use defaults. When every parameter is a string, they are parsed
        /// as side names. Otherwise the first RunSideViewCmdOptions among them is used, or null
        /// when there is none. For example, a string plus an options object gives 1 string against
        /// 2 parameters, so the options object wins.
        /// </summary>
        private static RunSideViewCmdOptions CollectOptions(IReadOnlyList<object> parameters)
        {
            if (parameters == null || !parameters.Any())
                return RunWithDefaults();
            var args = parameters.OfType<string>().ToArray();
            return args.Length == parameters.Count ? RunWithArguments(args) : parameters.OfType<RunSideViewCmdOptions>().FirstOrDefault();
        }

        private static MobileMappingRun2 PreferredRun()
        {
            var project = GetActiveProject();
            if (project == null)
                return null;
            // The casts pick the overload: IProject reads the global selection, IGloballyUnique
            // reads open run views, and Project searches the mission container. Each later lookup
            // runs only when the earlier ones returned null.
            return Run(project as IProject) ?? Run(project as IGloballyUnique) ?? Run(project);
        }

        private static RunSideViewCmdOptions RunWithDefaults()
        {
            var Run = PreferredRun();
            if (Run == null)
                return null;
            // Defaults open every orientation listed in ObliqueCameraOrientationExtensions.Values
            // except Invalid and Immersion, in that list's order.
            return new RunSideViewCmdOptions
            {
                Run = Run,
                Sides = ObliqueCameraOrientationExtensions.Values.Where(side => side != ObliqueCameraOrientation.Invalid 
                                                                             && side != ObliqueCameraOrientation.Immersion )
                    .ToArray()
            };
        }

        private static RunSideViewCmdOptions RunWithArguments(IEnumerable<string> arguments)
        {
            // Every argument is split on comma, pipe or newline, empty pieces are dropped, and the
            // rest is lowercased. For example, "1,3" and "2" become "1", "3", "2". When no side is
            // recognised, the run is never looked up and null is returned.
            var sides = ReadSides(arguments
                .SelectMany(s => s.Split(new[] { @",", @"|", System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                .Select(s => s.ToLowerInvariant())
            );
            if (sides == null)
                return null;
            var Run = PreferredRun();
            if (Run == null)
                return null;
            return new RunSideViewCmdOptions
            {
                Run = Run,
                Sides = sides
            };
        }

        private static IReadOnlyList<ObliqueCameraOrientation> ReadSides(IEnumerable<string> args)
        {
            var sides = new List<ObliqueCameraOrientation>();
            foreach (var arg in args)
            {
                if (!TryGetSide(arg, out var side))
                    continue;
                sides.Add(side);
            }

            // Unrecognised tokens are skipped and duplicates are kept. An empty result becomes
            // null, so Execute then does nothing.
            return sides.Any() ? sides : null;
        }

        private static bool TryGetSide(string s, out ObliqueCameraOrientation side)
        {
            foreach (var CameraOrientation in ObliqueCameraOrientationExtensions.Values)
            {
                // A token matches either the lowercased localized name or the orientation's
                // integer value written in decimal. For example, "2" matches the orientation whose
                // numeric value is 2. A null localized name is compared as an empty string.
                if (!(CameraOrientation.ToStringLocalized()?.ToLowerInvariant() ?? "").Equals(s)
                    && !$"{(int)CameraOrientation}".Equals(s))
                        continue;

                side = CameraOrientation;
                return true;
            }

            side = ObliqueCameraOrientation.Invalid;
            return false;
        }

        /// <summary>
        /// Views are matched on project GUID and side only, not on run serial number.
        /// </summary>
        private static IRunView ExistingOpenRun(RunContext context, ObliqueCameraOrientation side) => OpenSideViews
            .FirstOrDefault(a => a.CarrierRun.ContainerRunContext.Value.ProjectGuid == context.ProjectGuid && a.Side == side);

        /// <summary>
        /// Throws when the context's GUID names no project. autoCreated reports whether a new view
        /// was made, and Execute uses it to choose between activating the view and placing it in a
        /// new tab group.
        /// </summary>
        private static IRunView LaunchRun(RunContext context, ObliqueCameraOrientation side, MobileMappingGraphicsEngine graphicsEngine, out bool autoCreated)
        {
            autoCreated = false;
            var project = Projects.FirstOrDefault(a => a.Guid.Equals(context.ProjectGuid));
            if (project == null)
                throw new Exception($"The GUID {context.ProjectGuid} does not belong to a project.");

            var runContext = context;

            var runView = ExistingOpenRun(runContext, side);
            if (runView == null)
            {
                runView = CreateMobileMappingRunViewIfNeeded(project);
                autoCreated = true;
            }
            
            // Sets side and Normal mode first. The context, the frame timestamp copied from
            // OwnerRunMaster and the recentring are applied only when the view has a carrier run.
            Action c = () =>
            {
                runView.Side = side;
                runView.VisualizationMode = MobileMappingRunVisualizationMode.Normal;
                if (runView.CarrierRun == null)
                    return;
                runView.CarrierRun.ContainerRunContext.Value = runContext;
                runView.CarrierRun.ContainerRunFrameTimeStamp.Value = OwnerRunMaster.Instance.CarrierRun.ContainerRunFrameTimeStamp.Value;
                runView.CenterOnCameraImage();
            };

            // Hoops redraws are held back while the view is changed. Afterwards the earlier
            // suppression state is restored rather than cleared, so a caller that was already
            // suppressing keeps its setting.
            if (runView is IHoopsThreeDView hoopsView)
            {
                var wasUpdateSuppressed = hoopsView.GetSuppressHoopsUpdate();
                hoopsView.SuppressHoopsUpdate(true);
                c();
                hoopsView.SuppressHoopsUpdate(wasUpdateSuppressed);
            }
            else
                c();

            return runView;
        }

        private static IRunView CreateMobileMappingRunViewIfNeeded(IProject project)
        {
            // The filter is read before the window is added, so it comes from the view that was
            // active beforehand.
            var filter = ViewFilter(project);

            var runView = appViewManager.AddViewWindow(DisplayWindow.HoopsRunViewGUID) as IRunView;
            if (runView == null)
                throw new Exception("The view window was not registered.");

            if (runView is IUseViewFilter useViewFilter)
                useViewFilter.ViewFilter = filter;

            return runView;
        }

        private static uint DefaultViewFilter(IProject project)
        {
            return ((ViewFilterCollection) project.GetMemberContainer(MandatoryContainers.ViewFilters)).DefaultViewFilterSerial;
        }

        private static uint ViewFilter(IProject project)
        {
            // Uses the active view's filter when that view supports filters, and otherwise the
            // project's default view filter serial.
            return appViewManager.ActiveView is IUseViewFilter useViewFilter ? useViewFilter.ViewFilter : DefaultViewFilter(project);
        }

        #endregion

        public override void Execute(params object[] parameters)
        {
            // The wait cursor stays up for the whole command. Missing options or an invalid run
            // context end it silently.
            using (new Brimeto.Vis.UI.Core.CWaitCursor())
            {
                var options = CollectOptions(parameters);
                if (options == null)
                    return;

                var runContext = new RunContext(options.Project.Guid, options.Run.SerialNumber);
                if (!runContext.IsValid)
                    return;

                // close present RunSideViews
                BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<HoopsRunView>().Where(view => string.IsNullOrEmpty(view.GenericDeviceName))
                    .ForEach(x => x.Close());

                // A freshly created view is expected to be the active MDI tab. Each one is moved
                // into a new group placed after its current group: horizontally for the first side
                // and vertically for the rest.
                var desiredExtent = 0;
                List<MdiTabGroup> tabGroups = new List<MdiTabGroup>();
                for (var i = 0; i < options.Sides.Count; i++)
                {
                    var side = options.Sides[i];

                    var view = LaunchRun(runContext, side, options.GraphicsEngine, out bool autoCreated);

                    if (!autoCreated)
                        (view as Form)?.Activate();
                    else
                        tabGroups.Add(
                            appMdiManager.ActiveTab.MoveToNewGroup(
                                appMdiManager.ActiveTab.TabGroup,
                                RelativePosition.After,
                                i == 0 ? Orientation.Horizontal : Orientation.Vertical
                            )
                        );
                }

                // The summed extent is divided by the number of sides, using integer division. For
                // example, three new groups of 300, 200 and 200 give 700 / 3 = 233 each.
                desiredExtent = tabGroups.Sum(tabGroup => tabGroup.ClientExtent) / options.Sides.Count;
                tabGroups.ForEach(tabGroup => tabGroup.ClientExtent = desiredExtent);
            }
        }
    }
}

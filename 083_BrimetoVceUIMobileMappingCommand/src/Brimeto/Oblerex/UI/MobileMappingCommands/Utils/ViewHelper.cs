using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.ProjectionPlanes;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Oblerex.UI.MobileMappingCommands.Internationalization;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils; // ToArrayCast (that host version had it in a namespace the file imports)

namespace Brimeto.Vce.UI.MobileMappingCommands.Utils // its callers name it here (the file named another version's namespace)
{
    // That host version has the limit-slice window as a class (the stand-in keeps it apart, see stubs/BrimetoMobileMappingNames).
    using ConstructionCommands = Brimeto.Vce.HostVersion.ConstructionCommands;

    /// <summary>
    /// Helper methods for working with view or cuttingplanes.
    /// </summary>
    public static class ViewHelper
    {
        private static readonly Guid[] _viewsForOverlay = new[]
        {
            Controls.DisplayWindow.Hoops3DViewGUID,
            Controls.DisplayWindow.HoopsAerialStationViewGUID,
            Controls.DisplayWindow.HoopsStationViewGUID,
            Controls.DisplayWindow.HoopsPlanViewGUID
        };

        public static Guid[] ViewsForOverlay
        {
            get { return (Guid[])_viewsForOverlay.Clone(); }
        }

        /// <summary>
        /// Centers views to a position.
        /// </summary>
        /// <param name="position"></param>
        public static void CenterViews(Point3D position)
        {
            // Get the open plan and 3D views.
            var views = GetViews();
            if (views == null || !views.Any())
                return;

            var hoopsViews = views.OfType<IHoopsView>().ToArrayCast<IHoopsView>();
            if (!hoopsViews.Any())
                return;

            foreach (var view in hoopsViews)
            {
                if (!view.CanCenterView())
                    continue;

                view.CenterView(position);
            }
        }

        /// <summary>
        /// Shows a ProjectionPlane that is aligned with the given trajectory. 
        /// If a ProjectionPlane already exists in the project with the given name, 
        /// it will be used. Otherwise, a new plane will be created.
        /// Also opens the cutting plane view and synchs it with the ProjectionPlane.
        /// </summary>
        /// <param name="trajectory">the trajectory</param>
        /// <param name="undoCaption">the caption for commands performed via MVML</param>
        /// <param name="nameOfPlane">optional. the name of the new projection plane. If not given, StrongTable.MobileMapping_CuttingPlane will be used.</param>
        /// <param name="showSlicerView">opens the slicer for the found or created projection plane.</param>
        /// <returns>the projection plane</returns>
        public static ProjectionPlane ShowCuttingPlaneView(TrajectoryVersion trajectory, string undoCaption, string nameOfPlane = "", bool showSlicerView = true)
        {
            var project = trajectory.GetHostProject();
            var planeName = String.IsNullOrEmpty(nameOfPlane) ? StrongTable.MobileMapping_CuttingPlane : nameOfPlane;

            ProjectionPlane projectionPlane = null;
            if (ProjectionPlaneCollection.CheckPlaneNameAvaibility(project, planeName))
            {
                // create an MVML command with undo/redo-entry
                project.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.High, undoCaption);
                using (var transact = new Brimeto.Vce.Core.TransactMethodCall(project.TransactionCollector))
                {
                    projectionPlane = ProjectionPlaneCollection.AddPlane((Brimeto.Vce.Interfaces.Client.IProject)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
                    projectionPlane.Name = planeName;
                    transact.Commit();
                }
                project.TransactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.High);
            }

            projectionPlane = ProjectionPlaneCollection.ProvidePlaneCollection(project).OfType<ProjectionPlane>().First(a => a.Name.Equals(planeName, StringComparison.CurrentCultureIgnoreCase));
            if (projectionPlane == null || !projectionPlane.AttachToLinearEntity(trajectory))
                return null;

            if (showSlicerView == false)
                return null;

            // show or update the slicer
            ((Brimeto.Sdk.UI.IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("Construction:ShowSlicerWindowCmd");
            var limitSliceWindow = BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<ConstructionCommands.LimitSliceWindow>().FirstOrDefault();
            if (limitSliceWindow == null)
                return null;
            var limitSliceViewState = limitSliceWindow.GetViewState() as ConstructionCommands.LimitSliceWindow.LimitSliceViewState;
            limitSliceViewState.PlaneSerial = projectionPlane.SerialNumber;
            limitSliceWindow.SetViewState(limitSliceViewState);

            return projectionPlane;
        }

        /// <summary>
        /// Defines a limitbox at a position in a Plan or 3D View and opens the limitbox dialog.
        /// </summary>
        /// <param name="view">the view</param>
        /// <param name="position">the position</param>
        /// <param name="project">the project the limitsbox should be integrated to</param>
        public static void DefineLimitBoxAtPositionInView(IHoopsView view, Point3D position, Project project)
        {
            var frontView = new BaseCommands.LimitBoxViewInteractionDefinition(true, (float)position.X, (float)position.Y, new SizeF(100f, 70f), Color.Yellow, view);
            BaseCommands.EditLimitBoxCmdUI.SetLimitBox(view, true, Color.Yellow, position, 10, 10, 2, frontView, ScanUsageCommand: false, MakePointCloudColorsCMD: false);
        }


        #region private methods

        private static List<IViewWindow> GetViews()
        {
            return BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.Where(view => view.GetType().GUID == Controls.DisplayWindow.HoopsPlanViewGUID ||
                view.GetType().GUID == Controls.DisplayWindow.Hoops3DViewGUID).ToList();
        }

        #endregion private methods

    }
}

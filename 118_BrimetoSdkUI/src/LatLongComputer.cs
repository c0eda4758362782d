using System;
using System.Collections;
using System.Diagnostics;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition.Projection;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Snapin;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Localizer;

using ICoordinateSystemDefinition = Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition;
using IComputation = Brimeto.Sdk.UI.IComputation;
using IPlanViewCanvas = Brimeto.Sdk.UI.WPF.IPlanViewCanvas;



namespace Brimeto.Sdk.UI
{
    public class LatLongComputer : IComputation
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public LatLongComputer()
        {
            this._displayWindow = ((Brimeto.Vce.Core.IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IDisplayWindow)) as IDisplayWindow;
            m_strLatitude = string.Intern(ControllerStrings.LLComp_Latitude);
            m_strLongitude = string.Intern(ControllerStrings.LLComp_Longitude);
        }

        /// <summary>
        /// Name of item to appear in context menu
        /// </summary>
        public string ItemText { get { return ControllerStrings.LLComp_ItemText; } }

        /// <summary>
        /// A global notification of which preferences were changed.
        /// Items to compute may appear or disappear based on this notification.
        /// </summary>
        /// <param name="properties">contains preferences that were changed</param>
        /// <param name="atom">Atom For the changed preference</param>
        /// <returns>true if these properties effect the computation result</returns>
        public bool PropertyChanged(IDictionary properties, int atom)
        {
            Debug.WriteLine("PropertyChanged");

            return true;
        }

        /// <summary>
        /// Where in the list the item should also, lower means closer to the top.
        /// system reserved values are Distance = 0, Slope = 10, Direction = 20, Elevation = 30, Northing = 40, Easting = 50, Angle = 70
        /// </summary>
        public int RelativeOrder { get { return 60; } }

        /// <summary>
        /// Computes list of labeled values for ComputeLabeledValues. Must include labels and the convertion units.  
        /// For example when asking for X or Y distances should be compuuted in the units requested.        
        /// 
        /// New values are passed in the viewContainerPosition in UOR coords 
        /// </summary>  
        /// <param name="sendingView">the view that is sending notification of changes</param>        
        /// <param name="viewContainerPosition">the Mouse Position notification changes in Uors</param>
        /// <param name="coordinateSystemDefinition">the Transformer object for converting between Uors and projection coords</param>
        /// <param name="properties">the properties that can be used by the computer</param>
        /// <returns></returns>
        public string[] ComputeLabeledValues(IDictionary properties,
            Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor sendingView,
            Vce.Geometry.Point3D viewContainerPosition, ICoordinateSystemDefinition coordinateSystemDefinition)
        {
            IPlanViewCanvas pvca = sendingView as IPlanViewCanvas;

            if (pvca == null)
            {
                if (!(sendingView is IHoopsViewBase hvb && hvb.ViewType == _displayWindow.HoopsPlanViewGUID))
                {
                    return new[] { "", "" };//Skip if neither a Plan View nor a Hoops View is active
                }
            }

            var theTransformer = GetTransformer(sendingView, coordinateSystemDefinition);
            if (theTransformer != null)
            {
                var lat = default(string);
                var lon = default(string);

                try
                {
                    var uorPosition = new ResultCoordinate(
                        CoordSystem.CARTESIAN,
                        viewContainerPosition.Y,
                        viewContainerPosition.X,
                        CoordQuality.OTHER);

                    var meinTransformed = theTransformer.Transform(uorPosition, CoordType.LLLocal);

                    var wgs83 = meinTransformed.GetComponent(CoordComponentType.MEASURED); // Y = Lat X = Lon, Z = Height
                    var coordinate = SetupCoordinateFormatter(sendingView);

                    lat = coordinate.Format(CoordinateType.Latitude, wgs83[0]);
                    lon = coordinate.Format(CoordinateType.Longitude, wgs83[1]);

                    return new[] { m_strLatitude, lat, m_strLongitude, lon };
                }
                catch(OutOfBoundsException )
                { }
                catch { }
            }

            return null;
        }

        public void MouseLeft()
        {
            _view = null;
            _transformer = null;
        }

        private ITransformer GetTransformer(Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor view, ICoordinateSystemDefinition csd)
        {
            if (view != _view)//when after a MouseLeave, a new view is entered
            {
                _transformer = null; //Reset Conversion Method
                if (csd.ContainerSerial == 2 && view is IRenderedModel rmView)
                {
                    if (rmView.ViewContainer is IProjectSite projSite && projSite.HostingProject is Project project)
                    {
                        try
                        {
                            var csdContainer = CSDContainer.ProvideCSDContainer((IProject)project);
                            if (!csdContainer.IsScaleOnlyProjection)
                            {
                                _transformer = csdContainer.CSD.ITransformer;
                            }
                        }
                        catch (InvalidOperationException)
                        {
                            _transformer = null; //Reset Conversion Method
                        }
                    }
                }
                _view = view;
            }

            return _transformer;
        }

        private Brimeto.Vce.Units.Coordinate SetupCoordinateFormatter(Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor view)//Has to depend on the view, because the project could change.
        {
            if (view is IRenderedModel rmView)
            {
                if (rmView.ViewContainer is IProjectSite projSite)
                {
                    return (projSite.HostingProject as Project).Units.Coordinate;
                }
            }
            return null;
        }

        // ReSharper disable once StyleCop.SA1306
        private string m_strLongitude;
        // ReSharper disable once StyleCop.SA1306
        private string m_strLatitude;
        private IDisplayWindow _displayWindow;
        private Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor _view;
        private ITransformer _transformer;
    }
}

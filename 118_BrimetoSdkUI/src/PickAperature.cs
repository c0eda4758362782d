/*
 * Holds one rectangular pick region in two coordinate spaces: pixel (page) space and model
 * (project) space. Each public constructor takes one pair of corners and derives the other pair
 * through the view's page/project conversions. It also records the view's width and height, which
 * UnitAperatureLocation uses to express the pixel rectangle relative to the screen. Three flags
 * tell consumers whether the pick goes to filtered layers, non-filtered layers or DataTips.
 * ComputePolySeg turns the model rectangle into a PolySeg.
 */
using System;
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.SnapIn;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Logging;
using Brimeto.Vce;

namespace Brimeto.Sdk.UI
{
	public class PickAperature : IPickAperature, IPolyseg, IHorizontalPolyseg, IVerticalPolyseg
	{
		#region Basic Class Members
		
		protected Limits3D m_ModelAperature;
		protected Limits3D m_PixelAperature;
		/// <summary>
		/// Window size in pixels, taken from the view by the public constructors; the protected
		/// constructor leaves both at zero, so they must be set before UnitAperatureLocation is
		/// read.
		/// </summary>
		protected double m_ScreenWidth, m_ScreenHeigth;

		public Point3D ptMin
		{
			get { return m_ModelAperature.ptMin; }
		}
		
		public Point3D ptMax
		{
			get { return m_ModelAperature.ptMax; }
		}

		public Point3D ptPixelMin
		{
			get { return m_PixelAperature.ptMin; }
		}

		public Point3D ptPixelMax
		{
			get { return m_PixelAperature.ptMax; }
		}

		/// <summary>
		/// Scales only the model Y values and leaves the pixel rectangle alone, so the two no
		/// longer match by conversion; for example ptMin.Y 10 with exaggeration 2 becomes 20.
		/// </summary>
		public void ScaleY( double VerticalExaggeration )
		{
			m_ModelAperature.ptMin.Y *= VerticalExaggeration;
			m_ModelAperature.ptMax.Y *= VerticalExaggeration;
		}
        
		public Limits3D UnitAperatureLocation
		{
			get
			{
				double m_dobjViewCenterWidth = (m_PixelAperature.ptMin.X + m_PixelAperature.ptMax.X) / 2.0;
				double m_dobjViewCenterHeight = (m_PixelAperature.ptMin.Y + m_PixelAperature.ptMax.Y) / 2.0;
				// The pixel center is shifted to the screen center and scaled by width; for
				// example center X 300 on width 800 gives (300-400)/800*2 = -0.25.
				double m_aperatureX = (m_dobjViewCenterWidth - m_ScreenWidth / 2.0) / m_ScreenWidth * 2.0;
				// Same shift for Y, but with a factor of 15 instead of 2; center Y 300 on height
				// 600 gives 0.
				double m_aperatureY = (m_dobjViewCenterHeight - m_ScreenHeigth / 2.0) / m_ScreenHeigth * 15.0;
				// This is the full pixel width over the screen width, and it is applied on each
				// side of the center; a width of 80 on 800 gives 0.1, so with the -0.25 center
				// above X spans -0.35 to -0.15, with Z fixed at 1.
				double m_aperatureDeltaX = (m_PixelAperature.ptMax.X - m_PixelAperature.ptMin.X) / m_ScreenWidth;
				double m_aperatureDeltaY = (m_PixelAperature.ptMax.Y - m_PixelAperature.ptMin.Y) / m_ScreenHeigth;
				return new Limits3D( new Point3D(m_aperatureX - m_aperatureDeltaX, m_aperatureY - m_aperatureDeltaY, 1), new Point3D(m_aperatureX + m_aperatureDeltaX, m_aperatureY + m_aperatureDeltaY, 1) );
			}
		}

		public Limits3D ModelAperatureLocation
		{
			get
			{
				return m_ModelAperature;
			}
		}

		public Limits3D PixelAperatureLocation
		{
			get
			{
				return m_PixelAperature;
			}
		}
        #endregion

		#region Extended Class Members
        
		/// <summary>
		/// Set this to true if it should be passed to filtered layers
		/// </summary>
		private bool _IsFilteredPick;
		public bool IsFilteredPick
		{
			get { return _IsFilteredPick; }
			set { _IsFilteredPick = value; }
		}

		/// <summary>
		/// Set this to true if it should be passed to non-filtered layers
		/// </summary>
		private bool _IsPick;
		public bool IsPick
		{
			get { return _IsPick; }
			set { _IsPick = value; }
		}

		/// <summary>
		/// Set this to true if it should be passed to DataTips
		/// </summary>
		private bool _IsDataTipPick;
		public bool IsDataTipPick
		{
			get { return _IsDataTipPick; }
			set { _IsDataTipPick = value; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		protected PickAperature()
		{
			m_PixelAperature = default(Limits3D);
			m_ModelAperature = default(Limits3D);
			IsFilteredPick = false;
			IsDataTipPick = false;
			IsPick = false;
			m_ScreenHeigth = 0.0;
			m_ScreenWidth = 0.0;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public PickAperature( IViewBase window, Point mouseStartPixel, Point mouseEndPixel )
		{
			// Orders the drag corners so that ptMin holds the smaller X and Y whatever the drag
			// direction; for example start (50,20) and end (10,40) give min (10,20) and max
			// (50,40).
			m_PixelAperature = new Limits3D(
			  new Point3D(Math.Min(mouseStartPixel.X, mouseEndPixel.X), Math.Min(mouseStartPixel.Y, mouseEndPixel.Y)),
			  new Point3D(Math.Max(mouseStartPixel.X, mouseEndPixel.X), Math.Max(mouseStartPixel.Y, mouseEndPixel.Y)));

			///additional (redundant) setting of parameters
			IsFilteredPick = false;
			IsDataTipPick = false;
			IsPick = false;
			m_ScreenHeigth = window.Height;
			// Must run after the pixel rectangle is set, because the model corners are converted
			// from the already ordered pixel corners.
			m_ModelAperature = new Limits3D( window.ConvertPageToProject(m_PixelAperature.ptMin), window.ConvertPageToProject(m_PixelAperature.ptMax) );
			m_ScreenWidth = window.Width;
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        public PickAperature(IViewBase window, Point3D mouseStartModel, Point3D mouseEndModel)
        {
            // Unlike the pixel constructor, this one does not reorder the corners; the model
            // points are stored as given and their page conversions are used directly.
            Point3D mouseStartPixel = window.ConvertProjectToPage(mouseStartModel, true);
            Point3D mouseEndPixel = window.ConvertProjectToPage(mouseEndModel, true);
            // Z is forced to 1 on both pixel corners, whatever the conversion returned.
            mouseStartPixel.Z = 1;
            mouseEndPixel.Z = 1;

            m_ModelAperature = new Limits3D(mouseStartModel, mouseEndModel);

            ///additional (redundant) setting of parameters
            IsFilteredPick = false;
            IsDataTipPick = false;
            IsPick = false;
            m_ScreenHeigth = window.Height;
            m_PixelAperature = new Limits3D(mouseStartPixel, mouseEndPixel);
            m_ScreenWidth = window.Width;
        }

		/// <summary>
		/// Returns a PolySeg version of this aperature.
		/// </summary>
		/// <returns>
		/// A polyseg version of this aperature.
		/// </returns>
		public PolySeg ComputePolySeg()
		{
			PolySeg apertureDisplayPS = new PolySeg();
			// The shape is built only from the model rectangle's vertices, so any ScaleY applied
			// earlier is reflected in it.
			apertureDisplayPS.Add(m_ModelAperature.Vertices);
			return apertureDisplayPS;
		}
		#endregion // Extended Class Members

        #region IPolyseg implementation

        public PolySeg ComputePolySeg(ICoordinateSystemDefinition csd)
        {
            return null;
        }

        #endregion

        #region IVerticalPolyseg

        public PolySeg ComputeVerticalPolySeg()
        {
            return null;
        }

        #endregion
    }
}

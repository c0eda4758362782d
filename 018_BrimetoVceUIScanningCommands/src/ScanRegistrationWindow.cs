/*
 * A 3D window shows the point clouds of chosen scan stations and can save and restore its display
 * through a serializable state object. SetStations resolves station serials through the project
 * concordance and collects each station's scan serials, each paired with that station's color. It
 * hands both to the underlying HoopsControls view, or shows every exposed point cloud region when
 * no serials are given. GetViewState snapshots camera, extents, translation, rotation, filter and
 * serial lists into a ScanRegistrationWindowState, and SetViewState replays such a snapshot in a
 * fixed order. Three UI event subscriptions are made in the constructor and removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.Results;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.BaseCommands.Settings;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
	[ViewWindow(true), Guid("16378547-B2E9-4E63-9B8C-B21F169394DB")]
	public partial class ScanRegistrationWindow : Hoops3dView
	{
		/// <summary>
		/// Serials of the stations that resolved in SetStations or were restored by SetViewState;
		/// StationList exposes this live list and the state constructor copies it.
		/// </summary>
		private List<uint> _StationList = new List<uint>();
		private ScanWindowType _RegistrationWindowType;

		/// <summary>
		/// Dispose removes exactly these three handlers, so any subscription added here needs a
		/// matching removal there; removal with a new delegate works because delegates compare
		/// equal by target and method.
		/// </summary>
		public ScanRegistrationWindow() : base(Brimeto.Vce.Graphics.GraphicCacheType.Space3dCache)
		{
			InitializeComponent();
			UIEvents.BeforeDataProcessing += new Brimeto.Sdk.UI.UIEventHandler(UIEvents_BeforeDataProcessing);
			UIEvents.AfterDataProcessing += new Brimeto.Sdk.UI.UIEventHandler(UIEvents_AfterDataProcessing);
			UIEvents.ProjectSettingsChanged += new Brimeto.Sdk.UI.UIEventHandler(UIEvents_ProjectSettingsChanged);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		#region Properties

		public override bool CanClose
		{
			// The getter returns true whatever value was passed to the setter.
			get { return true; }
			set { base.CanClose = value; }
		}
		/// <summary>
		/// Specifies the window type of this scan registration window
		/// </summary>
		public ScanWindowType RegistrationWindowType
		{
			get { return _RegistrationWindowType; }
			set { _RegistrationWindowType = value; }
		}

		#endregion

		#region Methods - WinForms overrides

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		#endregion

		/// <summary>
		///	Determines the center of the selected point clouds
		/// </summary>
		public Point3D CenterPoint()
		{
			Brimeto.Vce.UI.HoopsControls.Hoops3dView view = this.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView;
			// View is cast with as, so a missing view or one of another type yields
			// Point3D.Undefined rather than an exception.
			if (view == null)
				return Point3D.Undefined;
			return view.ComputeCenterPoint(false);
		}

		/// <summary>
		///	Pause Hoops from updating the graphics
		/// </summary>
		public void PauseGraphics(bool pause)
		{
			Brimeto.Vce.UI.HoopsControls.Hoops3dView view = this.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView;
			if (view != null)
			{
				// Nothing happens when View is not a HoopsControls Hoops3dView, so a pause request
				// can be silently ignored.
				view.SuppressHoopsUpdate(pause);
			}
		}

		public List<uint> StationList
		{
			get { return _StationList; }
		}

		/// <summary>
		/// Sets the stations serial numbers whose point clouds should be displayed in the window
		/// </summary>
		/// <param name="stationColors">Colors to use for the scans the stations</param>
		/// <param name="useScanColor">True to use the scan color rather than the station color</param>
		public void SetStations(uint[] serials, Color[] stationColors, bool useScanColor, bool zoomExtents)
		{
			// Returning here leaves _StationList untouched, so the previous stations stay listed
			// when there is no usable view.
			Brimeto.Vce.UI.HoopsControls.Hoops3dView view = this.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView;
			if (view == null)
				return;

			_StationList.Clear();
			List<uint> serialsForView = new List<uint>();

			//need to combine all the station scan serials
			List<uint> scanSerials = new List<uint>();
			List<Color> scanColors = new List<Color>();

			// With no serials, only serialsForView is filled and the scan lists stay empty; with
			// serials, serialsForView stays empty, so exactly one of the two view calls below
			// receives data.
			if (serials.Length == 0)
			{
				//Add all connected ExposedPointCloudRegions instead
				foreach (IExposedPointCloudRegion epr in Brimeto.Vce.Data.Scanning.ExposedPointCloudRegionContainer.GetInstance(Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).OfType<IExposedPointCloudRegion>())
					serialsForView.Add(epr.SerialNumber);
			}

			// j advances for every serial, even one that is not a station, so the color index
			// always equals the serial index. stationColors needs at least as many entries as
			// serials. Example: serials {10, 20} and colors {red, blue}, where 10 is not a
			// station: 20's scans still get blue.
			for (int i = 0, j = 0; i < serials.Length; i++)
			{
				Color stationColor = stationColors[j];
				uint serial = serials[i];
				// A serial that is not a PointCloudStation gives null here and is skipped, so it
				// never enters _StationList.
				PointCloudStation pcs = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(serial) as Brimeto.Vce.Data.Scanning.PointCloudStation;
				if (pcs != null)
				{
					_StationList.Add(serial);
					using (IEnumerator<Brimeto.Vce.Interfaces.PointCloud.IPointCloudScan> eScan = pcs.Scans.Cast<Brimeto.Vce.Interfaces.PointCloud.IPointCloudScan>().GetEnumerator())
					{
						while (eScan.MoveNext())
						{
							// The direct cast throws InvalidCastException for any scan whose
							// implementation is not PointCloudScan.
							PointCloudScan scan = (PointCloudScan)eScan.Current;
							scanSerials.Add(scan.SerialNumber);
							// scanSerials and scanColors stay parallel: a station with three scans
							// adds three copies of its color.
							scanColors.Add(stationColor);
						}
					}
				}
				j++;
			}

			// zoomExtents is passed only to the second call, after the scan serials are in place.
			view.SetSpecificScanSerialsForView(scanSerials.ToArray(), scanColors.ToArray(), useScanColor);
			view.SetSpecificSerialsForView(serialsForView.ToArray(), zoomExtents);

			view.Refresh();
		}

		/// <summary>
		/// Zoom the view to show everything that is currently shown
		/// </summary>
		public void ZoomExtents()
		{
			Brimeto.Vce.UI.HoopsControls.Hoops3dView view = this.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView;
			if (view != null)
			{
				view.ZoomExtents();
			}
		}

		/// <summary>
		/// Always returns true, even when there is no view. A null container clears the
		/// specific-serial data and ignores filter; otherwise only the filter is applied and the
		/// container itself is not used.
		/// </summary>
		public bool ConnectToView(IMemberManagement container, uint filter)
		{
			Brimeto.Vce.UI.HoopsControls.Hoops3dView view = this.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView;
			if (view != null)
			{
				if (container == null)
				{
					view.UniqueDataForView = null;
					view.UseSpecificSerials = false;
				}
				else
				{
					view.ViewFilter = filter;
				}
			}
			return true;
		}

		#region Methods - Memento Support

		/// <summary>
		/// Gets the state of the view
		/// </summary>
		public override IViewState GetViewState()
		{
			return new ScanRegistrationWindowState(this);
		}

		public override void SetViewState(IViewState State)
		{
			// Every failure in the restore, including the InvalidOperationExceptions thrown below,
			// is swallowed by the empty catch, which can leave the view partly restored.
			try
			{
				ScanRegistrationWindowState state = State as ScanRegistrationWindowState;
				if (state != null)
				{
					if (this.View != null)
					{
						// If View is some other type, view is null and the first use throws, which
						// the outer catch absorbs.
						Brimeto.Vce.UI.HoopsControls.Hoops3dView view = this.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView;

						//Set title first:
						this.Text = state.Title;
						this.RegistrationWindowType = state.RegistrationWindowType;

						//NOTE: ordering is very important here, so it is simpler to keep below
						//open/close borders
						this.ControlBox = true;

						//point cloud, Brimeto dimension and general serials stuff
						view.UseSpecificSerials = false;
						// UseSpecificSerials is reset before any serial list is reapplied, so a
						// state without lists shows everything.
						this._StationList.Clear();
						if (state.SpecificStationSerials != null)
							this._StationList.AddRange(state.SpecificStationSerials);
						if (state.SpecificScanSerials != null)
						{
                            // Scan serials are restored only when their colors were saved too.
                            if (state.SpecificScanSerialColors != null)
                            {
                                view.SetSpecificScanSerialsForView(state.SpecificScanSerials, state.SpecificScanSerialColors, state.UseSpecificScanColors);
                            }
						}
						if (state.SpecificSerials != null)
						{
                            view.SetSpecificSerialsForView(state.SpecificSerials, true);
						}
						// The limit box serial is set before activation, and activation runs only
						// for an active box, so an inactive saved box does not switch off a box
						// already active.
						this.LimitBoxSerial = state.LimitBoxSerial;
						if (state.LimitBoxActive)
						{
							view.ActivateLimitBox(state.LimitBoxActive, false);
						}
						view.VerticalScale = state.VerticalScale;
						view.VerticalTranslation = state.VerticalTranslation;

						if (state.ModellingMatrix != null)
						{
							view.SetModellingMatrix(state.ModellingMatrix);
						}

						//view filter
						try
						{
							// If the setter rejects the saved filter with ArgumentException, the
							// project's default view filter is used instead.
							this.ViewFilter = state.ViewFilterSerialNumber;
						}
						catch (ArgumentException)
						{
							ViewFilterCollection vfCol = (ViewFilterCollection)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.ViewFilterContainerName);
							this.ViewFilter = vfCol.DefaultViewFilterSerial;
						}
						catch (System.AccessViolationException)
						{
							// The rethrown exception is caught by the outer empty catch, so
							// restoration silently stops here.
							throw new InvalidOperationException("It looks like the access violation bug has been fixed! Now we can fix up this code so that when a view filter doesn't exist anymore, it is set to the default. Try deleting a view filter and see if this happens again.");
						}
						//- camera and world extents
						view.SetWorldExtents(state.LowerLeftX, state.LowerLeftY, state.UpperRightX, state.UpperRightY, true);
						// Camera position and target are shifted by the change in view translation
						// since the snapshot, which keeps them on the same data. Example: saved
						// TranslateX 100, current 150 and saved camera X 10 gives 10 - (150 - 100)
						// = -40.
						view.SetCamera(
							new Point3D(
								state.cameraPosition.X - (view.ViewCache.Transform.TranslateX - state.TranslateX),
								state.cameraPosition.Y - (view.ViewCache.Transform.TranslateY - state.TranslateY),
								state.cameraPosition.Z - (view.ViewCache.Transform.TranslateZ - state.TranslateZ)
							),
							new Point3D(
								state.cameraTarget.X - (view.ViewCache.Transform.TranslateX - state.TranslateX),
								state.cameraTarget.Y - (view.ViewCache.Transform.TranslateY - state.TranslateY),
								state.cameraTarget.Z - (view.ViewCache.Transform.TranslateZ - state.TranslateZ)
							),
							state.cameraUpVector, state.cameraWidth, state.cameraHeight, state.cameraProjection);

						// A projection string that begins with the initial display marker is
						// followed by SetProjection(false).
						if (state.cameraProjection.StartsWith(Brimeto.Sdk.Core.Constants.InitialDisplayString))
							view.SetProjection(false);

						view.SetAlternateRotationOrigin(state.AlternateRotationOrigin, state.RotationOrigin);
						if (state.Rotation != null)
						{
							view.Rotation = state.Rotation;
						}
						view.Alpha = state.Alpha;
						view.Beta = state.Beta;
						// A saved zoom-window mode is restored as zoom extents and the current
						// command is cancelled, so the window does not reopen in that interactive
						// mode.
						if (state.LeftMouseMode == LeftMouseModeType.ZoomWindow)
						{
							view.SetLeftMouseModeOperater(LeftMouseModeType.ZoomExtents);
							BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(Brimeto.Sdk.UI.ExecuteCommandPromptType.CancelCommand);
						}
						else
							view.SetLeftMouseModeOperater(state.LeftMouseMode);

						// The display is redrawn once, after every setting has been applied.
						view.UpdateDisplay();
					}
				}
				else if (State is Hoops3dView.Hoops3dViewState && this.View != null)
				{
					(this.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView).UseSpecificSerials = false;
					// A plain Hoops3dViewState carries no serial lists, so specific serials are
					// turned off before the base class restores it.
					base.SetViewState(State);
				}
				else
				{
					throw new InvalidOperationException("Attempting to revert to an ExodusScanRegistrationView state with something unknown");
				}
			}
			catch (Exception)
			{
			}
		}

		#endregion

		#region Methods - IDisposable Members

		/// <summary>
		/// see base class
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Returning early on a second Dispose keeps the handlers from being removed twice and
			// base.Dispose from running again.
			if (this.IsDisposed)
				return;

			if (disposing)
			{
				UIEvents.ProjectSettingsChanged -= new Brimeto.Sdk.UI.UIEventHandler(UIEvents_ProjectSettingsChanged);
				UIEvents.BeforeDataProcessing -= new Brimeto.Sdk.UI.UIEventHandler(UIEvents_BeforeDataProcessing);
				UIEvents.AfterDataProcessing -= new Brimeto.Sdk.UI.UIEventHandler(UIEvents_AfterDataProcessing);
			}

			base.Dispose(disposing);
			
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}

	/// <summary>
	/// Public fields hold the snapshot so it can be serialized; the constructor fills them from a
	/// live window and SetViewState reads them back.
	/// </summary>
	[Serializable]
	public class ScanRegistrationWindowState : ViewState
	{
		public ScanWindowType RegistrationWindowType;
		public string Title;

		public uint[] SpecificStationSerials; //to allow reopening of a Scan Registration window with previously accessed stations high lighted
		public uint[] SpecificSerials; //defaults to using all of the points for reasons of optimization in Hoops
		public uint[] SpecificScanSerials; //defaults to using all of the points for reasons of optimization in Hoops

		public Color[] SpecificScanSerialColors;

        public bool UseSpecificScanColors;

		#region Camera state information

		public Point3D cameraPosition;
		public Point3D cameraTarget;
		public Point3D cameraUpVector;

		public double cameraWidth;
		public double cameraHeight;
		/// <summary>
		/// Tested with StartsWith during restore to decide whether SetProjection(false) is applied.
		/// </summary>
		public string cameraProjection;

		#endregion

		public double VerticalScale;
		public double VerticalTranslation;

		public double[] ModellingMatrix;

		#region World coordinates of the viewflower

		public double LowerLeftX;
		public double LowerLeftY;
		public double UpperRightX;
		public double UpperRightY;

		#endregion

		/// <summary>
		/// The view translation at snapshot time; SetViewState compares it with the current
		/// translation to shift the camera.
		/// </summary>
		public double TranslateX;
		public double TranslateY;
		public double TranslateZ;

		public bool AlternateRotationOrigin;
		public double[] RotationOrigin;

		public double[] Rotation;

		public double Alpha;
		public double Beta;

		/// <summary>
		/// World units per pixel: summed world width and height divided by summed client width and
		/// height. Example: world 200 by 100 on an 800 by 400 client gives 300 / 1200 = 0.25.
		/// </summary>
		public double dWdD;

		public uint ViewFilterSerialNumber;

		public LeftMouseModeType LeftMouseMode;

		/// <summary>
		/// Defaults used only if the constructor below is bypassed, as by deserialization.
		/// </summary>
		public bool LimitBoxActive = false;
		public uint LimitBoxSerial = 0;

		public ScanRegistrationWindowState(ScanRegistrationWindow View)
			: base(View)
		{
			Brimeto.Vce.UI.HoopsControls.Hoops3dView hView;
			this.RegistrationWindowType = View.RegistrationWindowType;

			// hView is used without a null check, so a window whose View is not a HoopsControls
			// Hoops3dView makes this constructor throw NullReferenceException.
			hView = View.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView;

			VerticalScale = hView.VerticalScale;
			VerticalTranslation = hView.VerticalTranslation;

			ModellingMatrix = hView.GetModellingMatrix();
			LowerLeftX = hView.WorldLeft;
			LowerLeftY = hView.WorldBottom;
			UpperRightX = hView.WorldRight;
			UpperRightY = hView.WorldTop;
			TranslateX = hView.ViewCache.Transform.TranslateX;
			TranslateY = hView.ViewCache.Transform.TranslateY;
			TranslateZ = hView.ViewCache.Transform.TranslateZ;
			AlternateRotationOrigin = hView.HoopsPanel.ShowRotationOrigin;
			RotationOrigin = hView.HoopsPanel.RotationOrigin;
			// Fills all six camera fields through out parameters; SetViewState passes them back
			// after translation correction.
			hView.GetCamera(out cameraPosition, out cameraTarget, out cameraUpVector, out cameraWidth, out cameraHeight, out cameraProjection);
			Rotation = hView.Rotation;
			Alpha = hView.Alpha;
			Beta = hView.Beta;

			// The 0.01 fallback avoids dividing by zero when the window has no size; the check
			// uses Width and Height while the division uses ClientRectangle.
			if (View.Width > 0 && View.Height > 0)
			{
				//set the tolerance
				this.dWdD = (Math.Abs(UpperRightX - LowerLeftX) + Math.Abs(UpperRightY - LowerLeftY)) / (View.ClientRectangle.Width + View.ClientRectangle.Height);
			}
			else
				this.dWdD = 0.01;
			this.ViewFilterSerialNumber = View.ViewFilter;

			this.Title = View.Text;
			// ToArray copies the stations, so later changes to the window's list do not alter this
			// snapshot.
			this.SpecificStationSerials = View.StationList.ToArray();
			this.SpecificSerials = hView.GetSpecificSerialsForView();
			this.SpecificScanSerials = hView.GetSpecificScanSerialsForView();
			this.SpecificScanSerialColors = hView.GetSpecificScanSerialColors();
			this.UseSpecificScanColors = hView.UseSpecificScanColors;
			this.LeftMouseMode = hView.GetLeftMouseModeOperater();
			// Stored so SetViewState can reactivate the limit box identified by LimitBoxSerial.
			this.LimitBoxActive = hView.LimitBoxActive();
			this.LimitBoxSerial = View.LimitBoxSerial;
		}
	}
}

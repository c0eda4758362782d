/*
 * Pairs two coordinate edits, a from point and a to point, into one control that reports every
 * edit change through PointChanged. Each edit's ValueChanged handler first checks whether the
 * point came from the view assigned to the other edit. If so, it moves the point across and puts
 * its own edit back to the last valid value it held. The handler then records the new last valid
 * value and raises PointChanged. Callers read the pair through the validity flags and coordinate
 * getters, and steer input with SetFocus, Clear and the Enabled flags.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using Brimeto.Sdk.UI;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Results;
using Brimeto.Sdk.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;

using Brimeto.Vce.UI.Controls;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using System.Resources;

namespace Brimeto.Vce.UI.ScanningCommands
{
	[System.ComponentModel.ToolboxItem(false)]
	public class ScanPointPair : UserControl
	{
		ValueChangedEventHandler m_PointChanged;
		/// <summary>
		/// Subscribers are added and removed without a lock: each pass builds a new delegate from
		/// the current field and stores it only if no other thread changed the field meanwhile,
		/// retrying otherwise.
		/// </summary>
		public event ValueChangedEventHandler PointChanged
		{
			add
			{
				ValueChangedEventHandler oldValue;
				ValueChangedEventHandler tempValue = m_PointChanged;
				do
				{
					oldValue = tempValue;
					ValueChangedEventHandler newValue = (ValueChangedEventHandler)Delegate.Combine(oldValue, value);
					tempValue = Interlocked.CompareExchange(ref m_PointChanged, newValue, oldValue);
				}
				while (tempValue != oldValue);
			}
			remove
			{
				ValueChangedEventHandler oldValue;
				ValueChangedEventHandler tempValue = m_PointChanged;
				do
				{
					oldValue = tempValue;
					ValueChangedEventHandler newValue = (ValueChangedEventHandler)Delegate.Remove(oldValue, value);
					tempValue = Interlocked.CompareExchange(ref m_PointChanged, newValue, oldValue);
				}
				while (tempValue != oldValue);
			}
		}

		/// <summary>
		/// View ids that route a picked point: a point entered into the from edit from the view
		/// ToViewGuid names goes to the to edit, and the reverse for FromViewGuid; Guid.Empty turns
		/// routing off for that side.
		/// </summary>
		Guid fromViewGuid=Guid.Empty;
		public Guid FromViewGuid
		{
			get { return fromViewGuid; }
			set { fromViewGuid=value; }
		}
		Guid toViewGuid=Guid.Empty;
		public Guid ToViewGuid
		{
			get { return toViewGuid; }
			set { toViewGuid=value; }
		}

		/// <summary>
		/// A point counts as valid only when the edit reports it valid and none of X, Y or Z is
		/// NaN, so an edit holding an all-NaN point is invalid.
		/// </summary>
		public bool FromCoordinateValid
		{
			get 
			{
				if(!m_FromCoordinate.IsValid)
					return false;
				if(double.IsNaN(m_FromCoordinate.Coordinate.X) || double.IsNaN(m_FromCoordinate.Coordinate.Y) || double.IsNaN(m_FromCoordinate.Coordinate.Z))
					return false;
				return true;
			}
		}
		public bool ToCoordinateValid
		{
			get 
			{
				if(!m_ToCoordinate.IsValid)
					return false;
				if(double.IsNaN(m_ToCoordinate.Coordinate.X) || double.IsNaN(m_ToCoordinate.Coordinate.Y) || double.IsNaN(m_ToCoordinate.Coordinate.Z))
					return false;
				return true;
			}
		}
		public bool PairCoordinateValid
		{
			get { return FromCoordinateValid && ToCoordinateValid; }
		}
		public Point3D FromCoordinate
        {
			get { return m_FromCoordinate.Coordinate; }
		}
		public Point3D ToCoordinate
		{
			get { return m_ToCoordinate.Coordinate; }
		}

		public bool FromEnabled 
		{
			get { return m_FromCoordinate.Enabled; }
			set { m_FromCoordinate.Enabled=value; }
		}
		public bool ToEnabled 
		{
			get { return m_ToCoordinate.Enabled; }
			set { m_ToCoordinate.Enabled=value; }
		}

		/// <summary>
		/// The point is set in the to edit's own current result coordinate system, against the
		/// current project.
		/// </summary>
		public void UpdateToCoordinate(Point3D aPoint) 
		{
			m_ToCoordinate.SetCoordinate(aPoint, TheOffice.CurrentProject.VceCoreProject, m_ToCoordinate.ResultCoordinateSystem);
		}
		public void Clear()
		{
			m_ToCoordinate.Clear();
			m_FromCoordinate.Clear();
		}
		/// <summary>
		/// Focuses the first edit that still lacks a valid point; when both are valid, focus goes
		/// back to the from edit.
		/// </summary>
		public void SetFocus()
        {
			if(!FromCoordinateValid)
				m_FromCoordinate.Focus();
			else if(!ToCoordinateValid)
				m_ToCoordinate.Focus();
			else
				m_FromCoordinate.Focus();
		}

		public ScanPointPair()
        {
			// Both last-valid slots start as all-NaN points, meaning no valid value has been seen
			// yet.
			m_FromCoordinateUndefined = new Point3D(double.NaN, double.NaN, double.NaN);
			m_ToCoordinateUndefined = new Point3D(double.NaN, double.NaN, double.NaN);

			InitializeComponent();

			// Set after InitializeComponent so that it overrides the false value the designer
			// assigns.
			m_FromCoordinate.ShowElevationIf3D=true;
			m_ToCoordinate.ShowElevationIf3D=true;
		}
		/// <summary>
		/// The last valid coordinate each edit held, or an all-NaN point; used to put an edit back
		/// after its input has been routed to the other edit.
		/// </summary>
		Point3D m_FromCoordinateUndefined;
		Point3D m_ToCoordinateUndefined;

		private void FromCoordinateControl_ValueChanged(object sender, ValueChangedEventArgs e)
		{
			// Example: with ToViewGuid set to a view's id, a point picked in that view while the
			// from edit is active lands in the to edit, and the from edit reverts to its saved
			// point or is cleared.
			if(m_FromCoordinate.UniqueViewId==ToViewGuid)
			{
				if(ToViewGuid!=Guid.Empty)
				{
					if(!m_FromCoordinate.Coordinate.IsUndefined)
					{
						m_ToCoordinate.SetCoordinate(m_FromCoordinate.Coordinate, 
														TheOffice.CurrentProject.VceCoreProject, 
														m_FromCoordinate.ResultCoordinateSystem);
					}
					if(!m_FromCoordinateUndefined.IsUndefined)
						m_FromCoordinate.SetCoordinate(m_FromCoordinateUndefined, 
														TheOffice.CurrentProject.VceCoreProject, 
														m_FromCoordinate.ResultCoordinateSystem);
					else
						m_FromCoordinate.Clear();
				}
			}

			// The saved value is updated after any routing, so it matches what the from edit now
			// shows.
			if(FromCoordinateValid)
				m_FromCoordinateUndefined=m_FromCoordinate.Coordinate;
            else m_FromCoordinateUndefined = new Point3D(double.NaN, double.NaN, double.NaN);
			
			RaisePositionChanged(e);
		}

		private void ToCoordinateControl_ValueChanged(object sender, ValueChangedEventArgs e)
		{
			// Same routing as the from handler, with the two edits' roles swapped.
			if(m_ToCoordinate.UniqueViewId==FromViewGuid)
			{
				if(FromViewGuid!=Guid.Empty)
				{
					if(!m_ToCoordinate.Coordinate.IsUndefined)
					{
						m_FromCoordinate.SetCoordinate(m_ToCoordinate.Coordinate, 
														TheOffice.CurrentProject.VceCoreProject, 
														m_ToCoordinate.ResultCoordinateSystem);
					}
					if(!m_ToCoordinateUndefined.IsUndefined)
						m_ToCoordinate.SetCoordinate(m_ToCoordinateUndefined, 
														TheOffice.CurrentProject.VceCoreProject, 
														m_ToCoordinate.ResultCoordinateSystem);
					else
						m_ToCoordinate.Clear();
				}
			}
			if(ToCoordinateValid)
				m_ToCoordinateUndefined=m_ToCoordinate.Coordinate;
            else m_ToCoordinateUndefined = new Point3D(double.NaN, double.NaN, double.NaN);
			
			RaisePositionChanged(e);
		}

		/// <summary>
		/// Passes the edit's own event arguments on unchanged, with this control as the sender.
		/// </summary>
		protected virtual void RaisePositionChanged(ValueChangedEventArgs e)
        {
			if(m_PointChanged!=null)
				m_PointChanged(this, e);
		}

		protected override void Dispose( bool disposing )
        {
			if( disposing )
            {
				if (this.components != null) 
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private Brimeto.Vce.UI.Controls.CoordinateEdit m_ToCoordinate;
		private Brimeto.Vce.UI.Controls.CoordinateEdit m_FromCoordinate;
		private Brimeto.Vce.UI.Controls.StatusProvider statusProvider;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanPointPair));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_ToCoordinate = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.m_FromCoordinate = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.m_ToCoordinate, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.m_FromCoordinate, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // m_ToCoordinate
            // 
            this.m_ToCoordinate.BackColor = System.Drawing.Color.Transparent;
            this.m_ToCoordinate.ClientAreaText = "";
            this.m_ToCoordinate.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.m_ToCoordinate.DisplayPointID = true;
            resources.ApplyResources(this.m_ToCoordinate, "m_ToCoordinate");
            this.m_ToCoordinate.Name = "m_ToCoordinate";
            this.m_ToCoordinate.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Decimal;
            this.m_ToCoordinate.FormatProperty.SingleRevolutionMode = (int)Brimeto.Vce.Units.SingleRevolutionMode.Normal;
            this.m_ToCoordinate.UseVisualSnaps = true;
            this.m_ToCoordinate.RubberBoxCursorAngle = 0D;
            this.m_ToCoordinate.AutoTab = true;
            this.m_ToCoordinate.AutoTabInGrid = false;
            this.m_ToCoordinate.ShowElevationIf3D = false;
            this.m_ToCoordinate.TabsNeeded = 0;
            this.m_ToCoordinate.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ToCoordinateControl_ValueChanged);
            // 
            // m_FromCoordinate
            // 
            this.m_FromCoordinate.BackColor = System.Drawing.Color.Transparent;
            this.m_FromCoordinate.ClientAreaText = "";
            this.m_FromCoordinate.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.m_FromCoordinate.DisplayPointID = true;
            resources.ApplyResources(this.m_FromCoordinate, "m_FromCoordinate");
            this.m_FromCoordinate.Name = "m_FromCoordinate";
            this.m_FromCoordinate.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Decimal;
            this.m_FromCoordinate.FormatProperty.SingleRevolutionMode = (int)Brimeto.Vce.Units.SingleRevolutionMode.Normal;
            this.m_FromCoordinate.UseVisualSnaps = true;
            this.m_FromCoordinate.RubberBoxCursorAngle = 0D;
            this.m_FromCoordinate.AutoTab = true;
            this.m_FromCoordinate.AutoTabInGrid = false;
            this.m_FromCoordinate.ShowElevationIf3D = false;
            this.m_FromCoordinate.TabsNeeded = 0;
            this.m_FromCoordinate.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.FromCoordinateControl_ValueChanged);
            // 
            // ScanPointPair
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ScanPointPair";
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}

}

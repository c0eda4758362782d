/*
 * An abstract WinForms control that holds one georeferencing point pair. It pairs a "from" point
 * entry, which subclasses supply through fromPoint, with a "to" CoordinateEdit, three read-only
 * residual boxes, an enable check box and add/remove buttons. Child-control events are forwarded
 * as the pair's own events so the hosting panel can react. SetTransformation fills the residual
 * boxes, and UpdateStatusProviderMsg sets errors or warnings on the two entries.
 * InitializeComponent reads the abstract fromPoint, so a subclass's getter must already return a
 * control while the base constructor is running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.Controls;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.UI.ScanningCommands
{
	[ToolboxItem(false)]
	public abstract partial class GeoreferencingPointPair : UserControl
	{
		/// <summary>
		/// Lets the residual code take both SevenParameterTransform and IFrame through one
		/// signature.
		/// </summary>
		protected delegate Point3D TransformationDelegate(Point3D coordinate);

		/// <summary>
		/// Backing field for LastPointPair; its setter also refreshes the add button's visibility.
		/// </summary>
		protected bool m_LastPointPair;

		[DefaultValue("")]
		protected Guid m_SelectedSdeScanGuid;

		/// <summary>
		/// Supplies the units used to format residuals, the concordance for serial lookups and the
		/// raw data searched by FromFindPoint.
		/// </summary>
		protected Project mProject;

		protected internal CoordinateEdit toPoint;

		protected Button removeButton;

		protected Label hz1label;

		protected TextBox hz1ResidualBox;

		protected Button addButton;

		protected StatusProvider statusProvider;

		protected CheckBox enableCheckBox;

		protected IContainer components;

		protected GroupBox groupBox1;

		protected TableLayoutPanel tableLayoutPanel1;

		protected TextBox vtResidualBox;

		protected Label vtlabel;

		protected Panel panel2;

		protected Panel panel1;

		protected TableLayoutPanel tableLayoutPanel2;

		protected TableLayoutPanel tableLayoutPanel3;

		protected Panel panel3;

		protected Label hz2label;

		protected TextBox hz2ResidualBox;

		public abstract ICoordinateSystemDefinition LockedCoordinateSystem { get; set; }

		public abstract IViewSupportsCursor ClickWindow { get; }

		public abstract uint FromPointSerial { get; }

		public abstract void SetFromEntity(ISnapIn entity);

		/// <summary>
		/// The subclass-supplied from entry; InitializeComponent places it in column 0 of
		/// tableLayoutPanel3.
		/// </summary>
		protected abstract AnchoredMouseInputContainerDefault fromPoint { get; }

		public event EventHandler AddButtonClicked;

		public event EventHandler DeleteButtonClicked;

		public event EventHandler PairLeave;

		public event ValueChangedEventHandler FromPointChanged;

		public event EventHandler FromTextChanged;

		public event ValueChangedEventHandler ToPointChanged;

		public event EnterKeyPressedEventHandler FromEnterKeyPressed;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Restricts constraint snapping to Point entities only.
		/// </summary>
		protected IEnumerable<Type> TypeFilterForConstraints
		{
			get
			{
				return new Type[1] { typeof(Point) };
			}
		}

		public bool IsTabbed
		{
			get
			{
				if (toPoint != null && (int)toPoint.ExitKey == 36)
				{
					return true;
				}
				return false;
			}
		}

		protected GeoreferencingPointPair(Project project)
		{
			// Must run before the image assignments below, because it creates removeButton and
			// addButton.
			InitializeComponent();
			this.Leave += PairLeave;
			removeButton.Image = ThemeManager.GetImage(GetType().Assembly, "Brimeto.Vce.UI.ScanningCommands.Resources.removebutton.png", false);
			mProject = project;
			addButton.Image = ThemeManager.GetImage(GetType().Assembly, "Brimeto.Vce.UI.ScanningCommands.Resources.addbutton.png", false);
		}

		public ICoordinateSystemDefinition ResultCoordinateSystem
		{
			get
			{
				return toPoint.ResultCoordinateSystem;
			}
		}

		public bool EnableBoxChecked
		{
			get
			{
				return enableCheckBox.Checked;
			}
			set
			{
				enableCheckBox.Checked = value;
			}
		}

		public CoordinateEdit ToPoint
		{
			get
			{
				return toPoint;
			}
		}

		/// <summary>
		/// Focuses the from entry until it holds a valid coordinate, then moves focus to the to
		/// entry.
		/// </summary>
		public void FocusControl()
		{
			if (!FromCoordinateIsValid)
			{
				if (!fromPoint.Focused)
				{
					fromPoint.Focus();
				}
			}
			else if (!toPoint.Focused)
			{
				toPoint.Focus();
			}
		}

		public void SetTransformation(SevenParameterTransform transformation)
		{
			SetTransformation((Point3D coordinate) => transformation.TransformPoint(coordinate));
		}

		public void SetTransformation(IFrame transformation)
		{
			SetTransformation((Point3D coordinate) => transformation.PropagatePoint(coordinate));
		}

		/// <summary>
		/// Residuals are absolute per-axis differences between the transformed to coordinate and
		/// the from coordinate. Each failure path writes the project's undefined-value text to all
		/// three boxes, so none keeps a stale value.
		/// </summary>
		protected void SetTransformation(TransformationDelegate transformation)
		{
			string undefinedValue = mProject.Units.UndefinedValue;
			if (HasAllData)
			{
				if (transformation != null && ToCoordinateIsValid && FromCoordinateIsValid)
				{
					// Example: transformed to (100.5, 200.0, 10.2) minus from (100.0, 200.3, 10.0)
					// gives (0.5, -0.3, 0.2). The boxes then show 0.5 as easting, 0.3 as northing
					// and 0.2 as elevation.
					Vector3D vector3D = new Vector3D(transformation(ToCoordinate)) - new Vector3D(FromCoordinate);
					if (vector3D.Is3D)
					{
						// hz2 receives the X (easting) residual and hz1 the Y (northing) residual.
						hz2ResidualBox.Text = mProject.Units.Coordinate.Format(CoordinateType.Easting, Math.Abs(vector3D.X));
						hz1ResidualBox.Text = mProject.Units.Coordinate.Format(CoordinateType.Northing, Math.Abs(vector3D.Y));
						vtResidualBox.Text = mProject.Units.Coordinate.Format(CoordinateType.Elevation, Math.Abs(vector3D.Z));
					}
					else
					{
						hz2ResidualBox.Text = undefinedValue;
						vtResidualBox.Text = undefinedValue;
						hz1ResidualBox.Text = undefinedValue;
					}
				}
				else
				{
					hz1ResidualBox.Text = undefinedValue;
					hz2ResidualBox.Text = undefinedValue;
					vtResidualBox.Text = undefinedValue;
				}
			}
			else
			{
				hz1ResidualBox.Text = undefinedValue;
				hz2ResidualBox.Text = undefinedValue;
				vtResidualBox.Text = undefinedValue;
			}
		}

		/// <summary>
		/// Overwrites the to entry with its transformed coordinate and keeps its result coordinate
		/// system. It does nothing if the transform is null or the to coordinate is not 3D.
		/// </summary>
		public void TransformToCoordinate(SevenParameterTransform transformation)
		{
			if (transformation != null && ToCoordinateIsValid)
			{
				toPoint.SetCoordinate(transformation.TransformPoint(ToCoordinate), mProject, toPoint.ResultCoordinateSystem);
			}
		}

		public bool LastPointPair
		{
			get
			{
				return m_LastPointPair;
			}
			set
			{
				m_LastPointPair = value;
				UpdateAddButtonVisibility();
			}
		}

		protected void fromPoint_ValueChanged(object sender, ValueChangedEventArgs e)
		{
			UpdateAddButtonVisibility();
			RaiseFromPositionChanged(e);
		}

		/// <summary>
		/// Unlike the from handler, this one also re-evaluates the status messages on every value
		/// change.
		/// </summary>
		protected void toPoint_ValueChanged(object sender, ValueChangedEventArgs e)
		{
			UpdateAddButtonVisibility();
			RaiseToPositionChanged(e);
			UpdateStatusProviderMsg(sender);
		}

		/// <summary>
		/// Requires Parent to be a FlowLayoutPanel; the direct cast throws when it is not, and a
		/// null Parent throws too.
		/// </summary>
		public int ControlIndex
		{
			get
			{
				return ((FlowLayoutPanel)Parent).Controls.IndexOf(this);
			}
		}

		/// <summary>
		/// If either entry is blank, it clears both warnings and stops. Otherwise it checks the
		/// from side first: an unknown ID gives an error, and a found but non-3D point gives a
		/// warning. It then warns on a defined to coordinate that is not 3D.
		/// </summary>
		protected void UpdateStatusProviderMsg(object sender)
		{
			if (string.IsNullOrWhiteSpace(fromPoint.Text) || string.IsNullOrWhiteSpace(toPoint.Text))
			{
				statusProvider.SetWarning(fromPoint, string.Empty);
				statusProvider.SetWarning(toPoint, string.Empty);
				return;
			}
			if (!FromCoordinateIsValid)
			{
				if (FromFindPoint(fromPoint.Text) == null)
				{
					statusProvider.SetError(fromPoint, StrongTypedStringTable.GeoreferencingPoints_InvalidPointID);
					return;
				}
				statusProvider.SetError(fromPoint, string.Empty);
				if (!FromCoordinateIs3D)
				{
					statusProvider.SetWarning(fromPoint, StrongTypedStringTable.GeoreferencingPoints_ThisPointPairWillBeIgnored_2D);
					return;
				}
				statusProvider.SetError(fromPoint, string.Empty);
			}
			if (!ToCoordinate.IsUndefined)
			{
				if (!ToCoordinateIsValid)
				{
					statusProvider.SetWarning(toPoint, StrongTypedStringTable.GeoreferencingPoints_ThisPointPairWillBeIgnored);
				}
				else
				{
					statusProvider.SetError(fromPoint, string.Empty);
				}
			}
		}

		/// <summary>
		/// Each Raise helper skips the call when the event has no subscribers.
		/// </summary>
		protected void RaiseFromPositionChanged(ValueChangedEventArgs e)
		{
			if (this.FromPointChanged != null)
			{
				this.FromPointChanged(this, e);
			}
		}

		protected void RaiseFromTextChanged(EventArgs e)
		{
			if (this.FromTextChanged != null)
			{
				this.FromTextChanged(this, e);
			}
		}

		protected void RaiseFromKeyPressed()
		{
			if (this.FromEnterKeyPressed != null)
			{
				this.FromEnterKeyPressed(this);
			}
		}

		protected void RaiseToPositionChanged(ValueChangedEventArgs e)
		{
			if (this.ToPointChanged != null)
			{
				this.ToPointChanged(this, e);
			}
		}

		protected void addButton_Click(object sender, EventArgs e)
		{
			RaiseAddButtonClicked(e);
		}

		protected void enableCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Enables or disables both entries together. It then raises FromPointChanged as mouse
			// input so listeners recompute with the pair included or excluded.
			fromPoint.Enabled = (toPoint.Enabled = enableCheckBox.Checked);
			RaiseFromPositionChanged(new ValueChangedEventArgs(InputMethod.MouseInput));
		}

		protected void removeButton_Click(object sender, EventArgs e)
		{
			RaiseDeleteButtonClicked(e);
		}

		protected void RaiseAddButtonClicked(EventArgs e)
		{
			if (this.AddButtonClicked != null)
			{
				this.AddButtonClicked(this, e);
			}
		}

		protected void RaiseDeleteButtonClicked(EventArgs e)
		{
			if (this.DeleteButtonClicked != null)
			{
				this.DeleteButtonClicked(this, e);
			}
		}

		/// <summary>
		/// Scans every raw-data point serial, resolves each through the concordance, and returns
		/// the first IPoint whose ID matches the trimmed input, ignoring case. It returns null when
		/// nothing matches; a null pointId throws at Trim.
		/// </summary>
		internal ISnapIn FromFindPoint(string pointId)
		{
			using (IEnumerator<uint> enumerator = RawDataContainer.ProvideRawDataContainer(mProject).AllPoints.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					uint current = enumerator.Current;
					if (mProject.Concordance.Lookup(current) is IPoint point && string.Compare(pointId.Trim(), point.PointID, ignoreCase: true) == 0)
					{
						return point as ISnapIn;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Falls back to a point with double.MaxValue on every axis when FromPointSerial does not
		/// resolve to a Point.
		/// </summary>
		public virtual Point3D FromCoordinate
		{
			get
			{
				if (mProject.Concordance.Lookup(FromPointSerial) is Point point)
				{
					return point.Position;
				}
				return new Point3D(double.MaxValue, double.MaxValue, double.MaxValue);
			}
		}

		/// <summary>
		/// Accepts either a valid from entry or, failing that, a from coordinate that is 3D.
		/// </summary>
		public bool FromCoordinateIsValid
		{
			get
			{
				if (!fromPoint.IsValid)
				{
					return FromCoordinateIs3D;
				}
				return true;
			}
		}

		public bool FromCoordinateIs3D
		{
			get
			{
				return FromCoordinate.Is3D;
			}
		}

		public string ToPointID
		{
			get
			{
				return toPoint.PointID;
			}
		}

		public Point3D ToCoordinate
		{
			get
			{
				return toPoint.Coordinate;
			}
		}

		public uint ToPointSerial
		{
			get
			{
				return toPoint.PointSerialNumber;
			}
		}

		/// <summary>
		/// Only a full 3D to coordinate counts as valid.
		/// </summary>
		public bool ToCoordinateIsValid
		{
			get
			{
				return toPoint.Coordinate.Is3D;
			}
		}

		[Browsable(false)]
		public Guid SelectedSdeScanGuid
		{
			get
			{
				return m_SelectedSdeScanGuid;
			}
			set
			{
				// Stores the value first, then raises PropertyChanged with the property's name.
				m_SelectedSdeScanGuid = value;
				OnPropertyChanged("SelectedSdeScanGuid");
			}
		}

		/// <summary>
		/// True when at least one side is valid; HasAllData below needs both.
		/// </summary>
		public bool HasAnyData
		{
			get
			{
				if (!FromCoordinateIsValid)
				{
					return ToCoordinateIsValid;
				}
				return true;
			}
		}

		public bool HasAllData
		{
			get
			{
				if (FromCoordinateIsValid)
				{
					return ToCoordinateIsValid;
				}
				return false;
			}
		}

		/// <summary>
		/// Only Point entities are taken; any other entity leaves the to entry unchanged.
		/// </summary>
		public void SetToEntity(ISnapIn entity)
		{
			if (entity is Point point)
			{
				toPoint.Text = point.PointID;
				toPoint.PointSerialNumber = point.SerialNumber;
			}
		}

		/// <summary>
		/// Fills the client width minus the horizontal margins but never goes below MinimumSize.
		/// Example: 500 with margins 3 and 3 gives 494.
		/// </summary>
		public void ComputeNewWidth(int clientWidth)
		{
			Width = Math.Max(MinimumSize.Width, clientWidth - base.Margin.Left - base.Margin.Right);
		}

		/// <summary>
		/// Resets the to entry and residuals only; subclasses can override to clear their from
		/// entry.
		/// </summary>
		public virtual void Clear()
		{
			toPoint.Clear();
			vtResidualBox.Clear();
			hz2ResidualBox.Clear();
			hz1ResidualBox.Clear();
		}

		/// <summary>
		/// Keeps the pair visible when it sits inside a scrolling FlowLayoutPanel.
		/// </summary>
		protected void point_Enter(object sender, EventArgs e)
		{
			if (Parent is FlowLayoutPanel flowLayoutPanel)
			{
				flowLayoutPanel.ScrollControlIntoView(this);
			}
		}

		protected void fromToPoint_Leave(object sender, EventArgs e)
		{
			UpdateStatusProviderMsg(sender);
		}

		protected void fromText_Changed(object sender, EventArgs e)
		{
			UpdateAddButtonVisibility();
			RaiseFromTextChanged(e);
		}

		/// <summary>
		/// Refreshes button visibility before notifying listeners, then updates status for the
		/// key-pressed entry.
		/// </summary>
		protected void fromPoint_KeyPressed(object sender)
		{
			UpdateAddButtonVisibility();
			RaiseFromKeyPressed();
			UpdateStatusProviderMsg(sender);
		}

		/// <summary>
		/// Re-raises the control's Leave as PairLeave and passes the original sender through.
		/// </summary>
		protected void GeoreferencingPointPair_Leave(object sender, EventArgs e)
		{
			if (this.PairLeave != null)
			{
				this.PairLeave(sender, e);
			}
		}

		/// <summary>
		/// CallerMemberName fills the name when a property setter omits it.
		/// </summary>
		protected void OnPropertyChanged([CallerMemberName] string name = null)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns statusProvider, before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. from and to sit in columns 0 and 1 of tableLayoutPanel3, remove and add
		/// in columns 2 and 5. The enable box starts checked, and the residual boxes are read-only
		/// and out of the tab order. Layout stays suspended until all children are added.
		/// </summary>
		protected void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoreferencingPointPair));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.enableCheckBox = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.hz2label = new System.Windows.Forms.Label();
			this.hz2ResidualBox = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.hz1label = new System.Windows.Forms.Label();
			this.hz1ResidualBox = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.vtlabel = new System.Windows.Forms.Label();
			this.vtResidualBox = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.removeButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
			this.toPoint = new Brimeto.Vce.UI.Controls.CoordinateEdit();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.enableCheckBox, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// enableCheckBox
			// 
			resources.ApplyResources(this.enableCheckBox, "enableCheckBox");
			this.enableCheckBox.Checked = true;
			this.enableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enableCheckBox.Name = "enableCheckBox";
			this.enableCheckBox.UseVisualStyleBackColor = true;
			this.enableCheckBox.CheckedChanged += new System.EventHandler(enableCheckBox_CheckedChanged);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 2, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.hz2label);
			this.panel3.Controls.Add(this.hz2ResidualBox);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// hz2label
			// 
			resources.ApplyResources(this.hz2label, "hz2label");
			this.hz2label.Name = "hz2label";
			// 
			// hz2ResidualBox
			// 
			resources.ApplyResources(this.hz2ResidualBox, "hz2ResidualBox");
			this.hz2ResidualBox.Name = "hz2ResidualBox";
			this.hz2ResidualBox.ReadOnly = true;
			this.hz2ResidualBox.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.hz1label);
			this.panel1.Controls.Add(this.hz1ResidualBox);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// hz1label
			// 
			resources.ApplyResources(this.hz1label, "hz1label");
			this.hz1label.Name = "hz1label";
			// 
			// hz1ResidualBox
			// 
			resources.ApplyResources(this.hz1ResidualBox, "hz1ResidualBox");
			this.hz1ResidualBox.Name = "hz1ResidualBox";
			this.hz1ResidualBox.ReadOnly = true;
			this.hz1ResidualBox.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.vtlabel);
			this.panel2.Controls.Add(this.vtResidualBox);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// vtlabel
			// 
			resources.ApplyResources(this.vtlabel, "vtlabel");
			this.vtlabel.Name = "vtlabel";
			// 
			// vtResidualBox
			// 
			resources.ApplyResources(this.vtResidualBox, "vtResidualBox");
			this.vtResidualBox.Name = "vtResidualBox";
			this.vtResidualBox.ReadOnly = true;
			this.vtResidualBox.TabStop = false;
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.removeButton, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.fromPoint, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.addButton, 5, 0);
			this.tableLayoutPanel3.Controls.Add(this.toPoint, 1, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// removeButton
			// 
			resources.ApplyResources(this.removeButton, "removeButton");
			this.removeButton.FlatAppearance.BorderSize = 0;
			this.removeButton.Name = "removeButton";
			this.removeButton.UseVisualStyleBackColor = true;
			this.removeButton.Click += new System.EventHandler(removeButton_Click);
			// 
			// addButton
			// 
			resources.ApplyResources(this.addButton, "addButton");
			this.addButton.FlatAppearance.BorderSize = 0;
			this.addButton.Name = "addButton";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(addButton_Click);
			// 
			// toPoint
			// 
			resources.ApplyResources(this.toPoint, "toPoint");
			this.toPoint.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.HorzVert;
			this.toPoint.AutoTab = true;
			this.toPoint.AutoTabInGrid = false;
			this.toPoint.BackColor = System.Drawing.Color.Transparent;
			this.toPoint.ClientAreaText = "";
			this.toPoint.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
			this.toPoint.DisplayPointID = true;
			((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.toPoint.FormatProperty).SingleRevolutionMode = 2;
			this.toPoint.Name = "toPoint";
			this.toPoint.RubberBoxCursorAngle = 0.0;
			this.toPoint.ShowElevationIf3D = true;
			this.toPoint.StatusProvider = this.statusProvider;
			this.toPoint.TabsNeeded = 0;
			this.toPoint.UseVisualSnaps = false;
			this.toPoint.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(toPoint_ValueChanged);
			this.toPoint.Enter += new System.EventHandler(point_Enter);
			this.toPoint.Leave += new System.EventHandler(fromToPoint_Leave);
			// 
			// GeoreferencingPointPair
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "GeoreferencingPointPair";
			this.Leave += new System.EventHandler(GeoreferencingPointPair_Leave);
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

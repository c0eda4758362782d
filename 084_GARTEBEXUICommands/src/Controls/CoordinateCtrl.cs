/*
 * A WinForms user control that keeps a grid of instruction points, each row carrying an
 * InstructionData object, with a nested InstructionDataCtrl editor for the current instruction.
 * InitializeControl must run before any other member is used, because it creates the nested editor
 * that SetScale and SaveSetting call. The list properties rebuild their result from the grid rows
 * on every access. m_ProgramCheck is raised around values the control sets itself. An InputRule
 * set through SetInputRule presets the editor for the next point when append mode is on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.ForeignCad;

namespace GARTEBEX.UI.Commands.Controls
{
	public partial class CoordinateCtrl : System.Windows.Forms.UserControl
	{
		private Brimeto.Vce.Core.Components.Project m_Project;
		private HoopsPlanView m_Ctrl;
		private string m_ControlPosition;
		private bool m_IsLoaded;
		/// <summary>Append mode: new points go after the last row, and the input rule sets up the next one.</summary>
		private bool m_SetRuleData;
		/// <summary>Held while the control sets its own values (Programatic sets it).</summary>
		private bool m_ProgramCheck;
		/// <summary>Held while the rows are rebuilt (the list-changed event waits).</summary>
		private bool m_IsUpdating;
		private Point3D m_CenterPoint;
		private Point3D m_AnchorPoint;
		/// <summary>The point after the selected one (where the rubber line ends).</summary>
		private Point3D m_LastPoint;
		/// <summary>The elevation of the centre point (SetBaseElevation sets it).</summary>
		private double m_BasePointData;
		/// <summary>
		/// Multiplies X on adjustment and is set by SetScale; AdjustInverse divides by it, so a
		/// zero scale gives infinite coordinates.
		/// </summary>
		private double h_Scale;
		private double v_Scale;
		private InstructionData m_SelectedData;
		private GARTEBEX.UI.Commands.Controls.InstructionDataCtrl m_InstructionCtrl;
		private InputRule m_InputRule;
		private Brimeto.Vce.Geometry.Side m_Side;
		private const string DefaultCorridorKey = "CoordinateCtrl_DefaultCorridor";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btn_Add;
		private System.Windows.Forms.Button btn_Delete;
		private System.Windows.Forms.Label lbl_Title;
		private System.Windows.Forms.DataGridView dgv_List;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_No;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_Type;
		private Brimeto.Vce.UI.Controls.SelectEntity m_SelectEntity;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_InputMethod;
		private Brimeto.Vce.UI.Controls.CoordinateEdit m_CoordinateEdit;
		private System.Windows.Forms.Button btn_MoveUp;
		private System.Windows.Forms.Button btn_MoveDown;
		private System.Windows.Forms.Label lbl_InputMethod;
		private System.Windows.Forms.CheckBox chk_Option;
		/// <summary>addLineSegment: append mode (InitializeControl checks it, as clearing the list does).</summary>
		private System.Windows.Forms.CheckBox chk_AutoUpdate;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_Value;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_InstructionData;
		private System.Windows.Forms.Panel pn_Instruction;
		private System.Windows.Forms.Button btn_Clear;
		private System.Windows.Forms.CheckBox chk_Delta;

		public CoordinateCtrl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The event unhooking mirrors the subscriptions made in InitializeControl and runs only
		/// when components exists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((this.components != null))
				{
					m_CoordinateEdit.ShowGdiCursor -= coordinateEdit_ShowGdiCursor;
					m_SelectEntity.ShowGdiCursor -= coordinateEdit_ShowGdiCursor;
					UIEvents.ProjectSettingsChanged -= ProjectSettingsChanged;
					this.components.Dispose();
				}
			}
			m_InstructionCtrl?.Dispose();
			base.Dispose(disposing);
		}

		public void InitializeControl(Brimeto.Vce.Core.Components.Project project, string controlPosition, Brimeto.Vce.Geometry.Side side)
		{
			// The nested editor is created first because SetScale, called below, forwards to
			// m_InstructionCtrl and would fail on a null editor.
			InitializeInstructionDataCtrl();
			m_InstructionCtrl.InitializeControl(project, controlPosition, side);
			m_Project = project;
			m_ControlPosition = controlPosition;
			m_Side = side;
			m_CenterPoint = Point3D.Undefined;
			m_BasePointData = 0;
			chk_AutoUpdate.Checked = true;
			// The flag is raised so that handlers reacting to the coordinate change treat this
			// reset to zero as programmatic.
			m_ProgramCheck = true;
			m_CoordinateEdit.SetCoordinate(Point3D.Zero, m_Project, null);
			m_ProgramCheck = false;
			m_CoordinateEdit.StatusProvider = new Brimeto.Vce.UI.Controls.StatusProvider();
			m_SelectEntity.StatusProvider = new Brimeto.Vce.UI.Controls.StatusProvider();
			InitializeComboEditor(cb_InputMethod);
			InitializeControlType();
			// With no arguments, both scales return to 1.0, so a later adjustment leaves X and Y
			// unchanged.
			SetScale();
			// The combo is initialised first so that the stored index is applied to populated
			// items.
			LoadSetting();
			m_SelectEntity.AddTypeFilter(typeof(LinearEntity));
			m_CoordinateEdit.ShowGdiCursor += coordinateEdit_ShowGdiCursor;
			m_SelectEntity.ShowGdiCursor += coordinateEdit_ShowGdiCursor;
			UIEvents.ProjectSettingsChanged += ProjectSettingsChanged;
			// m_Ctrl stays null unless the active view is a sheet view whose inner view is a
			// HoopsPlanView.
			if (BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView is HoopsSheetView)
			{
				m_Ctrl = ((HoopsSheetView)BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView).View as HoopsPlanView;
			}
			else
			{
				m_Ctrl = null;
			}
		}

		private void InitializeInstructionDataCtrl()
		{
			this.m_InstructionCtrl = new GARTEBEX.UI.Commands.Controls.InstructionDataCtrl();
			this.m_InstructionCtrl.BackColor = global::System.Drawing.Color.Transparent;
			this.pn_Instruction.Controls.Add(this.m_InstructionCtrl);
			this.m_InstructionCtrl.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.m_InstructionCtrl.InstructionTypeChanged += InstructionCtrl_InstructionTypeChanged;
			this.m_InstructionCtrl.AutoSize = true;
			this.m_InstructionCtrl.Name = Brimeto.Vce.UI.UIManager.UIFramework.m_EmptyString;
		}

		private void LoadSetting()
		{
			// Without a project or a position there is no settings key. When no value is stored,
			// index 1 is used; for a position "Left", the key is "Left_ControlType".
			if (m_Project == null || string.IsNullOrEmpty(m_ControlPosition))
				return;
			Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings cSettings = Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.ProvideObject(m_Project);
			cb_InputMethod.SelectedIndex = cSettings.GetInt32(m_ControlPosition + "_ControlType", 1);
		}

		public void SaveSetting()
		{
			if (m_Project == null || string.IsNullOrEmpty(m_ControlPosition))
				return;
			Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings cSettings = Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.ProvideObject(m_Project);
			cSettings.SetInt32(m_ControlPosition + "_ControlType", cb_InputMethod.SelectedIndex);
			// The nested editor saves its own settings as well, which needs InitializeControl to
			// have run.
			m_InstructionCtrl.SaveSetting();
		}

		/// <summary>
		/// Z is dropped: (2, 3, 5) with hScale 10 and vScale 2 gives (20, 6, 0).
		/// </summary>
		public static Point3D CreateAdjustedPoint(Point3D p, double hScale, double vScale)
		{
			return new Point3D(p.X * hScale, p.Y * vScale, 0.0);
		}

		private Point3D Adjust(Point3D a)
		{
			return CreateAdjustedPoint(a, h_Scale, v_Scale);
		}

		private Point3D AdjustInverse(Point3D a)
		{
			// A round trip through Adjust and AdjustInverse restores X and Y but leaves Z at zero.
			return CreateAdjustedPoint(a, 1.0 / h_Scale, 1.0 / v_Scale);
		}

		public Point3D CenterPoint
		{
			get
			{
				return m_CenterPoint;
			}
		}

		public Point3D AnchorPoint
		{
			get
			{
				return m_AnchorPoint;
			}
		}

		public bool Programatic
		{
			set
			{
				m_ProgramCheck = value;
			}
		}

		/// <summary>
		/// Unlike SetBaseElevation, this clears the guard to false at the end rather than restoring
		/// its earlier value.
		/// </summary>
		public void SetCenterPoint(Point3D centerPoint)
		{
			m_ProgramCheck = true;
			m_CenterPoint = centerPoint;
			CoordinateLines();
			SetInstructionAnchor();
			m_ProgramCheck = false;
		}

		public void SetBaseElevation(double elevation)
		{
			bool flag = m_ProgramCheck;
			m_ProgramCheck = true;
			m_BasePointData = elevation;
			UpdateBaseElevation();
			m_ProgramCheck = flag;
		}

		/// <summary>
		/// Chains elevations down the rows: the first row gets the base elevation, and each later
		/// row gets the previous row's Elevation. With base 100 and rows at 102 and 99, the bases
		/// become 100 and 102. The list is rebuilt on every access, but it holds the same objects
		/// as the grid cells (the as cast requires a reference type), so the writes reach the rows.
		/// </summary>
		private void UpdateBaseElevation()
		{
			double oldElev = this.m_BasePointData;
			int listCount = this.InstructionDataList.Count;
			for (int i = 0; i < listCount; i += 1)
			{
				this.InstructionDataList[i].BaseElevation = oldElev;
				oldElev = this.InstructionDataList[i].Elevation;
			}
		}

		public void SetScale(double horizontalScale = 1.0, double verticalScale = 1.0)
		{
			h_Scale = horizontalScale;
			v_Scale = verticalScale;
			m_InstructionCtrl.SetScale(horizontalScale, verticalScale);
		}

		/// <summary>
		/// Instruction Data List.
		/// </summary>
		public List<InstructionData> InstructionDataList
		{
			get
			{
				// Rows that are the grid's new row, or whose cell holds no InstructionData, are
				// skipped, so list indices can differ from grid row indices.
				var list = new List<InstructionData>();
				foreach (DataGridViewRow r in dgv_List.Rows)
				{
					if ((r.IsNewRow == false))
					{
						var instData = r.Cells[col_InstructionData.Index].Value as InstructionData;
						if ((instData != null))
						{
							list.Add(instData);
						}
					}
				}
				return list;
			}
		}

		/// <summary>
		/// Instruction Point List.
		/// </summary>
		public List<Point3D> InstructionPointsList
		{
			get
			{
				var list = new List<Point3D>();
				foreach (var instData in InstructionDataList)
				{
					list.Add(instData.Point);
				}
				return list;
			}
		}

		/// <summary>
		/// Selected Instruction Data.
		/// </summary>
		public InstructionData SelectedInstructionData
		{
			get
			{
				return m_SelectedData;
			}
			set
			{
				// Matches by reference and selects only the first match; an unmatched value
				// changes nothing. The setter doesn't assign m_SelectedData itself.
				foreach (DataGridViewRow row in dgv_List.Rows)
				{
					if (((row.Cells[col_InstructionData.Index].Value as InstructionData) == value))
					{
						dgv_List.FirstDisplayedScrollingRowIndex = row.Index;
						row.Selected = true;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Input Method Index
		/// </summary>
		public int InputMethodIndex
		{
			get
			{
				return this.cb_InputMethod.SelectedIndex;
			}
			set
			{
				// An index at or beyond the item count is ignored. The guard keeps the change from
				// being handled as user input.
				if (value != this.cb_InputMethod.SelectedIndex)
				{
					if (this.cb_InputMethod.Items.Count > value)
					{
						bool check = m_ProgramCheck;
						m_ProgramCheck = true;
						this.cb_InputMethod.SelectedIndex = value;
						m_ProgramCheck = check;
					}
				}
			}
		}

		/// <summary>
		/// Before Instruction Selected
		/// </summary>
		public InstructionData BeforeSelectedInstruction
		{
			get
			{
				// Returns null when the selection is the first instruction, is null, or is not in
				// the list (IndexOf gives -1).
				var list = this.InstructionDataList;
				var index = list.IndexOf(m_SelectedData);
				if ((index > 0))
				{
					return list[index - 1];
				}
				return null;
			}
		}

		public void SetInputRule(Brimeto.Vce.Corridor.Corridor corridor, double station, uint levelSerial, Brimeto.Vce.Geometry.Side side)
		{
			this.m_InputRule = new InputRule(corridor, station, levelSerial, side);
			SetInputRuleData();
		}

		private void SetInputRuleData()
		{
			// Does nothing unless append mode is on.
			if ((m_SetRuleData == false))
			{
				return;
			}
			// With a centre-finding rule, the row is the index of the point about to be added;
			// otherwise it is the last existing one. With 3 instructions, these are 3 and 2.
			int row = -1;
			if (m_InputRule != null && m_InputRule.IsCenterFind)
			{
				row = this.InstructionDataList.Count();
			}
			else
			{
				row = this.InstructionDataList.Count() - 1;
			}
			// An empty list without a centre-finding rule gives -1 and stops here.
			if (row < 0)
			{
				return;
			}
			var inData = m_InputRule?.Setting(row);
			// With no rule, or no rule data for the row, the editor switches to
			// OffsetSlopeInstruction only when exactly one instruction exists.
			if ((inData == null))
			{
				if ((this.InstructionDataList.Count() == 1))
				{
					this.m_InstructionCtrl.ChangeInstructionType(typeof(OffsetSlopeInstruction));
				}
				return;
			}
			// The rule's code, instruction type, delta flag and percent flag are copied into the
			// nested editor for the next point.
			this.m_InstructionCtrl.Code = inData.m_Code;
			this.m_InstructionCtrl.ChangeInstructionType(inData.m_InstructionType);
			this.m_InstructionCtrl.IsDelta = inData.m_IsDelta;
			this.m_InstructionCtrl.IsPercent = inData.m_IsPercent;
		}
	}
}

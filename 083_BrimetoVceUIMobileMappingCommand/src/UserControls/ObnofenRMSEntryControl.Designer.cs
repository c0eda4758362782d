using System;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Interfaces.Units;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;

namespace Brimeto.Vce.UI.MobileMappingCommands.UserControls
{
    public class ObnofenRMSEntryControl : UserControl
    {
        private Nullable<DistanceTypeDescriptor.RelationalOperators> _relationOperator;

        private Project _project;

        public Color Color
        {
            get { return _camColor.Color; }
        }

        public double Rms
        {
            get
            {
                if (Project == null)
                {
                    return 0;
                }

                var value = _distanceEdit.Distance;
                if (double.IsNaN(value))
                {
                    return 0;
                }

                return Project.Units.Linear.Convert(
                    Project.Units.Linear.DisplayType,
                    value,
                    LinearType.Meter);
            }
        }

        public Nullable<DistanceTypeDescriptor.RelationalOperators> RelationOperator
        {
            get { return _relationOperator; }
            set
            {
                if (_relationOperator == value)
                {
                    return;
                }

                _relationOperator = value;
                switch (_relationOperator)
                {
                    case null:
                        _relationDescript.Text = String.Empty;
                        _distanceEdit.Visible = false;
                        break;

                    case DistanceTypeDescriptor.RelationalOperators.Equal:
                        _relationDescript.Text = StrongTable.ObnofenRMSEntryControl_RelationOP_EqualsTo;
                        break;

                    case DistanceTypeDescriptor.RelationalOperators.GreatorEqual:
                        _relationDescript.Text = StrongTable.ObnofenRMSEntryControl_RelationOP_GreatEqual;
                        break;

                    case DistanceTypeDescriptor.RelationalOperators.LessEqual:
                        _relationDescript.Text = StrongTable.ObnofenRMSEntryControl_RelationOP_LessEqual;
                        break;

                    case DistanceTypeDescriptor.RelationalOperators.None:
                        _relationDescript.Text = StrongTable.ObnofenRMSEntryControl_RelationOP_None;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public Project Project
        {
            get { return _project; }
            set { _project = value; }
        }

        public ObnofenRMSEntryControl()
        {
            InitializeComponent();
        }

        public ObnofenRMSEntryControl(Color color, double distance, Nullable<DistanceTypeDescriptor.RelationalOperators> relation, string rangeName, Project project)
            : this()
        {
            _camColor.Color = color;
            Project = project;
            RelationOperator = relation;
            if (!relation.HasValue)
            {
                _distanceEdit.Visible = false;
            }
            else
            {
                var dist = project.Units.Linear.Convert(LinearType.Meter, distance, project.Units.Linear.DisplayType);
                _distanceEdit.SetDistance(dist, project);

                _distanceUnit.Text = project.Units.Linear.DisplayType.ToString();
            }

            _camLabel.Text = rangeName;
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (_distanceEdit.Visible && double.IsNaN(_distanceEdit.Distance))
            {
                _statusProvider.SetError(_distanceEdit, StrongTable.ObnofenRMSEntryControl_Error_RmsNotANumber);
                e.Cancel = true;
            }
            else
            {
                _statusProvider.SetError(_distanceEdit, String.Empty);
            }

            base.OnValidating(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._camLabel = new System.Windows.Forms.Label();
            this._camColor = new UltraColorPicker();
            this._distanceEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this._relationDescript = new System.Windows.Forms.Label();
            this._rootTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this._distanceUnit = new System.Windows.Forms.Label();
            this._statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._camColor)).BeginInit();
            this._rootTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _camLabel
            // 
            this._camLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._camLabel.AutoSize = true;
            this._camLabel.Location = new System.Drawing.Point(5, 3);
            this._camLabel.Name = "_camLabel";
            this._camLabel.Size = new System.Drawing.Size(33, 9);
            this._camLabel.TabIndex = 0;
            this._camLabel.Text = "Cam1";
            // 
            // _camColor
            // 
            this._camColor.Color = System.Drawing.Color.Red;
            this._camColor.Location = new System.Drawing.Point(34, 5);
            this._camColor.Name = "_camColor";
            this._camColor.Size = new System.Drawing.Size(35, 15);
            this._camColor.TabIndex = 1;
            this._camColor.Text = "Red";
            // 
            // _distanceEdit
            // 
            this._distanceEdit.BackColor = System.Drawing.Color.Transparent;
            this._distanceEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Circle;
            this._distanceEdit.Location = new System.Drawing.Point(37, 5);
            this._distanceEdit.Name = "_distanceEdit";
            this._distanceEdit.ShowCircleCursor = false;
            this._distanceEdit.Size = new System.Drawing.Size(38, 39);
            this._distanceEdit.StatusProvider = null;
            this._distanceEdit.TabIndex = 0;
            // 
            // _relationDescript
            // 
            this._relationDescript.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._relationDescript.Location = new System.Drawing.Point(40, 3);
            this._relationDescript.Name = "_relationDescript";
            this._relationDescript.Size = new System.Drawing.Size(39, 9);
            this._relationDescript.TabIndex = 5;
            // 
            // _rootTableLayout
            // 
            this._rootTableLayout.AutoSize = true;
            this._rootTableLayout.ColumnCount = 5;
            this._rootTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._rootTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._rootTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._rootTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._rootTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._rootTableLayout.Controls.Add(this._camColor, 1, 0);
            this._rootTableLayout.Controls.Add(this._distanceEdit, 5, 0);
            this._rootTableLayout.Controls.Add(this._camLabel, 0, 0);
            this._rootTableLayout.Controls.Add(this._relationDescript, 0, 0);
            this._rootTableLayout.Controls.Add(this._distanceUnit, 4, 0);
            this._rootTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this._rootTableLayout.Location = new System.Drawing.Point(0, 0);
            this._rootTableLayout.Name = "_rootTableLayout";
            this._rootTableLayout.RowCount = 1;
            this._rootTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._rootTableLayout.Size = new System.Drawing.Size(41, 42);
            this._rootTableLayout.TabIndex = 4;
            // 
            // _distanceUnit
            // 
            this._distanceUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._distanceUnit.Location = new System.Drawing.Point(76, 0);
            this._distanceUnit.Name = "_distanceUnit";
            this._distanceUnit.Size = new System.Drawing.Size(39, 42);
            this._distanceUnit.TabIndex = 0;
            this._distanceUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ObnofenRMSEntryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._rootTableLayout);
            this.Name = "ObnofenRMSEntryControl";
            this.Size = new System.Drawing.Size(41, 42);
            ((System.ComponentModel.ISupportInitialize)(this._camColor)).EndInit();
            this._rootTableLayout.ResumeLayout(false);
            this._rootTableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label _camLabel;
        private UltraColorPicker _camColor;
        private Controls.DistanceEdit _distanceEdit;
        private System.Windows.Forms.Label _relationDescript;
        private Controls.StatusProvider _statusProvider;
        private System.Windows.Forms.TableLayoutPanel _rootTableLayout;
        private System.Windows.Forms.Label _distanceUnit;
    }
}

/*
 * Edits a device's manual calibration through three angle boxes and sends each user change
 * straight to an IDeviceCalibrationController. Typed edits, arrow keys and mouse-wheel steps all
 * end in Apply_Click, which reads all three boxes and sends one Manual CalibrationValues. The
 * editor owns the controller given to SetController: replacing it or disposing the editor
 * unsubscribes it and disposes it. The controller's CalibrationChanged event writes values back
 * through SetAngle, which skips angles that are unchanged. The box-to-value mapping is the same
 * throughout: _aviRoll holds heading, _aviYaw holds roll and _aviPitch holds pitch.
 */
using System;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.MobileMapping.CameraCalibration;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.UserControls
{
    /// <summary>
    /// The three AngularEdit boxes are built in InitializeComponent and share one ValueChanged
    /// handler, one KeyUp handler and one MouseWheel handler.
    /// </summary>
    public class CalibrationEditor : UserControl
    {
        /// <summary>
        /// Step in degrees for an Up or Down key press without Ctrl, or for one wheel notch without
        /// Ctrl; it is converted to radians before use.
        /// </summary>
        private const double _valueChangeWheelStep = 0.01;
        /// <summary>
        /// Finer step in degrees, used by the Left and Right keys, and by Up, Down or the wheel
        /// while Ctrl is held.
        /// </summary>
        private const double _valueChangeKeyStep = 0.001;
        /// <summary>
        /// Null until SetController is given a controller; Apply_Click relies on it being set.
        /// </summary>
        private IDeviceCalibrationController _controller;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _gpbTransform;
        private AngularEdit _aviPitch;
        private AngularEdit _aviYaw;
        private AngularEdit _aviRoll;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811: Potential unnecessary code", Justification = "Pending Review")]
        private StatusProvider _aviStatusProvider;
        private Label _lblMount;
        private Label _lblSurveyed;
        private Label _lblViewer;

        /// <summary>
        /// The heading property.
        /// </summary>
        /// <value>Heading, in degrees</value>
        public double Heading => _aviRoll.Angle;

        /// <summary>
        /// The roll property.
        /// </summary>
        /// <value>Roll, in degrees</value>
        public double Roll => _aviYaw.Angle;

        /// <summary>
        /// The pitch property.
        /// </summary>
        /// <value>pitch, in degrees</value>
        public double Pitch => _aviPitch.Angle;

        /// <summary>
        /// Constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Pending Review")]
        public CalibrationEditor()
        {
            // The SingleRevolutionMode settings below must come after InitializeComponent, because
            // the edits are created there.
            InitializeComponent();
            ((AngularEdit.AngularEditData)_aviYaw.EditData).SingleRevolutionMode = ConstructionValues.SingleRevolutionModeValues.Zero; // mount / viewer / surveyed
            ((AngularEdit.AngularEditData)_aviRoll.EditData).SingleRevolutionMode = ConstructionValues.SingleRevolutionModeValues.Zero; // mount / viewer / surveyed
            ((AngularEdit.AngularEditData)_aviPitch.EditData).SingleRevolutionMode = ConstructionValues.SingleRevolutionModeValues.Zero;
        }


        /// <summary>
        /// handle value changed event from aviPitch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AviPitch_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // ignore program sets
            var aviSource = (AngularEdit)sender;
            // Handles all three boxes; only a change caused by user input is applied, and any
            // other cause returns without sending anything.
            if (e.Cause != ValueChangedCause.UserInput)
            {
                return;
            }

            // An invalid entry in the box is not sent to the device.
            if (aviSource.IsValid == false)
            {
                return;
            }
            Apply_Click(aviSource);
        }

        /// <summary>
        /// handle key up on the angular edits
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyUp(object sender, KeyEventArgs e)
        {
            // Steps in degrees: Up and Down move 0.01, or 0.001 with Ctrl; Left and Right always
            // move 0.001; any other key returns without a change.
            var adjust = 0.0;

            switch (e.KeyCode)
            {
                case Keys.Down:
                    adjust = -((ModifierKeys & Keys.Control) == Keys.Control ? _valueChangeKeyStep : _valueChangeWheelStep);
                    break;
                case Keys.Left:
                    adjust = -_valueChangeKeyStep;
                    break;
                case Keys.Right:
                    adjust = _valueChangeKeyStep;
                    break;
                case Keys.Up:
                    adjust = (ModifierKeys & Keys.Control) == Keys.Control ? _valueChangeKeyStep : _valueChangeWheelStep;
                    break;
                default:
                    return;
            }

            // Converts degrees to radians, so an Up press without Ctrl adds 0.01 * pi / 180 ≈
            // 0.000175 to the angle.
            StepUp((AngularEdit)sender, adjust * System.Math.PI / 180);
        }

        /// <summary>
        /// handle mouse wheel event
        /// </summary>
        /// <param name="sender">AngularEdit</param>
        /// <param name="e">args</param>
        private void ValueChanged(object sender, MouseEventArgs e)
        {
            // Delta divided by the system scroll delta gives the number of notches; with a scroll
            // delta of 120, a Delta of 120 adds 0.01°, and a Delta of -240 with Ctrl subtracts
            // 0.002°, each converted to radians.
            var adjust = ((double)e.Delta / SystemInformation.MouseWheelScrollDelta) * ((ModifierKeys & Keys.Control) == Keys.Control ? _valueChangeKeyStep : _valueChangeWheelStep) * System.Math.PI / 180;

            StepUp((AngularEdit)sender, adjust);
        }

        /// <summary>
        /// Sets the controller
        /// </summary>
        /// <param name="controller">device calibration controller</param>
        public void SetController(IDeviceCalibrationController controller)
        {
            // Passing the controller that is already set does nothing, so it is not disposed and
            // subscribed again.
            if (controller == _controller)
            {
                return;
            }

            // The previous controller is unsubscribed and disposed before the new one is attached.
            RemoveController();

            if (controller != null)
            {
                AddController(controller);
            }
            else
            {
                // With no controller, all three boxes are reset to zero.
                SetAngle(_aviRoll, 0.0);
                SetAngle(_aviYaw, 0.0);
                SetAngle(_aviPitch, 0.0);
            }
        }

        /// <summary>
        /// set angle if different
        /// </summary>
        /// <param name="angularEdit">angular edit</param>
        /// <param name="angle">value</param>
        private void SetAngle(AngularEdit angularEdit, double angle)
        {
            // Exact comparison: the box is written only when the value differs, so a call with the
            // value already shown does nothing.
            if (angularEdit.Angle.CompareTo(angle) != 0)
            {
                // Reads the current project from the global office instance, so this needs a
                // current project to be open.
                angularEdit.SetAngle(angle, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
            }
        }

        /// <summary>
        /// Applies changes from controls to device
        /// </summary>
        /// <param name="aviSource">active angular edit</param>
        private void Apply_Click(AngularEdit aviSource)
        {
            if (aviSource.IsValid == false)
            {
                return;
            }

            // All three boxes are sent together, not just the one that was edited; the name joins
            // the manual-calibration label to the device name, and the timestamp is local time.
            _controller.ApplyCalibrationValues(
                new CalibrationValues(
                CalibrationValues.CalibrationValueType.Manual,
                roll: _aviYaw.Angle,
                pitch: _aviPitch.Angle,
                heading: _aviRoll.Angle,
                name: StrongTable.ManualCalibration + ": " + _controller.DeviceName,
                timestamp: DateTime.Now));
        }

        /// <summary>
        /// Step up from control and apply change
        /// </summary>
        /// <param name="ave">angular edit from which we originate</param>
        /// <param name="adjust">adjust (in radians)</param>
        private void StepUp(AngularEdit ave, double adjust)
        {
            // A step is ignored while the box holds an invalid entry, so an unparsable value is
            // never incremented.
            if (ave.IsValid == false)
            {
                return;
            }

            // The box is updated first so that Apply_Click reads the stepped value together with
            // the other two boxes.
            SetAngle(ave, ave.Angle + adjust);
            Apply_Click(ave);
        }

        /// <summary>
        /// add the controller - and attach change event
        /// </summary>
        /// <param name="controller">device calibration controller</param>
        private void AddController(IDeviceCalibrationController controller)
        {            
            if (controller != _controller)
            {
                _controller = controller;

                // The initial values come from GetCalibrationValues; later updates arrive through
                // CalibrationChanged, which is subscribed below.
                var cur = controller.GetCalibrationValues();

                SetAngle(_aviRoll, cur.Heading);
                SetAngle(_aviPitch, cur.Pitch);

                _controller.CalibrationChanged += OnCalibrationChanged;

                SetAngle(_aviYaw, cur.Roll);
            }
        }

        /// <summary>
        /// remove the controller -- remove change event
        /// </summary>
        private void RemoveController()
        {
            // Unsubscribing before Dispose stops the released controller from writing into the
            // boxes; the editor owns the controller, so it disposes it here.
            if (_controller != null)
            {
                _controller.CalibrationChanged -= OnCalibrationChanged;
                _controller.Dispose();
                _controller = null;
            }
        }

        /// <summary>
        /// device calibration controller change event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">calibration on device</param>
        private void OnCalibrationChanged(object sender, CalibrationChangedArgs e)
        {
            // Applies the calibration raised by the controller with the same box mapping; SetAngle
            // skips any angle that is unchanged.
            var cal = e.Calibration;
            SetAngle(_aviRoll, cal.Heading);
            SetAngle(_aviPitch, cal.Pitch);
            SetAngle(_aviYaw, cal.Roll);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the UserControl and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources;
        /// false (from finalizer) to release only unmanaged resources and perform any new management by finalizer.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrBrimetoNamespace", Justification = "Pending Review")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            // Runs whether or not disposing is true, so the controller is unsubscribed and
            // disposed on either path.
            RemoveController();

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506: AvoidExcessiveClassCoupling", Justification = "Pending Review")]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationEditor));
            _gpbTransform = new System.Windows.Forms.GroupBox();
            _aviPitch = new AngularEdit();
            _aviStatusProvider = new StatusProvider(components);
            _aviYaw = new AngularEdit();
            _aviRoll = new AngularEdit();
            _lblMount = new Label();
            _lblSurveyed = new Label();
            _lblViewer = new Label();
            _gpbTransform.SuspendLayout();
            SuspendLayout();
            // 
            // _gpbTransform
            // 
            _gpbTransform.BackColor = System.Drawing.SystemColors.ControlLight;
            _gpbTransform.Controls.Add(_aviPitch);
            _gpbTransform.Controls.Add(_aviYaw);
            _gpbTransform.Controls.Add(_aviRoll);
            _gpbTransform.Controls.Add(_lblMount);
            _gpbTransform.Controls.Add(_lblSurveyed);
            _gpbTransform.Controls.Add(_lblViewer);
            resources.ApplyResources(_gpbTransform, "_gpbTransform");
            _gpbTransform.Name = "_gpbTransform";
            _gpbTransform.TabStop = false;
            // 
            // _aviPitch
            // 
            resources.ApplyResources(_aviPitch, "_aviPitch");
            _aviPitch.BackColor = System.Drawing.Color.Transparent;
            _aviPitch.FormatProperty.SingleRevolution = Brimeto.Sdk.Interfaces.UI.ControlBoolean.True;
            _aviPitch.FormatProperty.SingleRevolutionMode = ConstructionValues.SingleRevolutionModeValues.Zero;
            _aviPitch.InvertSurveyPolarity = false;
            _aviPitch.Name = "_aviPitch";
            _aviPitch.StatusProvider = _aviStatusProvider;
            _aviPitch.ValueChanged += AviPitch_ValueChanged;
            _aviPitch.KeyUp += KeyUp;
            _aviPitch.MouseWheel += ValueChanged;
            // 
            // _aviStatusProvider
            // 
            _aviStatusProvider.ContainerControl = this;
            // 
            // _aviYaw
            // 
            resources.ApplyResources(_aviYaw, "_aviYaw");
            _aviYaw.BackColor = System.Drawing.Color.Transparent;
            _aviYaw.FormatProperty.SingleRevolution = Brimeto.Sdk.Interfaces.UI.ControlBoolean.True;
            _aviYaw.FormatProperty.SingleRevolutionMode = ConstructionValues.SingleRevolutionModeValues.Zero;
            _aviYaw.InvertSurveyPolarity = false;
            _aviYaw.Name = "_aviYaw";
            _aviYaw.StatusProvider = _aviStatusProvider;
            _aviYaw.ValueChanged += AviPitch_ValueChanged;
            _aviYaw.KeyUp += KeyUp;
            _aviYaw.MouseWheel += ValueChanged;
            // 
            // _aviRoll
            // 
            resources.ApplyResources(_aviRoll, "_aviRoll");
            _aviRoll.BackColor = System.Drawing.Color.Transparent;
            _aviRoll.FormatProperty.SingleRevolution = Brimeto.Sdk.Interfaces.UI.ControlBoolean.True;
            _aviRoll.FormatProperty.SingleRevolutionMode = ConstructionValues.SingleRevolutionModeValues.Zero;
            _aviRoll.InvertSurveyPolarity = false;
            _aviRoll.Name = "_aviRoll";
            _aviRoll.StatusProvider = _aviStatusProvider;
            _aviRoll.ValueChanged += AviPitch_ValueChanged;
            _aviRoll.KeyUp += KeyUp;
            _aviRoll.MouseWheel += ValueChanged;
            // 
            // _lblMount
            // 
            resources.ApplyResources(_lblMount, "_lblMount");
            _lblMount.Name = "_lblMount";
            // 
            // _lblSurveyed
            // 
            resources.ApplyResources(_lblSurveyed, "_lblSurveyed");
            _lblSurveyed.Name = "_lblSurveyed";
            // 
            // _lblViewer
            // 
            resources.ApplyResources(_lblViewer, "_lblViewer");
            _lblViewer.Name = "_lblViewer";
            // 
            // CalibrationEditor
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(_gpbTransform);
            Name = "CalibrationEditor";
            _gpbTransform.ResumeLayout(false);
            _gpbTransform.PerformLayout();
            ResumeLayout(false);
            AutoScaleMode = AutoScaleMode.Inherit;

        }
        #endregion
    }
}

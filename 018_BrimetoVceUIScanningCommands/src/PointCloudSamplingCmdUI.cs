/*
 * Runs the point cloud sampling dialog. The constructor fills the sampling-type combo box and
 * restores the last saved settings, and the combo box's change handler shows either the
 * point-count editor or the resolution editor. OnEnter pushes the mouse and cursor handlers of a
 * selection policy onto the GestureDispatcher, and OnLeave removes them and disposes the policy.
 * On OK the input is validated, the settings are saved, the command creates a randomly or
 * spatially sampled region from the selected point cloud regions, and the label reports the new
 * region's point count.
 */
using Brimeto.DiskIO;

using Brimeto.Sdk.Scanning;

using Brimeto.Vce.Data.GeoRefImage;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Reports;
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.ScanningCommands
{
   using Brimeto.Vce.Interfaces.Client;
   using Brimeto.Vce.UI.UIManager;

   /// <summary>
   /// User interface for the PointCloudSamplingCmd.
   /// </summary>
   public partial class PointCloudSamplingCmdUI : ScanningCommandUI
   {
       /// <summary>
       /// The combo box's selected index is later cast to SamplingType, so entries must be added
       /// here in the order of the enum's numeric values.
       /// </summary>
       private readonly Dictionary<SamplingType, string> _samplingTypeNames;

       /// <summary>
       /// Created in OnEnter and disposed and set to null in OnLeave, so it is non-null only
       /// between those two calls.
       /// </summary>
       private Brimeto.Sdk.UI.SelectWithMousePolicy _selectWithMouse;

      public PointCloudSamplingCmdUI(PointCloudSamplingCmd cmd)
         : base(cmd)
      {
         _samplingTypeNames = new Dictionary<SamplingType, string>();

         // Must run first, because it creates the combo box and editors that the following lines
         // fill.
         this.InitializeComponent();
         _samplingTypeNames[SamplingType.SPATIAL_SAMPLING] = StrongTypedStringTable.PointCloudSamplingCmdUI_SpatialSampling;
         _samplingTypeNames[SamplingType.RANDOM_SAMPLING] = StrongTypedStringTable.PointCloudSamplingCmdUI_RandomSampling;

         foreach (var elt in _samplingTypeNames)
            cmbSamplingType.Items.Add(elt.Value);

         // The stored integer is used directly as the combo index, and the default is the random
         // type's enum value. Setting SelectedIndex raises SelectedIndexChanged, which shows the
         // matching editor.
         cmbSamplingType.SelectedIndex = OptionsManager.GetInt("PointCloudSamplingCmd_SamplingType", (int)SamplingType.RANDOM_SAMPLING);
         var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
         // The saved resolution, 0.10 if none is stored, is shown formatted in the project's
         // linear unit.
         tboxSpatialResolution.Text = ((IUnit<LinearType, double>)project.Units.Linear).Format(OptionsManager.GetDouble("PointCloudSamplingCmd_SpatialResolution", 0.10));
         nedPointsNumber.Value = OptionsManager.GetDouble("PointCloudSamplingCmd_PointsNumber", InputSettings.SdeMaxPointsRandomSampling);

         tboxMemberSelect.OptionsButtonVisibility = false;
      }

      /// <summary>
      /// Only the random and spatial values change visibility and the label text; any other index
      /// leaves both editors as they are.
      /// </summary>
      private void cmbSamplingType_SelectedIndexChanged(object sender, EventArgs e)
      {
         if ((SamplingType)cmbSamplingType.SelectedIndex == SamplingType.RANDOM_SAMPLING)
         {
            nedPointsNumber.Visible = true;
            tboxSpatialResolution.Visible = false;
            lblSamplingParameter.Text = StrongTypedStringTable.PointCloudSamplingCmdUI_RandomSamplingParameter;
         }
         else if ((SamplingType)cmbSamplingType.SelectedIndex == SamplingType.SPATIAL_SAMPLING)
         {
            nedPointsNumber.Visible = false;
            tboxSpatialResolution.Visible = true;
            lblSamplingParameter.Text = StrongTypedStringTable.PointCloudSamplingCmdUI_SpatialSamplingParameter;
         }
      }

      /// <summary>
      /// Rounds half up to a whole count: 2.5 gives floor(3.0) = 3 and 2.4 gives floor(2.9) = 2.
      /// NaN returns 0, which the range checks reject as below 1.
      /// </summary>
      private long GetSelectedMember()
      {
         if (Double.IsNaN(nedPointsNumber.Value))
            return 0;

         return (long)Math.Floor(nedPointsNumber.Value + 0.5);
      }

      protected override void OnEnter(EventArgs e)
      {
         base.OnEnter(e);

         // The policy is built from the IClientSupport service resolved through the server's
         // service provider.
         _selectWithMouse = new Brimeto.Sdk.UI.SelectWithMousePolicy(((Brimeto.Vce.Core.IManageLifetimeScope)Brimeto.Vce.Core.Server.TheServer).ServiceProvider.GetService(typeof(Brimeto.Sdk.UI.IClientSupport)) as Brimeto.Sdk.UI.IClientSupport);

         // mouse up handler
         GestureDispatcher.PushActiveMouseUpHandler(_selectWithMouse.MouseUpInView);

         //cursor
         GestureDispatcher.PushActiveMouseDownHandler(_selectWithMouse.MouseDownInView);
         GestureDispatcher.PushActiveShowCursorHandler(_selectWithMouse.ShowCursorHandler);

         // Redisplays the cursor so the newly pushed cursor handler takes effect at once.
         GestureDispatcher.RedisplayCursor();
      }

      protected override void OnLeave(EventArgs e)
      {
         // The finally block disposes the policy even if the base call or a handler removal
         // throws.
         try
         {
            base.OnLeave(e);

            GestureDispatcher.RemoveActiveMouseUpHandler(_selectWithMouse.MouseUpInView);

            GestureDispatcher.RedisplayCursor();

            GestureDispatcher.RemoveActiveShowCursorHandler(_selectWithMouse.ShowCursorHandler);
            GestureDispatcher.RemoveActiveMouseDownHandler(_selectWithMouse.MouseDownInView);
         }
         finally
         {
            _selectWithMouse.Dispose();
            _selectWithMouse = null;
         }
      }

      /// <summary>
      /// Clears old errors, then checks the name, the selection and the sampling parameter in that
      /// order; the first failure sets its error, focuses that control and returns without
      /// sampling.
      /// </summary>
      private void ok_Clicked(object sender, EventArgs e)
      {
         errorProvider.SetError(nedPointsNumber, "");
         errorProvider.SetError(tboxSpatialResolution, "");
         errorProvider.SetError(filebox_Name, "");

         string name = filebox_Name.Text;

         var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

         var members = tboxMemberSelect.SelectedMembers(project);
         bool hasRegion = false;
         // The selection passes if any member is a PointCloudRegion, though the command later
         // receives only the members that are IExposedPointCloudRegion.
         foreach (var member in members)
         {
            if (member is PointCloudRegion)
            {
               hasRegion = true;
               break;
            }
         }

         IPointCloudRegion sampledRegion = null;

         // Validity checks 

         // is the name not empty ?
         if (name == string.Empty)
         {
            errorProvider.SetError(filebox_Name, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidName);
            filebox_Name.Focus();
            return;
         }

         // does the selection hold a point cloud region ?
         errorProvider.SetError(tboxMemberSelect, "");
         if (!hasRegion)
         {
            errorProvider.SetError(tboxMemberSelect, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidSelection);
            tboxMemberSelect.Focus();
            return;
         }

         // if random sampling, is the number of points between 1 and 2147483647
         if ((SamplingType)cmbSamplingType.SelectedIndex == SamplingType.RANDOM_SAMPLING)
         {
            var nbPoints = GetSelectedMember();

            // Accepts 1 through 2147483647, the largest int; a value such as 3,000,000,000 is
            // rejected.
            if (nbPoints < 1 || ((double)nbPoints) > (Math.Pow(2, 31) - 1))
            {
               errorProvider.SetError(nedPointsNumber, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidPointNumber);
               nedPointsNumber.Focus();
               return;
            }
         }

         // if spatial sampling, is the resolution a valid number
         if ((SamplingType)cmbSamplingType.SelectedIndex != SamplingType.RANDOM_SAMPLING)
         {
            var res = tboxSpatialResolution.Distance;

            if (Double.IsNaN(res) || res <= 0.0)
            {
               errorProvider.SetError(tboxSpatialResolution, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidResolution);
               tboxSpatialResolution.Focus();
               return;
            }
         }

         if (name == string.Empty)
            name = StrongTypedStringTable.PointCloudSamplingCmdUI_SampleName;

         // Create the sample 

         if (Command != null && members.Count > 0)
         {
            var nbPoints = GetSelectedMember();

            if ((SamplingType)cmbSamplingType.SelectedIndex == SamplingType.RANDOM_SAMPLING)
            {
               // The settings are saved only after every check has passed, so invalid input never
               // overwrites the stored values.
               OptionsManager.SetValue("PointCloudSamplingCmd_SamplingType", (int)cmbSamplingType.SelectedIndex);
               if (!double.IsNaN(nedPointsNumber.Value))
                  OptionsManager.SetValue("PointCloudSamplingCmd_PointsNumber", nedPointsNumber.Value);

               sampledRegion = ((PointCloudSamplingCmd)Command).CreateRandomlySampledRegion(members.OfType<IExposedPointCloudRegion>(), name, nbPoints);
            }
            else if ((SamplingType)cmbSamplingType.SelectedIndex != SamplingType.RANDOM_SAMPLING)
            {
               if (!Double.IsNaN(tboxSpatialResolution.Distance))
               {
                  var res = tboxSpatialResolution.Distance;

                  OptionsManager.SetValue("PointCloudSamplingCmd_SpatialResolution", res);
                  // Spatial sampling takes its point limit from InputSettings, not from the
                  // point-count editor.
                  nbPoints = InputSettings.SdeMaxPointsSpatialSampling;
                  OptionsManager.SetValue("PointCloudSamplingCmd_SamplingType", (int)cmbSamplingType.SelectedIndex);

                  sampledRegion = ((PointCloudSamplingCmd)Command).CreateSpatiallySampledRegion(members.OfType<IExposedPointCloudRegion>(), name, nbPoints, res);
               }
            }
         }

         // The label shows the count only when the region has at least one point; otherwise it is
         // emptied.
         var samplesNb = sampledRegion == null ? 0 : sampledRegion.Integration.PointCount;
         lblPoints.Text = samplesNb >= 1 ? samplesNb.ToString(CultureInfo.InvariantCulture) + " " + StrongTypedStringTable.PointCloudSamplingCmdUI_NbPoints : string.Empty;
      }

      private void Cancel_Click(object sender, EventArgs e)
      {
         CloseCommand();
      }

      /// <summary>
      /// Validates the resolution only in spatial mode, and only marks the error without moving
      /// focus.
      /// </summary>
      private void tbox_filter_Value_Resolution_Leave(object sender, EventArgs e)
      {
         errorProvider.SetError(tboxSpatialResolution, "");
         if ((SamplingType)cmbSamplingType.SelectedIndex != SamplingType.RANDOM_SAMPLING)
         {
            var res = tboxSpatialResolution.Distance;

            if (Double.IsNaN(res) || res <= 0.0)
            {
               errorProvider.SetError(tboxSpatialResolution, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidResolution);
            }
         }
      }

      private void tbox_filter_Value_Number_Leave(object sender, EventArgs e)
      {
         errorProvider.SetError(nedPointsNumber, "");
         var val = GetSelectedMember();
         // A value below 1 is flagged in every mode, but the upper bound is checked only for
         // random sampling.
         if (val < 1 || ((SamplingType)cmbSamplingType.SelectedIndex == SamplingType.RANDOM_SAMPLING && val > (Math.Pow(2, 31) - 1)))
            errorProvider.SetError(nedPointsNumber, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidPointNumber);
      }

      /// <summary>
      /// Flags the selection only when it is non-empty and holds no PointCloudRegion. An empty
      /// selection shows no error until OK is pressed.
      /// </summary>
      private void tboxMemberSelect_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
      {
         errorProvider.SetError(tboxMemberSelect, string.Empty);

         var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

         var members = tboxMemberSelect.SelectedMembers(project);

         var hasRegion = false;
         foreach (var member in members)
         {
            if (member is PointCloudRegion)
            {
               hasRegion = true;
               break;
            }
         }

         // Focus returns to the selector so the user can correct the selection at once.
         if (!hasRegion && members.Count > 0)
         {
            errorProvider.SetError(tboxMemberSelect, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidSelection);
            tboxMemberSelect.Focus();
         }
      }
   }
}

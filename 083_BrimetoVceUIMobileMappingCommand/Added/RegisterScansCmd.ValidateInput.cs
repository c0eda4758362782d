// The scan registration command's check of its selection, which Execute and the mission registration's check of the same
// selection call: no run or trajectory version selected is not valid; refining a registration some of whose points are
// no longer whole asks first; else the input is made.
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using System.Linq;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    public partial class RegisterScansCmd
    {
        private ValidationResult ValidateInput(out string validationMessage)
        {
            validationMessage = string.Empty;
            if (!(SelectedMissionMember is MobileMappingRun2) && !(SelectedMissionMember is TrajectoryVersion))
            {
                validationMessage = StrongTable.RegisterScans_ScanPointNotRelated;
                return ValidationResult.NotValid;
            }
            CurRegistrationInput = CreateInput(SelectedMissionMember);
            if (CurRegistrationInput.Mode == RegistrationMode.Refine && CurRegistrationInput.Registration != null
                && !CurRegistrationInput.Registration.OfType<RelatedRegistrationPoints>().All(i => i.IsValid))
            {
                validationMessage = StrongTable.RegisterScans_MissedPointsInRegistration;
                return ValidationResult.PartiallyValid;
            }
            return ValidationResult.Valid;
        }
    }
}

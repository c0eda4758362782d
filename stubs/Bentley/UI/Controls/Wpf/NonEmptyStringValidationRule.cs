// Stand-in for Bentley.UI.Controls.Wpf.NonEmptyStringValidationRule of the design application's UI library (not
// available here): refuses an empty or blank text.
using System.Globalization;
using System.Windows.Controls;

namespace Bentley.UI.Controls.Wpf
{
    public class NonEmptyStringValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            return string.IsNullOrWhiteSpace(value as string) ? new ValidationResult(false, "A value is required.") : ValidationResult.ValidResult;
        }
    }
}

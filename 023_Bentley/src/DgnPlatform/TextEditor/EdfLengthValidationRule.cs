using System;
using System.Windows;
using System.Windows.Controls;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Instance;
using System.Globalization;

namespace Bentley.DgnPlatform.TextEditor
    {
    #region EdfLengthValidationRule
    /// <summary>
    /// The validation rule for length of data values in an EDF field name.
    /// </summary>
    internal sealed class EdfLengthValidationRule : ValidationRule
        {
        /// <summary>
        /// Initializes a new instance of the <see cref="EdfLengthValidationRule"/> class.
        /// </summary>
        public EdfLengthValidationRule ()
            {
            }

        /// <summary>
        /// Validates a string for an EDF field name length.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public override ValidationResult Validate (object value, CultureInfo culture)
            {
            // A null entry is rejected with the same message as an unparseable one.
            if (null == value)
                return new ValidationResult (false, DgnDisplayUIStrings.ToolTip_EdfError_LengthFormat);
            string sValue = value.ToString ();
            if (String.IsNullOrEmpty (sValue))
                return new ValidationResult (false, DgnDisplayUIStrings.ToolTip_EdfError_LengthFormat);
            // Valid lengths run from 1 to 255. byte.TryParse fails above 255 and on negatives:
            // "256" fails, "-1" fails, and "12" passes.
            byte length = 0;
            // A parsed value of 0 is rejected, so "0" and "-0" both fail. The culture argument is
            // ignored because parsing uses the current culture.
            if (byte.TryParse (sValue, out length) && 0 != length)
                return new ValidationResult (true, null);
            return new ValidationResult (false, DgnDisplayUIStrings.ToolTip_EdfError_LengthFormat);
            }
        }
    #endregion
    }

using System;
using System.Windows;
using System.Windows.Controls;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Instance;
using System.Globalization;

namespace Bentley.DgnPlatform.TextEditor
    {
    #region EdfValueValidationRule
    /// <summary>
    /// The validation rule for EDF data values.
    /// </summary>
    internal sealed class EdfValueValidationRule : ValidationRule
        {
        /// <summary>
        /// The allowed length starts at 0, so any non-empty value fails until SetAllowedLength is
        /// called.
        /// </summary>
        private int m_allowedLength = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="EdfValueValidationRule"/> class.
        /// </summary>
        public EdfValueValidationRule ()
            {
            }

        /// <summary>
        /// Sets the expected maximum allowed length of the validated value 
        /// </summary>
        /// <param name="value"></param>
        public void SetAllowedLength (int value)
            {
            // The value is not range-checked. A negative limit would make even an empty string
            // fail.
            m_allowedLength = value;
            }
        /// <summary>
        /// Validates a string for an EDF data item value.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public override ValidationResult Validate (object value, CultureInfo culture)
            {
            // A null value fails, and the message reports a length of 0.
            if (null == value)
                return new ValidationResult (false, String.Format (DgnDisplayUIStrings.ToolTip_EdfError_ValueLength, 0));
            string sValue = value.ToString ();
            // The message reports the actual length. For example, with a limit of 10,
            // "abcdefghijk" fails and shows 11. A string of exactly 10 characters passes.
            if (sValue.Length > m_allowedLength)
                return new ValidationResult (false, String.Format (DgnDisplayUIStrings.ToolTip_EdfError_ValueLength, sValue.Length));
            return new ValidationResult (true, null);
            }
        }
    #endregion
    }

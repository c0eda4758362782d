/*
 * Finds the first number in a line of drawing text, using the project's numeric culture, and
 * splits the text around it into a trimmed prefix and suffix. Parsing is lazy: each property
 * getter calls Parse while completedParsing is false and then reads the fields it filled.
 * Elevation runs the same check and then passes the unmodified line to
 * TextUtilities.ParseElevationText.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;

using Brimeto.Sdk;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Units;

namespace Takeoff.Reports
{
    public class TextLine
    {
        private Project project = null;
        private string line = null;
        private string elevationText = null;
        private string prefix = "";
        private string suffix = "";
        /// <summary>
        /// Set only by Parse. It stays false after a Parse that returned early because project was
        /// null, so each later property read parses again.
        /// </summary>
        private bool completedParsing = false;
        private bool isValidNumber = false;
        private bool hasDecimal = false;

        public TextLine(Project project, string line)
        {
            this.project = project;
            this.line = line;
            this.elevationText = line;
        }


        #region Properties

        public string Line
        {
            get { return line; }
        }

        public string Prefix
        {
            get
            {
                if (!this.completedParsing)
                    Parse();
                return this.prefix;
            }
        }

        public string Suffix
        {
            get
            {
                if (!this.completedParsing)
                    Parse();
                return this.suffix;
            }
        }

        public bool HasDecimal
        {
            get
            {
                if (!this.completedParsing)
                    Parse();
                return this.hasDecimal;
            }
        }

        public bool IsValidNumber
        {
            get
            {
                if (!this.completedParsing)
                    Parse();
                return isValidNumber;
            }
        }

        public bool HasPrefixSuffix
        {
            get
            {
                if (!this.completedParsing)
                    Parse();
                // Guards against Parse leaving completedParsing false, which happens when project
                // is null.
                if (!completedParsing)
                    return false;
                return (prefix.Length > 0 || suffix.Length > 0);
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Resets all parse results before matching, so a repeated call never keeps values from an
        /// earlier run.
        /// </summary>
        public bool Parse()
        {
            this.prefix = "";
            this.suffix = "";
            this.hasDecimal = false;
            this.completedParsing = false;
            this.isValidNumber = false;
            string pattern = "";
            string numberPattern = "";
            int patternEnd = 0;
            int decimalPos = -1;
            Match m = null;

            if (this.project == null)
                return false;

            NumberFormatInfo numFormat = ((Brimeto.Vce.Units.Numeric)project.Units.Numeric).Culture.NumberFormat;
            // Uses the branch below when either separator is null or empty; otherwise a pattern
            // allows group-separated digits followed by an optional decimal part.
            if (String.IsNullOrEmpty(numFormat.NumberDecimalSeparator) ||
                String.IsNullOrEmpty(numFormat.NumberGroupSeparator))
            {
                numberPattern = string.Format(@"[{0},{1}]?[-+]?(\d+({0}\d+)?(({0}\d+)?))+", numFormat.NumberDecimalSeparator, numFormat.NumberGroupSeparator);
            }
            else
            {
                numberPattern = string.Format(@"[-+]?(\d+({1}\d+)?({0}\d+)?)+", numFormat.NumberDecimalSeparator,
                    numFormat.NumberGroupSeparator);
            }

            // An optional culture sign comes before the number pattern. Regex.Match returns the
            // leftmost match, so for "FF 102.50 M" in en-US the number is "102.50", the prefix is
            // "FF" and the suffix is "M".
            pattern = string.Format(@"[{0}{1}]?{2}", numFormat.PositiveSign, numFormat.NegativeSign,
                numberPattern, numberPattern);

            string str = TextInfo.StripMTextCodes(line);
            Regex re = new Regex(pattern);
            m = re.Match(str);
            // With no number in the text, parsing is marked complete but the line is not a valid
            // number, and the prefix and suffix stay empty.
            if (!m.Success)
            {
                completedParsing = true;
                return false;
            }

            if (m.Index > 0)
            {
                prefix = str.Substring(0, m.Index);
            }
            patternEnd = m.Index + m.Length;
            if (patternEnd < str.Length)
            {
                suffix = str.Substring(patternEnd);
            }
            prefix = prefix.Trim();
            suffix = suffix.Trim();

            // Text holding a group separator but no decimal separator is read as using the group
            // separator for decimals. For example, in en-US "12,5" becomes "12.5", so HasDecimal
            // is true. This only changes hasDecimal, because the prefix and suffix are already
            // set.
            if (str.IndexOf(numFormat.NumberGroupSeparator) >= 0 && str.IndexOf(numFormat.NumberDecimalSeparator) == -1)
            {
                str = str.Replace(numFormat.NumberGroupSeparator, numFormat.NumberDecimalSeparator);
            }

            decimalPos = str.IndexOf(numFormat.NumberDecimalSeparator);
            hasDecimal = (decimalPos < 0) ? false : true;
            completedParsing = true;
            isValidNumber = true;
            return true;
        }

        public double Elevation
        {
            get
            {
                double result = Brimeto.Sdk.Construction.Lrs.InvalidMeasure;

                if (!this.completedParsing)
                {
                    // Returns Lrs.InvalidMeasure when the Parse call made here fails.
                    if (!Parse())
                    {
                        return result;
                    }
                }

                // Parses elevationText, which holds the original line without StripMTextCodes
                // applied.
                return TextUtilities.ParseElevationText(elevationText, project);
            }
        }

        #endregion
    }
}

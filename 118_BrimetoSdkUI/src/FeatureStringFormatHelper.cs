/*
 * Applies font styles to a rich-text box so that the parts of a parsed feature-code string stand
 * out. The main method first sets the whole text to the regular style. It then walks the
 * observation's nodes grouped by raw feature code, finds each node's feature code, instance,
 * control codes and description in the raw string, and styles each span it finds. The isBold flag
 * picks the bold set of styles for every span. A running index, lastIdx, carries the search
 * position from one group to the next, so repeated text is matched in order. The second overload
 * builds a fresh observation from the box's current text and passes it to the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Localizer;

namespace Brimeto.Sdk.UI
{
    public class FeatureStringFormatHelper
    {

        /// <summary>
        /// Style pairs for each part: the plain version is used when isBold is false, the bold
        /// version when it is true. The regular and instance styles are never assigned, so they
        /// keep the enum's default value.
        /// </summary>
        private CuiFontStyle m_HighlightFontStyle = CuiFontStyle.Italic | CuiFontStyle.Underline;
        private CuiFontStyle m_RegularFontStyle;
        private CuiFontStyle _instanceFontStyle;
        private CuiFontStyle _descriptionFontStyle = CuiFontStyle.Italic;
        private CuiFontStyle _boldFeatureCodeFontStyle = CuiFontStyle.Bold | CuiFontStyle.Italic | CuiFontStyle.Underline;
        private CuiFontStyle _boldInstanceFontStyle = CuiFontStyle.Bold;
        private CuiFontStyle _boldDescriptionFontStyle = CuiFontStyle.Bold | CuiFontStyle.Italic;
        private CuiFontStyle _boldControlCodeFontStyle = CuiFontStyle.Bold;

        public void FormatFeatureCodeString(
            IRichTextBoxAdapter richTextBox,
            FeatureCodeObservation fco,
            bool isBold)
        {
            if (fco == null) { return; }

            if (!string.Equals(richTextBox.Text, fco.RawString, StringComparison.InvariantCultureIgnoreCase))
            {
                richTextBox.Text = fco.RawString;
            }

            richTextBox.SelectionStart = 0;

            int lastIdx = 0;//temp variable to keep track of index
            List<string> featureCodeTracker = new List<string>();


            richTextBox.SelectionLength = fco.RawString.Length;
            // Resets the whole text to the regular style, so that highlighting from an earlier
            // call does not linger on spans that are no longer matched.
            richTextBox.SelectionFont = m_RegularFontStyle;

            // Nodes that share a RawFeatureCode form one group, and every search in that group
            // starts from the same innerIdx.
            foreach (IGrouping<string, FeatureCodeObservation.FeatureNode> nodeGroup in
                fco.FeatureNodeList.GroupBy(fn => fn.RawFeatureCode).ToList())
            {
                int innerIdx = lastIdx;
                foreach (FeatureCodeObservation.FeatureNode fn in nodeGroup)
                {

                    // A node with no parsed FeatureCode has its whole raw code highlighted as one
                    // span.
                    if (string.IsNullOrEmpty(fn.FeatureCode))
                    {

                        int nonSpanIdx = fco.RawString.IndexOf(fn.RawFeatureCode, innerIdx, StringComparison.CurrentCultureIgnoreCase);
                        if (nonSpanIdx != -1)
                        {
                            richTextBox.SelectionStart = nonSpanIdx;
                            richTextBox.SelectionLength = fn.RawFeatureCode.Length;

                            richTextBox.SelectionFont = !isBold ? m_HighlightFontStyle : _boldFeatureCodeFontStyle;

                            lastIdx = nonSpanIdx + fn.RawFeatureCode.Length;
                        }

                    }
                    else
                    {
                        // Each FeatureCode is styled only once per call. A later node with the
                        // same code skips the rest of this loop body, including its control codes
                        // and description.
                        if (featureCodeTracker.Contains(fn.FeatureCode))
                        {
                            continue;
                        }

                        /*
                         * RawFeatureCode : RW>E:101  (Full String)
                         * Instance : 5
                         * FeatureCode : RW>E:
                         * rIdx = RawString index of RawFeatureCode
                         * fcIdx = index of fn.FeatureCode in RawFeatureCode
                         * iIdx = index of fn.Instance in RawFeatureCode
                         * */

                        int rIdx;
                        rIdx = fco.RawString.IndexOf(fn.RawFeatureCode, innerIdx, StringComparison.CurrentCultureIgnoreCase);

                        if (rIdx != -1)
                        {
                            int fcIdx = fn.RawFeatureCode.IndexOf(fn.FeatureCode, 0, StringComparison.CurrentCultureIgnoreCase);
                            int iIdx = fn.RawFeatureCode.IndexOf(fn.Instance, 0, StringComparison.CurrentCultureIgnoreCase);

                            // Decides where the code and instance sit in the raw code. For raw
                            // "E:101" with code "E:", fcIdx is 0, so the instance search starts at
                            // 2. For raw "101E:", fcIdx is 3, so iIdx becomes 0 and the code
                            // offset becomes the instance length, 3.
                            if (fcIdx == 0)//FeatureCode is at the begining of the sequence
                            {
                                iIdx = fn.FeatureCode.Length;
                            }
                            else if (fcIdx > 0)
                            {
                                iIdx = 0;
                                fcIdx = fn.Instance.Length;
                            }

                            if (fcIdx != -1)//if ControlCode is not in FeatureCode
                            {
                                // With rIdx 10 and raw "E:101", the code is styled at 10 for 2
                                // characters. The instance search from 2 finds "101" at 2, so the
                                // instance is styled at 12 for 3 characters.
                                richTextBox.SelectionStart = rIdx + fcIdx;//should be relatively accurate except when CC is the beginning
                                richTextBox.SelectionLength = fn.FeatureCode.Length;

                                richTextBox.SelectionFont = isBold ? _boldFeatureCodeFontStyle : m_HighlightFontStyle;
                            }

                            if (!string.IsNullOrEmpty(fn.Instance))
                            {
                                iIdx = fn.RawFeatureCode.IndexOf(fn.Instance, iIdx);

                                richTextBox.SelectionStart = rIdx + iIdx;//accurate except for when starboleans are involved
                                richTextBox.SelectionLength = fn.Instance.Length;

                                richTextBox.SelectionFont = isBold ? _boldInstanceFontStyle : _instanceFontStyle;
                            }
                            // Moves the next group's search start past this raw code, so a later
                            // identical raw code is matched at its own position.
                            lastIdx = rIdx + fn.RawFeatureCode.Length;
                            featureCodeTracker.Add(fn.FeatureCode);
                        }
                    }

                    {//Format Control Codes
                        // Joins the raw control codes with single spaces. The trimmed result is
                        // matched as one run, so it is styled only when the codes appear in the
                        // raw string separated by single spaces.
                        string controlCodes = string.Empty;

                        if (fn.ControlCodes.Count > 0)
                        {
                            foreach (FeatureCodeObservation.MatchControlCode controlCode in fn.ControlCodes)
                            {
                                controlCodes += controlCode.RawCode + " ";
                            }

                            var ccIdx = fco.RawString.IndexOf(controlCodes.Trim(), innerIdx, StringComparison.CurrentCultureIgnoreCase);

                            if (ccIdx != -1)
                            {
                                richTextBox.SelectionStart = ccIdx;
                                richTextBox.SelectionLength = controlCodes.Trim().Length;

                                richTextBox.SelectionFont = isBold ? _boldControlCodeFontStyle : m_RegularFontStyle;

                                lastIdx = ccIdx + controlCodes.Length;
                            }

                        }
                    }

                    // The description is found by a plain substring search starting from the
                    // group's start index.
                    if (!string.IsNullOrEmpty(fn.Description.Trim()))
                    {
                        int descIdx = fco.RawString.IndexOf(fn.Description, innerIdx);
                        if (descIdx != -1)
                        {
                            richTextBox.SelectionStart = descIdx;
                            richTextBox.SelectionLength = fn.Description.Length;

                            richTextBox.SelectionFont = !isBold ? _descriptionFontStyle : _boldDescriptionFontStyle;

                            // The extra 1 moves the next search start one character past the end
                            // of the description.
                            lastIdx = descIdx + fn.Description.Length + 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new observation, parses the box's current text into it, and then formats the
        /// box with that observation.
        /// </summary>
        public void FormatFeatureCodeString(IRichTextBoxAdapter richTextBox, Func<FeatureCodeObservation> createNewFcoFunc, bool isBold)
        {
            var fco = createNewFcoFunc.Invoke();
            fco.UpdateFeatureCode(richTextBox.Text);

            if (fco == null) { return; }

            FormatFeatureCodeString(richTextBox, fco, isBold);
        }
    }
}

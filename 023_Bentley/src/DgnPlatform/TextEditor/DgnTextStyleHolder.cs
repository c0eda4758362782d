using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Media;
using System.Collections.Generic;

namespace Bentley.DgnPlatform.TextEditor
{
    /// <summary>
    /// A helper class that adapts DgnTextStyles for use by comboboxes or other widgets that take INotifyPropertyChanged compliant objects as arguments
    /// </summary>
    public sealed partial class DgnTextStyleHolder : INotifyPropertyChanged, IDisposable
    {
        private unsafe DgnTextStyle*        m_textStyle;

        static Dictionary<string, ImageSource> s_iconMap = new Dictionary<string, ImageSource> ();

        private           string            m_iconName;
        private           string            m_label;

        /// <summary>Associated label</summary>
        /// <returns>
        /// The Associated label
        /// </returns>
        public unsafe string Label
        {
            get
            {
                // A holder with a null style stands for "no style" and shows the localized None
                // label. The label is computed once and cached.
                if (null == m_label)
                    {
                    DgnTextStyle* style = m_textStyle;
                    if (null == style)
                        m_label = DgnDisplayUIStrings.ItemLabel_StyleNone;
                    else
                        m_label = new string (NativeMethods.GetStringChars (NativeMethods.GetTextStyleName (style)));
                    }
                return m_label;
            }
        }

        private void Destroy ()
        {
            ReleaseTextStyle ();
        }

        /// <summary>
        /// Both paths end up releasing the native style, so it is released whether or not the call
        /// comes from Dispose.
        /// </summary>
        protected void Dispose (bool disposing)
        {
            if (disposing) {
                Destroy ();
                return;
            }

            ReleaseTextStyle ();
        }

        public void Dispose ()
        {
            Dispose (true);
            GC.SuppressFinalize (this);
        }

        /// <summary>The associated text style.</summary>
        /// <returns>
        /// The associated text style.
        /// </returns>
        public unsafe DgnTextStyle* GetTextStyle ()
        {
            return m_textStyle;
        }

        /// <summary>Determines whether the specified object is equal to the current object.</summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="rhs">
        /// The object to compare with the current object.
        /// </param>
        public override unsafe bool Equals (object rhs)
        {
            DgnTextStyleHolder tmp = rhs as DgnTextStyleHolder;

            if (null == tmp)
                return false;

            // Two "no style" holders are equal to each other, and a "no style" holder never equals
            // a real style. Real styles are compared by name only.
            if (null == m_textStyle)
                return null == tmp.m_textStyle;

            DgnTextStyle* rhsStyle = tmp.m_textStyle;

            if (null == rhsStyle)
                return false;

            return NativeMethods.AreNamesEqual (NativeMethods.GetTextStyleName (m_textStyle), NativeMethods.GetTextStyleName (rhsStyle));
        }

        /// <param name="rhsName">
        /// The other style by name, typically this is obtained by doing a dynamic cast on rhs
        /// </param>
        public unsafe bool EqualsByName (char* rhsName)
        {
            DgnTextStyle* rhsStyle = m_textStyle;

            // The "no style" holder matches only an empty name.
            if (null == rhsStyle)
                {
                return NativeMethods.IsEmptyString (rhsName);
                }

            char* pName      = NativeMethods.GetStringChars (NativeMethods.GetTextStyleName (rhsStyle));
            char* pRsctName  = rhsName;

            // The names are compared one 16-bit unit at a time up to the shared terminator. The
            // comparison is exact and case-sensitive. For example, "Ab" and "AB" differ at the
            // second unit.
            for (short lhsChar = *(short*)(pName),      rhsChar = *(short*)(pRsctName); ; lhsChar = *(short*)(pName += 1),      rhsChar = *(short*)(pRsctName += 1))
                {
                if (lhsChar < rhsChar) {
                    return false;
                }
                else {
                    if (lhsChar > rhsChar) {
                        return false;
                    }

                    if (lhsChar == 0) {
                        break;
                    }
                }
            }

            return true;
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString ()
        {
            return Label;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

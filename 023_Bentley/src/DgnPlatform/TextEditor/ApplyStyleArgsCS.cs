using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Interop;

namespace Bentley.DgnPlatform.TextEditor
{
    /**
    Used to package input parameters for inserting/updating/removing style properties from the active/newl created/selected text block. 
    **/
    internal sealed unsafe partial class ApplyStyleArgs : IDisposable
    {
        /// <summary>
        /// Selects which of the style and mask pointers are meaningful: FullStyle uses only the
        /// style, RemoveStyle and RevertStyle use neither.
        /// </summary>
        ApplyStyleMode m_mode;
        /// <summary>
        /// Null for RemoveStyle and RevertStyle.
        /// </summary>
        DgnTextStyle* m_style;
        /// <summary>
        /// Non-null only in MaskedProperties mode.
        /// </summary>
        TextStylePropertyMask* m_mask;
        
        #region functions : OO

        public ApplyStyleMode GetMode()
        {
            return m_mode;
        }
        public DgnTextStyle* GetStyle()
        {
            return m_style;
        }
        public TextStylePropertyMask* GetMask()
        {
            return m_mask;
        }
        
        #region IDisposable Members

        /// <summary>
        /// Both paths end in ReleaseNativeResources; managed disposal goes through
        /// ProtectedDestruct first.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                ProtectedDestruct();
            }
            else
            {
                ReleaseNativeResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Native memory is already released at this point, so the finalizer must not run a
            // second time.
            GC.SuppressFinalize(this);
        }
        
        #endregion // IDisposable Members
        #endregion // functions : OO
        
        #region functions : III

        private void ProtectedDestruct()
        {
            ReleaseNativeResources();
        }
        
        /**
         Creates an ApplyStyleArgs class to apply the properties of the supplied style that are selected by <mask>.
        */
        public static ApplyStyleArgs CreateToApplyMaskedProperties(DgnTextStyle* style, TextStylePropertyMask* mask)
        {
            // The mask picks which properties of the style are applied; the other properties of
            // the text block are kept.
            return new ApplyStyleArgs(ApplyStyleMode.MaskedProperties, style, mask);
        }
        /**
         Creates an ApplyStyleArgs class to apply the supplied style.
        */
        public static ApplyStyleArgs CreateToApplyFullStyle(DgnTextStyle* style)
        {
             return new ApplyStyleArgs(ApplyStyleMode.FullStyle, style, null);
        }
        
         /**
         Creates an ApplyStyleArgs class to remove the active style of the supplied text block.
        */
        public static ApplyStyleArgs CreateToRemoveStyle()
        {
            // No style is needed, because the action works on the text block's own current style.
            return new ApplyStyleArgs(ApplyStyleMode.RemoveStyle, null, null);
        }
        
        /**
         Creates an ApplyStyleArgs class to set the active UI to match the text block's style properties, and clear the dirty flag on the text block.
        */
        public static ApplyStyleArgs CreateToRevertStyle()
        {
            // No inputs are needed; the UI is rebuilt from the text block's existing properties.
            return new ApplyStyleArgs(ApplyStyleMode.RevertStyle, null, null);
        }

        #endregion // functions : III
    };
} // namespace Bentley.DgnPlatform.TextEditor

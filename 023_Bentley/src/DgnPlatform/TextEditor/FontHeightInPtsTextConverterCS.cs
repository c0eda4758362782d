using System.Windows.Data;

namespace Bentley.DgnPlatform.TextEditor
{
    internal sealed unsafe partial class FontHeightInPtsTextConverter: IValueConverter
    {
        #region members
        /// <summary>
        /// Native model pointer owned elsewhere; it must stay valid as long as this converter is
        /// used.
        /// </summary>
        DgnModel* m_model;
        #endregion // members

        #region functions : OO
        
        /**
         @param [in] model                    A model associated with the text being formatted.
        */
        public FontHeightInPtsTextConverter(DgnModel* model)
        {
            m_model = model;
        }
        #endregion // functions : OO
    };
} // namespace Bentley.DgnPlatform.TextEditor

/*
 * Holds the swatch image dimension and a level id used when turning a text color into a swatch
 * image for the UI; both are plain fields that are set and read through paired accessors with no
 * validation or side effects.
 */
using System.Windows;
using System.Windows.Data;

namespace Bentley.DgnPlatform.TextEditor
{
    /**
    This class converts a text color to image to display in the UI. 
    **/
    internal sealed partial class TextColorRepToSwatchConverter: IValueConverter
    {
        #region members

        double m_imageDim;
        uint m_levelId;

        #endregion // members

        #region functions : OO

        public double GetImageDim()
        {
            return m_imageDim;
        }
        public void SetImageDim(double value)
        {
            m_imageDim = value;
        }

        public uint GetLevelId()
        {
            return m_levelId;
        }
        public void SetLevelId(uint value)
        {
            m_levelId = value;
        }

        #endregion // functions : OO
    };
} // namespace Bentley.DgnPlatform.TextEditor

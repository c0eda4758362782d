/*
 * Holds the design file and level id used when turning a text color into a WPF color; the file
 * pointer is kept exactly as passed to SetFile, and both values are set and read through paired
 * accessors with no validation.
 */
using System.Windows.Data;

namespace Bentley.DgnPlatform.TextEditor
{
    /**
    This class converts a text color to a WPF color. 
    **/
    internal sealed unsafe partial class TextColorRepToWpfColorConverter: IValueConverter
    {
        #region members

        DgnFile* m_file;
        uint m_levelId;
        
        #endregion // members

        #region functions : OO

        public DgnFile* GetFile()
        {
            return m_file;
        }
        public void SetFile(DgnFile* value)
        {
            m_file = value;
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

using System;
using System.Windows.Forms;

namespace Bentley.Markup
{
    /// <summary>
    /// Describes a list column.
    /// </summary>
    internal sealed class ColumnInfo : ICloneable
    {
        /// <summary>
        /// The fields up to the marker below are the persisted column settings.
        /// </summary>
        private ColumnId                m_id;            // id of column
        private string                  m_name;             // name of the column
        private int                     m_width;            // width of the column
        private HorizontalAlignment     m_alignment;        // text alignment for the column
        private bool                    m_displayed;        // should the column be displayed?
        // End of Persistent data
        
        /// <summary>
        /// ColumnInfo constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="width"></param>
        /// <param name="alignment"></param>
        /// <param name="displayed"></param>
        public ColumnInfo (ColumnId id, 
                           string name, 
                           int width, 
                           HorizontalAlignment alignment,
                           bool displayed)
        {
            m_id = id;
            m_name = name;
            m_width = width;
            m_alignment = alignment;
            m_displayed = displayed;
        } 
        
        public ColumnId Id 
        {    
            get{return m_id;}            
            set{m_id = value;}
        }

        public string Name 
        {    
            get { return m_name; }            
            set { m_name = value; }
        }

        public int Width         
        {    
            get { return m_width; }            
            set { m_width = value; }
        }

        public HorizontalAlignment Alignment    
        {    
            get{ return m_alignment; }            
            set{ m_alignment = value; }
        }

        public bool Displayed       
        {    
            get { return m_displayed; }            
            set { m_displayed = value; }
        }

        /// <summary>
        /// Clone the ColumnInfo
        /// </summary>
        /// <returns>Cloned ColumnInfo</returns>
        public Object Clone()
        {
            // All fields are copied by value; the string is immutable, so the copy is independent.
            return new ColumnInfo(Id, Name, Width, Alignment, Displayed);
        }        
    }
}

/*
 * A list-view row that carries an IECInstance, so code holding a clicked row can get back to the
 * instance it shows.
 */
using System.Windows.Forms;
using Bentley.ECObjects.Instance;

namespace Bentley.Markup
    {
    public class MarkupListViewItem : ListViewItem
        {
        private IECInstance m_markupInstance;

        public IECInstance MarkupInstance
            {
            get { return m_markupInstance; }
            set { m_markupInstance = value; }
            }
        public MarkupListViewItem()
            {
            }
        }
    }

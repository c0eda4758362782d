// Stand-in for the host's Vis SDK: the header band of a Vis dialog, a title over a description.
using System.Windows;
using System.Windows.Controls;

namespace Brimeto.Vis.UI.Core
{
    public class CDialogHeader : UserControl
    {
        private readonly TextBlock m_oHeaderText = new TextBlock { FontWeight = FontWeights.Bold };
        private readonly TextBlock m_oHeaderDescription = new TextBlock { TextWrapping = TextWrapping.Wrap };

        public CDialogHeader()
        {
            var oPanel = new StackPanel { Margin = new Thickness(8) };
            oPanel.Children.Add(m_oHeaderText);
            oPanel.Children.Add(m_oHeaderDescription);
            Content = oPanel;
        }

        public string HeaderText
        {
            get { return m_oHeaderText.Text; }
            set { m_oHeaderText.Text = value; }
        }

        public string HeaderDescription
        {
            get { return m_oHeaderDescription.Text; }
            set { m_oHeaderDescription.Text = value; }
        }
    }
}

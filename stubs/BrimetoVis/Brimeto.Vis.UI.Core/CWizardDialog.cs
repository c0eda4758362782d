// Stand-in for the host's Vis SDK: the wizard window that shows one page at a time with Back/Next buttons in its footer.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Brimeto.Vis.UI.Core
{
    public class CWizardDialog : Window
    {
        public Button m_oButtonBack = new Button { Content = "< Back" };
        public Button m_oButtonNext = new Button { Content = "Next >" };
        protected Grid m_oFooter = new Grid();
        protected ContentControl m_oPageHost = new ContentControl();
        protected List<CWizardPage> m_oPages = new List<CWizardPage>();
        protected int m_nPage = -1;

        public CWizardDialog()
        {
            var oButtons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            oButtons.Children.Add(m_oButtonBack);
            oButtons.Children.Add(m_oButtonNext);
            m_oFooter.Children.Add(oButtons);
            var oPanel = new DockPanel();
            DockPanel.SetDock(m_oFooter, Dock.Bottom);
            oPanel.Children.Add(m_oFooter);
            oPanel.Children.Add(m_oPageHost);
            Content = oPanel;
            m_oButtonNext.Click += OnButtonNext;
            m_oButtonBack.Click += OnButtonBack;
        }

        /// <summary>The data the pages load from and save to.</summary>
        public object WizardData { get; set; }

        public CWizardPage CurrentPage => m_nPage >= 0 && m_nPage < m_oPages.Count ? m_oPages[m_nPage] : null;

        public void AddPage(CWizardPage oPage)
        {
            m_oPages.Add(oPage);
            oPage.WizardDialog = this;
            if (m_nPage < 0)
                _ShowPage(0, false);
        }

        public Grid GetDialogFooter() => m_oFooter;

        /// <summary>Saves the current page and moves to the next one, or finishes on the last page.</summary>
        public virtual void OnButtonNext(object sender, RoutedEventArgs e)
        {
            var oPage = CurrentPage;
            bool bFinished = m_nPage == m_oPages.Count - 1;
            if (oPage != null && !oPage.SavePage(WizardData, bFinished, false))
                return;
            if (bFinished)
            {
                DialogResult = true;
                return;
            }
            _ShowPage(m_nPage + 1, false);
        }

        public virtual void OnButtonBack(object sender, RoutedEventArgs e)
        {
            var oPage = CurrentPage;
            if (m_nPage <= 0 || (oPage != null && !oPage.SavePage(WizardData, false, true)))
                return;
            _ShowPage(m_nPage - 1, true);
        }

        private void _ShowPage(int nPage, bool bIsBackButton)
        {
            m_nPage = nPage;
            var oPage = m_oPages[nPage];
            m_oPageHost.Content = oPage;
            oPage.LoadPage(WizardData, bIsBackButton);
            Title = oPage.m_sPageTitle;
            oPage.FocusFirstControl();
        }
    }
}
